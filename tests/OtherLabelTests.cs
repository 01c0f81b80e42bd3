using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Stimulsoft.Report;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// The other label forms, opened from the menu group 其他标签: query, print, and the updates they send.
    /// </summary>
    public class OtherLabelTests
    {
        // Starts the main window (admin, chain 101) and opens the menu entry of the form with this Parameter.
        private static Form Open(string form, string parameter)
        {
            PrintMenu main = Session.Start();
            // First throws when no menu entry has this group, form name and parameter.
            return main.OpenMenu(main.Menus.First(m => m.Group == "其他标签" && m.FormName == "BarCode." + form && m.Parameter == parameter));
        }

        /// <summary>
        /// Finds a control of the form by its field name.
        /// </summary>
        private static T Get<T>(Form form, string name)
        {
            return Ui.Field<T>(form, name);
        }

        private static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        private static List<string> Column(Form form, string grid, string column)
        {
            return Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        // Ticks the check-box column of the given rows.
        private static void Check(Form form, string grid, string column, params int[] rows)
        {
            foreach (int row in rows)
            {
                // This sets the cell value directly, so no click handler runs. A row index past
                // the grid's rows throws.
                Get<DataGridView>(form, grid).Rows[row].Cells[column].Value = true;
            }
        }

        // Clicks the content (button) of a grid cell.
        private static void ClickCell(Form form, string grid, string column, int row)
        {
            DataGridView view = Get<DataGridView>(form, grid);
            // CellContentClick has no public trigger, so the protected OnCellContentClick is
            // called to run the handlers as a click on the cell's button would.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns[column].Index, row) });
        }

        // Runs the click that prints and returns the label rows the printer stand-in wrote (the print window prints
        // when it is shown).
        private static string[] Print(Action click)
        {
            // The path of the last print file is kept so that a new print shows up as a change of
            // path. Two prints that wrote to the same path would not be told apart.
            string before = StiReport.LastPrintFile;
            click();
            // The print window prints when it is shown, so the test pumps messages until a file
            // appears. If the pump returns without one, the assert below fails the test.
            Ui.Pump(() => StiReport.LastPrintFile != before);
            Assert.NotEqual(before, StiReport.LastPrintFile);
            // Only label rows are kept: lines holding "=" that are not "===" or "---" separators.
            // Each remaining line is one printed label.
            return File.ReadAllLines(StiReport.LastPrintFile).Where(l => l.Contains("=") && !l.StartsWith("===") && !l.StartsWith("---")).ToArray();
        }

        // Label rows holding column=value.
        private static int Labels(string[] lines, string column, string value)
        {
            // A label only counts if one of its tab-separated fields equals "column=value"
            // exactly. For example, value "BP-10" does not match the field "配件编码=BP-1001".
            return lines.Count(l => l.Split('\t').Contains(column + "=" + value));
        }

        /// <summary>
        /// Total printnum over the detail rows of the given bill ids. The tests compare it before
        /// and after printing to see that each print is counted.
        /// </summary>
        private const string Printed = "SELECT sum(printnum) FROM label_bill_details WHERE mid = ANY(@p0)";

        // 打印张数 of the grid's rows, summed per part code.
        private static Dictionary<string, int> Counts(Form form)
        {
            // Rows are grouped because one part code can occur on several rows. For example, code
            // X on two rows with 2 and 3 copies gives X=5. The cast needs the code cell to hold a
            // string.
            return Get<DataGridView>(form, "gvDetail").Rows.Cast<DataGridViewRow>().GroupBy(r => (string)r.Cells["配件编码"].Value)
                .ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToInt32(r.Cells["打印张数"].Value)));
        }

        [Fact]
        public void PurchaseBarcodesPrintCheckedRowsAndOneLine()
        {
            Session.SignIn();
            long printed = Session.Number(Printed, new[] { 103, 121 });
            long batches = Session.Number("SELECT count(*) FROM batch_label_prints WHERE detailid IN (SELECT detailid FROM label_bill_details WHERE mid = 103)");
            string[] checkedRows = null, line = null, returned = null, order = null;
            Dictionary<string, int> counts = null;
            KeyValuePair<string, int> ordered = default(KeyValuePair<string, int>);
            Ui ui = Ui.Run(() =>
            {
                Form form = Open("frmBarCodeByPT", "PP");
                Get<TextBox>(form, "txtBillCode").Text = "pp0003";
                Click(form, "btnSearch");
                // The code search ignores case: "pp0003" finds PP0003.
                Assert.Equal(new[] { "PP0003" }, Column(form, "gvBill", "单号"));
                Get<TextBox>(form, "txtBillCode").Text = "";
                Get<TextBox>(form, "txtVendor").Text = "博世";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "PP0001" }, Column(form, "gvBill", "单号"));
                Get<TextBox>(form, "txtVendor").Text = "恩吉凯";
                Click(form, "btnSearch");
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                // Nothing is checked yet, so this click only gives the one expected message
                // checked at the end.
                Click(form, "btnPrint");
                Check(form, "gvDetail", "cb_checks", 0, 1, 2);
                counts = Counts(form);
                checkedRows = Print(() => Click(form, "btnPrint"));
                line = Print(() => ClickCell(form, "gvDetail", "gvOption", 0));

                form = Open("frmBarCodeByPT", "PT");
                // The bill query is bounded by date. Starting two days back must give exactly
                // PT0001.
                Get<DateTimePicker>(form, "dtpDateBegin").Value = DateTime.Today.AddDays(-2);
                Click(form, "btnSearch");
                Assert.Equal(new[] { "PT0001" }, Column(form, "gvBill", "单号"));
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                Check(form, "gvDetail", "cb_checks", 0);
                returned = Print(() => Click(form, "btnPrint"));

                form = Open("frmBarCodeByPT", "PO");
                Get<TextBox>(form, "txtBillCode").Text = "po0002";
                Click(form, "btnSearch");
                // OnCellDoubleClick is protected, so it is called through reflection.
                // Double-clicking the bill row loads its three detail rows.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Get<DataGridView>(form, "gvBill"), new object[] { new DataGridViewCellEventArgs(1, 0) });
                Assert.Equal(3, Column(form, "gvDetail", "配件编码").Count);
                Check(form, "gvDetail", "cb_checks", 0);
                // The expected count is the summed 打印张数 of every row with row 0's part code,
                // although only row 0 is checked.
                ordered = Counts(form).First(c => c.Key == Column(form, "gvDetail", "配件编码")[0]);
                order = Print(() => Click(form, "btnPrint"));
            });
            // Only the print click made before any row was checked may give a message.
            Assert.Equal(new[] { "请选择要打印的数据！" }, ui.Messages);
            Assert.Equal(ordered.Value, Labels(order, "配件编码", ordered.Key));
            Assert.All(counts, c => Assert.Equal(c.Value, Labels(checkedRows, "配件编码", c.Key)));
            // The sum for bills 103 and 121 grows by the checked rows' copies, plus one per label
            // of the single-row print and of the PT print. The PO print is not part of this sum.
            Assert.Equal(printed + counts.Values.Sum() + line.Length + returned.Length, Session.Number(Printed, new[] { 103, 121 }));
            // The prints of this test add exactly one batch record for bill 103.
            Assert.Equal(batches + 1, Session.Number("SELECT count(*) FROM batch_label_prints WHERE detailid IN (SELECT detailid FROM label_bill_details WHERE mid = 103)"));
        }

        [Fact]
        public void PurchaseBillPrintMergesCheckedBillsAndPrintsBatchCodes()
        {
            Session.SignIn();
            long printed = Session.Number(Printed, new[] { 101, 103, 112 });
            long batches = Session.Number("SELECT count(*) FROM batch_label_prints");
            string[] merged = null, batch = null, line = null, order = null;
            Dictionary<string, int> counts = null;
            Ui ui = Ui.Run(() =>
            {
                Form form = Open("frmBarCodeByPP", "PP");
                // Merge printing with no bill checked gives the one expected message.
                Click(form, "btnMergePrint");
                Check(form, "gvBill", "cb_check", 0, 1);
                Click(form, "btnMergePrint");
                Assert.Equal(6, Column(form, "gvDetail", "配件编码").Count);
                Check(form, "gvDetail", "cb_checks", 0, 1, 2, 3, 4, 5);
                counts = Counts(form);
                merged = Print(() => Click(form, "btnPrint"));
                Get<TabControl>(form, "tabMain").SelectedIndex = 0;
                // The type is changed on the query tab. Going back to the detail tab then shows
                // only SP-3003.
                Get<ComboBox>(form, "cbType").SelectedValue = "PPYC";
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                Assert.Equal(new[] { "SP-3003" }, Column(form, "gvDetail", "配件编码"));
                Check(form, "gvDetail", "cb_checks", 0);
                batch = Print(() => Click(form, "btnPrint"));
                line = Print(() => ClickCell(form, "gvDetail", "gvOption", 0));

                // The PO form already holds detail rows when it opens, so no search comes before
                // the check.
                form = Open("frmBarCodeByPP", "PO");
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                Check(form, "gvDetail", "cb_checks", 0);
                order = Print(() => Click(form, "btnPrint"));
            });
            Assert.Equal(new[] { "请选择要合并打印的单号" }, ui.Messages);
            Assert.All(counts, c => Assert.Equal(c.Value, Labels(merged, "配件编码", c.Key)));
            Assert.Equal(batch.Length, Labels(batch, "配件编码", "SP-3003"));
            Assert.Equal(line.Length, Labels(line, "配件编码", "SP-3003"));
            Assert.Equal(printed + counts.Values.Sum() + batch.Length + line.Length + order.Length, Session.Number(Printed, new[] { 101, 103, 112 }));
            // Across all prints of this test, exactly two batch records are added.
            Assert.Equal(batches + 2, Session.Number("SELECT count(*) FROM batch_label_prints"));
        }

        [Fact]
        public void KitAssemblyLabelsPrintCheckedRowsAndMarkTheStockReprinted()
        {
            Session.SignIn();
            // Clearing the flag first means the final count proves the print set it.
            Session.Scalar("UPDATE stock SET isreplay = 0 WHERE chainid = 101 AND prodid = 1");
            string[] lines = null;
            Ui ui = Ui.Run(() =>
            {
                Form form = Open("frmBarCodeByPK", "PK");
                Get<TextBox>(form, "txtBillCode").Text = "pk0002";
                Click(form, "btnSearch");
                // A kit bill spans several grid rows, hence Distinct.
                Assert.Equal(new[] { "PK0002" }, Column(form, "gvBill", "单号").Distinct());
                Get<TextBox>(form, "txtBillCode").Text = "";
                Get<TextBox>(form, "txtObjectName").Text = "保养";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "PK0001" }, Column(form, "gvBill", "单号").Distinct());
                Click(form, "btnPrint");
                Get<TextBox>(form, "txtObjectName").Text = "刹车";
                Click(form, "btnSearch");
                // Here the check-box column is in the bill grid, not in a detail grid.
                Check(form, "gvBill", "cb_checks", 0);
                lines = Print(() => Click(form, "btnPrint"));
            });
            Assert.Equal(new[] { "请选择要打印的数据！" }, ui.Messages);
            Assert.Equal(3, Labels(lines, "配件编码", "BP-1001"));
            Assert.Equal(1, Session.Number("SELECT count(*) FROM stock WHERE chainid = 101 AND prodid = 1 AND isreplay = 1"));
        }

        [Fact]
        public void DeliveryLabelsOfBothFormsPrintTheBillsPackages()
        {
            Session.SignIn();
            string[] sd = null, pl = null;
            int plCount = 0;
            Ui ui = Ui.Run(() =>
            {
                Form form = Open("frmBarCodeBySD", "SD");
                Get<TextBox>(form, "txtCreater").Text = "南城";
                Click(form, "btnSearch");
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                // The search for 南城 finds no bill, so printing gives the first no-data message.
                Click(form, "btnPrint");
                Get<TabControl>(form, "tabMain").SelectedIndex = 0;
                Get<TextBox>(form, "txtCreater").Text = "西城";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "SD0002" }, Column(form, "gvBill", "单号"));
                Get<TextBox>(form, "txtCreater").Text = "";
                Get<ComboBox>(form, "ddlState").SelectedValue = "1";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "SD0001" }, Column(form, "gvBill", "单号"));
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                Get<NumericUpDown>(form, "nudPrintCnt").Value = 4;
                // Four copies are set here. The print is expected to give 4 + 2 label rows.
                sd = Print(() => Click(form, "btnPrint"));

                form = Open("frmBarCodeByPL", "SD");
                // "sd9" finds no bill, so this form's print gives the second no-data message.
                Get<TextBox>(form, "txtBillCode").Text = "sd9";
                Click(form, "btnSearch");
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                Click(form, "btnPrint");
                Get<TabControl>(form, "tabMain").SelectedIndex = 0;
                Get<TextBox>(form, "txtBillCode").Text = "";
                Get<TextBox>(form, "txtObjectName").Text = "西城";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "SD0002" }, Column(form, "gvBill", "单号"));
                Get<TextBox>(form, "txtObjectName").Text = "";
                Get<TextBox>(form, "txtBillCode").Text = "sd0001";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "SD0001" }, Column(form, "gvBill", "单号"));
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                // One label row per copy. int.Parse throws on an empty cell.
                plCount = Column(form, "gvDetail", "打印张数").Sum(int.Parse);
                pl = Print(() => Click(form, "btnPrint"));
            });
            Assert.Equal(new[] { "无数据，无法打印！", "无数据，无法打印！" }, ui.Messages);
            Assert.Equal(4 + 2, sd.Length);
            Assert.Equal(plCount, pl.Length);
        }

        [Fact]
        public void PartArchiveLabelsNeedAFilter()
        {
            Session.SignIn();
            string[] lines = null;
            Ui ui = Ui.Run(() =>
            {
                Form form = Open("frmAccessoryByBill", "PA");
                // Searching without any filter is refused with "请输入条件！".
                Click(form, "BtnSerch");
                Get<TextBox>(form, "txtProdCode").Text = "BP-";
                Click(form, "BtnSerch");
                Assert.Equal(new[] { "BP-1001" }, Column(form, "dataGridView1", "配件编码"));
                Get<TextBox>(form, "txtProdCode").Text = "";
                Get<TextBox>(form, "txtProdName").Text = "滤清器";
                Click(form, "BtnSerch");
                // Sorted because the grid order is not fixed. Descending puts OF-2002 before
                // AF-4004.
                Assert.Equal(new[] { "OF-2002", "AF-4004" }, Column(form, "dataGridView1", "配件编码").OrderByDescending(c => c));
                Get<ComboBox>(form, "cbReportStyle").SelectedIndex = 0;
                lines = Print(() => Click(form, "BtnStkPrint"));
            });
            Assert.Equal(new[] { "请输入条件！" }, ui.Messages);
            Assert.Equal(new[] { 1, 1 }, new[] { Labels(lines, "配件编码", "OF-2002"), Labels(lines, "配件编码", "AF-4004") });
        }

        [Fact]
        public void ReturnLabelsOfCheckedStoresPrintAndCountTheirPrints()
        {
            Session.SignIn();
            long printed = Session.Number(Printed, new[] { 261, 263 });
            // Reset so that the final count of flagged stock rows comes from this print.
            Session.Scalar("UPDATE stock SET isreplay = 0 WHERE whid = 2");
            string[] lines = null;
            Dictionary<string, int> counts = null;
            List<string> plate = null;
            Ui ui = Ui.Run(() =>
            {
                Form form = Open("frmReturnCodeByBill", "ST");
                Get<DateTimePicker>(form, "dateBegin").Value = DateTime.Today.AddDays(-7);
                ComCheckBoxList stores = Get<ComCheckBoxList>(form, "comCheckBoxList");
                Ui.Field<Button>(stores, "btnDrop").PerformClick();
                CheckedListBox list = Ui.Field<CheckedListBox>(stores, "lstItems");
                // every store lies inside the drop-down, where a click reaches it
                int bottom = list.Top + list.GetItemRectangle(list.Items.Count - 1).Bottom;
                Assert.InRange(bottom, list.ItemHeight, Ui.Field<ToolStripDropDown>(stores, "ddItems").ClientSize.Height);
                list.SetItemChecked(0, true);
                Click(form, "btnSearch");
                Assert.Empty(Column(form, "gvStkDetail", "单号"));
                list.SetItemChecked(1, true);
                // Checked store values are joined with a trailing comma.
                Assert.Equal("1,2,", stores.GetItemValue());
                Click(form, "btnSearch");
                Assert.Equal(new[] { "ST0001", "ST0003" }, Column(form, "gvStkDetail", "单号").Distinct().OrderBy(n => n));
                Get<TextBox>(form, "txtDocno").Text = "st0003";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "ST0003" }, Column(form, "gvStkDetail", "单号").Distinct());
                Click(form, "btnPrint");
                Check(form, "gvStkDetail", "cb_checks", 0, 1);
                // ToDictionary throws on a repeated code, so the two checked rows must have
                // different part codes.
                counts = Get<DataGridView>(form, "gvStkDetail").Rows.Cast<DataGridViewRow>().Take(2)
                    .ToDictionary(r => (string)r.Cells["配件编码"].Value, r => Convert.ToInt32(r.Cells["打印张数"].Value));
                lines = Print(() => Click(form, "btnPrint"));

                form = Open("frmReturnCodeByBill", "PST");
                Get<DateTimePicker>(form, "dateBegin").Value = DateTime.Today.AddDays(-7);
                Click(form, "btnSearch");
                plate = Column(form, "gvStkDetail", "单号").Distinct().OrderBy(n => n).ToList();
            });
            Assert.Equal(new[] { "请选择要打印的数据！" }, ui.Messages);
            Assert.All(counts, c => Assert.Equal(c.Value, Labels(lines, "配件编码", c.Key)));
            Assert.Equal(printed + counts.Values.Sum(), Session.Number(Printed, new[] { 261, 263 }));
            // The print marks two stock rows of warehouse 2.
            Assert.Equal(2, Session.Number("SELECT count(*) FROM stock WHERE whid = 2 AND isreplay = 1"));
            Assert.Equal(new[] { "PST0001", "PST0002" }, plate);
        }

        [Fact]
        public void ShippingAreaLabelsQueryByAreaAndFiltersAndPrintTheirCopies()
        {
            Session.SignIn();
            string[] lines = null;
            Ui ui = Ui.Run(() =>
            {
                Form form = Open("FrmShipArea", "FH");
                // Printing before any search gives the no-data message.
                Click(form, "btnPrint");
                Get<TextBox>(form, "txtShipArea").Text = "FH-A";
                Click(form, "BtnSearch");
                Assert.Equal(new[] { "FH-A01", "FH-A02" }, Column(form, "gvShipArea", "发货区"));
                lines = Print(() => Click(form, "btnPrint"));
                Get<TextBox>(form, "txtShipArea").Text = "";
                Get<ComboBox>(form, "cbbBillType").SelectedIndex = 1;
                Get<ComboBox>(form, "cbbStatus").SelectedIndex = 0;
                Click(form, "BtnSearch");
                Assert.Equal(new[] { "FH-A01", "FH-B01" }, Column(form, "gvShipArea", "发货区"));
                Get<ComboBox>(form, "cbbDeliveryType").SelectedValue = 2;
                Get<ComboBox>(form, "cbbBillType").SelectedIndex = 0;
                // Index -1 clears the status filter.
                Get<ComboBox>(form, "cbbStatus").SelectedIndex = -1;
                Click(form, "BtnSearch");
                Assert.Equal(new[] { "FH-A02" }, Column(form, "gvShipArea", "发货区"));
            });
            Assert.Equal(new[] { "无数据，无法打印！" }, ui.Messages);
            // Each area prints as many labels as its copies: FH-A01 twice, FH-A02 once.
            Assert.Equal(new[] { 2, 1 }, new[] { Labels(lines, "发货区", "FH-A01"), Labels(lines, "发货区", "FH-A02") });
            Assert.Contains("发货区=FH-A01\t物流区=华东物流区\t送货方式=自提\t单据类型=销售出库", lines);
        }

        [Fact]
        public void TaskTagLabelsQueryByNameAndLogisticsAreaAndPrintTheirCopies()
        {
            Session.SignIn();
            string[] lines = null;
            Ui ui = Ui.Run(() =>
            {
                Form form = Open("FrmTaskTag", "MP");
                // Printing before any search gives the no-data message.
                Click(form, "btnPrint");
                Get<TextBox>(form, "txtTagName").Text = "拣货";
                Click(form, "BtnSearch");
                Assert.Equal(new[] { "拣货任务01", "拣货任务02" }, Column(form, "gvTaskTag", "码牌名称"));
                Get<TextBox>(form, "txtTagName").Text = "";
                Get<ComboBox>(form, "cbbLogisticsArea").SelectedValue = 1;
                Click(form, "BtnSearch");
                Assert.Equal(new[] { "拣货任务01", "复核任务01" }, Column(form, "gvTaskTag", "码牌名称"));
                lines = Print(() => Click(form, "btnPrint"));
            });
            Assert.Equal(new[] { "无数据，无法打印！" }, ui.Messages);
            // Three labels for 拣货任务01 and one for 复核任务01.
            Assert.Equal(new[] { 3, 1 }, new[] { Labels(lines, "码牌名称", "拣货任务01"), Labels(lines, "码牌名称", "复核任务01") });
        }

        [Fact]
        public void ShelfPositionLabelsMatchByRuleAndWarehouseAndShelvesArePickedFromStock()
        {
            Session.SignIn();
            string[] lines = null;
            Ui ui = Ui.Run(() =>
            {
                Form form = Open("FrmStkCode", "STK");
                // Printing before any search gives the first of the two expected messages.
                Click(form, "btnPrint");
                Get<TextBox>(form, "txtStkid").Text = "A-01";
                Get<ComboBox>(form, "cbbmatchrule").SelectedValue = "2";
                Click(form, "BtnSerch");
                Assert.Equal(new[] { "A-01-01", "A-01-02" }, Column(form, "gvStkDetail", "仓位"));
                Get<TextBox>(form, "txtStkid").Text = "01";
                Get<ComboBox>(form, "cbbmatchrule").SelectedValue = "3";
                Get<ComboBox>(form, "cbbwhname").SelectedValue = 1;
                Click(form, "BtnSerch");
                Assert.Equal(new[] { "A-01-01", "A-02-01" }, Column(form, "gvStkDetail", "仓位"));
                lines = Print(() => Click(form, "btnPrint"));
                Click(form, "btnSyncStk");
            });
            Assert.Equal(new[] { "无数据，无法打印！", "提取配件库存货架完成" }, ui.Messages);
            // The last tab field of each label is cut off before comparing, so only warehouse and
            // position are checked.
            Assert.Equal(new[] { "仓库=主仓库\t仓位=A-01-01", "仓库=主仓库\t仓位=A-02-01" }, lines.Select(l => l.Substring(0, l.LastIndexOf('\t'))));
            // After the sync, chain 101 has one shelf position per distinct warehouse and position
            // pair in stock with a non-empty stkid.
            Assert.Equal(Session.Number("SELECT count(DISTINCT (whid, stkid)) FROM stock WHERE chainid = 101 AND stkid <> ''"),
                Session.Number("SELECT count(*) FROM shelf_positions WHERE chainid = 101"));
        }
    }
}
