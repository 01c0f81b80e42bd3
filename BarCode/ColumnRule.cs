/*
 * Plain data holder for one column rule: a display name, the field it binds to, whether a value is
 * required, and the ColumnRuleCode used to verify it. It has no logic; each property reads and
 * writes its own backing field directly.
 */
using System.Windows.Forms;
using XFrame.Util;

namespace BarCode
{
    public class ColumnRule
    {
        private string _name;
        private string _field;
        private bool _required;
        private ColumnRuleCode _verificationCode;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Field
        {
            get { return _field; }
            set { _field = value; }
        }

        public bool Required
        {
            get { return _required; }
            set { _required = value; }
        }

        public ColumnRuleCode VerificationCode
        {
            get { return _verificationCode; }
            set { _verificationCode = value; }
        }
    }
}
