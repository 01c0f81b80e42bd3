// Stand-in for the maker's common library (Xparts.VCS_SAAS.Common): the launch-parameter cipher.
// The real cipher is not known; the stand-in reads Base64 of UTF-8 text (invalid input gives "").
using System;
using System.Text;

namespace Xparts.VCS_SAAS.Common
{
    public class Security
    {
        public string DecryptQueryString(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? ""));
            }
            catch (FormatException)
            {
                return "";
            }
        }

        public object Decode(string text)
        {
            return DecryptQueryString(text);
        }
    }
}
