using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// The other label forms, opened from the menu group 其他标签: query, print, and the updates they send.
    /// </summary>
    public class OtherLabelTests
    {
        private const string Token = "a3f1c9e27b5d4e80a6c2f9d1b7e3c5a8";

        // Starts the main window (admin, chain 101) and opens the menu entry of the form with this Parameter.
        private static Form Open(string form, string parameter)
        {
            PrintMenu main = (PrintMenu)Program.CreateMainForm(new[] { Token, "MTAx" });
            main.Show();
            return main.OpenMenu(main.Menus.First(m => m.Group == "其他标签" && m.FormName == "BarCode." + form && m.Parameter == parameter));
        }

        private static void Click(Form form, string button)
        {
            Ui.Find<Button>(form, button).PerformClick();
        }

        private static string[] Column(Form form, string grid, string column)
        {
            DataTable table = (DataTable)Ui.Find<DataGridView>(form, grid).DataSource;
            return table.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToArray();
        }

        [Fact]
        public void TaskTagsQueryByNameAndLogisticsArea()
        {
            Session.SignIn();
            Ui.Run(() =>
            {
                Form form = Open("FrmTaskTag", "MP");
                Ui.Find<TextBox>(form, "txtTagName").Text = "拣货";
                Click(form, "BtnSearch");
                Assert.Equal(new[] { "拣货任务01", "拣货任务02" }, Column(form, "gvTaskTag", "码牌名称"));
                Ui.Find<TextBox>(form, "txtTagName").Text = "";
                Ui.Find<ComboBox>(form, "cbbLogisticsArea").SelectedValue = 1;
                Click(form, "BtnSearch");
                Assert.Equal(new[] { "拣货任务01", "复核任务01" }, Column(form, "gvTaskTag", "码牌名称"));
                Assert.Equal(new[] { "3", "1" }, Column(form, "gvTaskTag", "打印张数"));
            });
        }

        [Fact]
        public void ShipAreasQueryByAreaAndFilters()
        {
            Session.SignIn();
            Ui.Run(() =>
            {
                Form form = Open("FrmShipArea", "FH");
                Ui.Find<TextBox>(form, "txtShipArea").Text = "FH-A";
                Click(form, "BtnSearch");
                Assert.Equal(new[] { "FH-A01", "FH-A02" }, Column(form, "gvShipArea", "发货区"));
                Ui.Find<TextBox>(form, "txtShipArea").Text = "";
                Ui.Find<ComboBox>(form, "cbbBillType").SelectedIndex = 1;
                Ui.Find<ComboBox>(form, "cbbStatus").SelectedIndex = 0;
                Click(form, "BtnSearch");
                Assert.Equal(new[] { "FH-A01", "FH-B01" }, Column(form, "gvShipArea", "发货区"));
            });
        }
    }
}
