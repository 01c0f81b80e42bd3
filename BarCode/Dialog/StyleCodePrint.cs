using System.Data;
using System.Windows.Forms;

namespace BarCode.Dialog
{
    /// <summary>
    /// 按样式打印选中行（经ShowEditRS打印预览）
    /// </summary>
    public class StyleCodePrint
    {
        private readonly ShowEditRS _rs;

        public StyleCodePrint(int styleId, string billCode, DataTable rows)
        {
            _rs = new ShowEditRS(new BillType() { Code = billCode });
            _rs.DataSource = rows;
            _rs.StyleFileName = styleId.ToString();
        }

        public DialogResult ShowDialog()
        {
            _rs.ShowPrint();
            return DialogResult.OK;
        }
    }
}
