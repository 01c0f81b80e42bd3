/*
 * Report type whose SaveToByteArray returns null.
 */
using Stimulsoft.Report;

namespace BarCode
{
    public class ReportExt : StiReport
    {
        public ReportExt()
        {
        }

        public override byte[] SaveToByteArray()
        {
            return null;
        }
    }
}
