using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BarCode.Controls;
using BarCode.Styles;
using Stimulsoft.Report;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Viewer;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// Label printing from bills (PP, ST, TP, KC forms, from the menu and from the 4-argument start) and the
    /// label-style editors.
    /// </summary>
    public class LabelTests
    {
        // Signs in with the token start on a chain, shows the main window and opens the menu entry of a bill code.
        private static Form OpenMenu(string code, int chainId = 101)
        {
            // Starting with the chain id as the only argument takes the token sign-in path. The
            // menu entry is matched on its Parameter, so a code with no entry makes First throw.
            PrintMenu main = Session.Start(chainId.ToString());
            return main.OpenMenu(main.Menus.First(m => m.Parameter == code));
        }

        // The 4-argument start (token, mid, billType, chainId); its bill form opens modally from the main window's Load.
        private static void StartWithBill(string mid, string code, int chainId = 101)
        {
            // The array order is fixed (token, mid, billType, chainId), and chainId is passed as
            // text.
            Program.CreateMainForm(new[] { Session.Token, mid, code, chainId.ToString() }).Show();
        }

        // Answers each modal form with the next step queued for its type. The step runs from the form's own message
        // loop (so the message boxes and dialogs it opens are answered too); the form is closed after it, and
        // disposed at the end (an undisposed form that owns others breaks Mono's finalizer at unload).
        private sealed class Dialogs
        {
            /// <summary>
            /// Steps are kept in the order they were added, and each is used once. One form type
            /// may be queued several times, as StyleCodeEdit is below. FindIndex always takes the
            /// earliest step that matches, so those steps run in the order they were queued.
            /// </summary>
            private readonly List<KeyValuePair<Type, Action<Form>>> _steps = new List<KeyValuePair<Type, Action<Form>>>();
            private readonly List<Exception> _errors = new List<Exception>();
            private readonly List<Form> _answered = new List<Form>();

            public Dialogs On<T>(Action<T> step) where T : Form
            {
                _steps.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => step((T)f)));
                return this;
            }

            public bool Answer(Form form, Ui ui)
            {
                // IsInstanceOfType lets a step queued for a base form type also answer forms
                // derived from it.
                int index = _steps.FindIndex(s => s.Key.IsInstanceOfType(form));
                if (index < 0)
                {
                    return false;
                }
                Action<Form> step = _steps[index].Value;
                // The step is removed before it runs, so a second form of the same type opened by
                // this step gets the next queued step. It also means Run's final check sees the
                // step as used.
                _steps.RemoveAt(index);
                // The form is kept here so it is disposed after start returns, not when it closes.
                _answered.Add(form);
                // The step is posted to the form's own queue. An exception thrown inside it is
                // caught and stored, so it can be rethrown from Run on the test's side.
                form.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        step(form);
                    }
                    catch (Exception ex)
                    {
                        _errors.Add(ex);
                    }
                    // If the step already set a DialogResult, that ends the modal loop by itself.
                    // Otherwise Close ends the form's ShowDialog, so the code that opened it can
                    // go on.
                    if (form.DialogResult == DialogResult.None)
                    {
                        form.Close();
                    }
                }));
                return true;
            }

            public Ui Run(Action start)
            {
                Ui ui = null;
                try
                {
                    ui = Ui.Run(() =>
                    {
                        try
                        {
                            start();
                        }
                        finally
                        {
                            // The finally disposes every answered form even when start throws.
                            _answered.ForEach(f => f.Dispose());
                        }
                    }, Answer);
                }
                catch (Exception) when (_errors.Count > 0)
                {
                }
                // A failed step usually makes the run itself throw as well. That exception is
                // swallowed above and the step's exception becomes the inner one, because it is
                // the cause.
                if (_errors.Count > 0)
                {
                    throw new Exception("dialog step failed", _errors[0]);
                }
                // A step that is still queued means a form it expected never opened.
                Assert.Empty(_steps);
                return ui;
            }
        }

        private static T Get<T>(Control owner, string name)
        {
            return Ui.Field<T>(owner, name);
        }

        // Clicks print and returns the label lines the printer stand-in wrote; online the label window shows a
        // preview first and its print button prints.
        private static string[] Print(Form form, bool online = false)
        {
            // LastPrintFile is compared with its value from before the click, so a file left by an
            // earlier print is not read as this one.
            string before = StiReport.LastPrintFile;
            // The frmPrint windows are counted first, so the new preview is found even when
            // earlier ones are still open.
            int windows = Application.OpenForms.OfType<frmPrint>().Count();
            Get<Button>(form, "btnPrint").PerformClick();
            if (online)
            {
                Ui.Pump(() => Application.OpenForms.OfType<frmPrint>().Count() > windows);
                // Last is taken as the window just opened.
                StiViewerControl viewer = Get<StiViewerControl>(Application.OpenForms.OfType<frmPrint>().Last(), "stiViewerControl1");
                viewer.ToolBar.Controls.OfType<Button>().First(b => b.Text == "打印").PerformClick();
            }
            Ui.Pump(() => StiReport.LastPrintFile != before);
            Assert.NotEqual(before, StiReport.LastPrintFile);
            // Only lines that contain a tab are labels. Each holds tab-separated name=value
            // fields, e.g. "配件编码=BP-1001\t仓位=R-01\t…".
            return File.ReadAllLines(StiReport.LastPrintFile).Where(l => l.Contains("\t")).ToArray();
        }

        private static List<string> Column(DataGridView grid, string column)
        {
            // Convert.ToString turns null and DBNull cells into "", so empty cells still give one
            // entry per row.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        // Clicks a check box cell of a row (which makes the row current).
        private static void Check(DataGridView grid, int row, string column)
        {
            // The current cell is set first, so the row becomes current before its value changes.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.CurrentCell.Value = true;
        }

        private static int Labels(string[] lines, string code)
        {
            // The trailing tab keeps code "A1" from also counting the labels of "A12".
            return lines.Count(l => l.StartsWith("配件编码=" + code + "\t"));
        }

        [Fact]
        public void BillFormPrintsTheLabelsOfAQueriedBill()
        {
            Session.SignIn();
            // The sum of printnum is read before printing, because the bill may already have been
            // printed by earlier runs.
            long printed = Session.Number("SELECT sum(printnum) FROM label_bill_details WHERE mid = 102");
            string[] lines = null;
            List<string> codes = null;
            Ui.Run(() =>
            {
                Form form = OpenMenu("PP");
                // The start date is moved back 40 days so the bill's date falls inside the range.
                Get<DateTimePicker>(form, "dtpDateBegin").Value = DateTime.Today.AddDays(-40);
                Get<TextBox>(form, "txtBillCode").Text = "pp0002";
                Get<Button>(form, "btnSearch").PerformClick();
                // The search for "pp0002" finds "PP0002", so the bill code is matched regardless
                // of case.
                Assert.Equal(new[] { "PP0002" }, Column(Get<DataGridView>(form, "gvBill"), "单号"));
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                DataGridView details = Get<DataGridView>(form, "gvDetail");
                codes = Column(details, "配件编码");
                Get<NumericUpDown>(form, "nudPrintCnt").Value = 2;
                // This is set after the form-wide count of 2, so only row 1 gets 3. The labels are
                // 2 + 3 + 2 = 7, which is the rise in printnum checked below.
                details.Rows[1].Cells["打印张数"].Value = 3;
                Assert.Equal("采购入库标签", Get<ComboBox>(form, "cbReportStyle").Text);
                lines = Print(form);
            });
            Assert.Equal(new[] { 2, 3, 2 }, codes.Select(c => Labels(lines, c)));
            Assert.Contains(lines, l => l.Contains("\t汽配云统一二维码=https://r.vendorcloud.example?a=p&pcd=" + codes[0] + "&pid="));
            Assert.Contains(lines, l => l.Contains("\t仓位统一二维码=https://r.vendorcloud.example?a=hj&id=1&c=A-"));
            Assert.Equal(printed + 7, Session.Number("SELECT sum(printnum) FROM label_bill_details WHERE mid = 102"));
        }

        [Fact]
        public void BillFormOfTheFourArgumentStartShowsItsBillAndPrintsWithAnOnlineStyle()
        {
            Session.SignIn();
            string[] lines = null;
            Dictionary<string, int> counts = null;
            Ui ui = new Dialogs().On<frmBarCodeByBill>(form =>
            {
                Assert.Equal(new[] { "PP0003" }, Column(Get<DataGridView>(form, "gvBill"), "单号"));
                ComboBox styles = Get<ComboBox>(form, "cbReportStyle");
                Assert.Equal(new[] { "采购入库标签", "采购小标签", "通用配件标签" }, styles.Items.Cast<object>().Select(i => i.ToString()));
                // Index 1 is the second style. Its labels carry only the fields checked at the end
                // of this test.
                styles.SelectedIndex = 1;
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                DataGridView details = Get<DataGridView>(form, "gvDetail");
                // The counts are read before printing, because each row's count decides how many
                // labels it gets.
                counts = details.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells["配件编码"].Value, r => Convert.ToInt32(r.Cells["打印张数"].Value));
                lines = Print(form, true);
            }).Run(() => StartWithBill("103", "PP"));
            Assert.Empty(ui.Messages);
            Assert.Equal(3, counts.Count);
            Assert.All(counts, c => Assert.Equal(c.Value, Labels(lines, c.Key)));
            // Every label has exactly the two fields of the chosen style, in this order.
            Assert.All(lines, l => Assert.Equal(new[] { "配件编码", "条形码" }, l.Split('\t').Select(c => c.Split('=')[0])));
        }

        [Fact]
        public void ReturnFormPrintsTheCheckedRowsOfAQueriedReturn()
        {
            Session.SignIn();
            // The flags of warehouse 2 are cleared first, so the final count only sees rows set by
            // this print.
            Session.Scalar("UPDATE stock SET isreplay = 0 WHERE whid = 2");
            string[] lines = null;
            List<string> codes = null;
            List<int> details = null;
            List<long> before = null;
            Ui ui = Ui.Run(() =>
            {
                Form form = OpenMenu("ST");
                // These are the bills listed before any search.
                Assert.Equal(new[] { "ST0003", "ST0001" }, Column(Get<DataGridView>(form, "gvBill"), "单号"));
                Get<DateTimePicker>(form, "dtpDateBegin").Value = DateTime.Today.AddDays(-40);
                // This form has two start-date pickers, and both are widened.
                Get<DateTimePicker>(form, "dateBegin").Value = DateTime.Today.AddDays(-40);
                Get<TextBox>(form, "txtBillCode").Text = "ST0002";
                Get<Button>(form, "btnSearch").PerformClick();
                Assert.Equal(new[] { "ST0002" }, Column(Get<DataGridView>(form, "gvBill"), "单号"));
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                DataGridView grid = Get<DataGridView>(form, "gvDetail");
                codes = Column(grid, "配件编码");
                details = Column(grid, "detailId").Select(int.Parse).ToList();
                before = details.Select(d => Session.Number("SELECT printnum FROM label_bill_details WHERE detailid = @p0", d)).ToList();
                // Printing with no row checked only shows the message checked after the run.
                Get<Button>(form, "btnPrint").PerformClick();
                Check(grid, 0, "cb_checks");
                Check(grid, 2, "cb_checks");
                // The count is set after the check, so row 2 prints 4 labels.
                grid.Rows[2].Cells["打印张数"].Value = 4;
                lines = Print(form);
            });
            Assert.Equal(new[] { "请选择要打印的数据！" }, ui.Messages);
            // Row 0 keeps its own count, so the test only requires at least one label.
            int first = Labels(lines, codes[0]);
            Assert.True(first > 0);
            Assert.Equal(0, Labels(lines, codes[1]));
            Assert.Equal(4, Labels(lines, codes[2]));
            // Each detail's printnum rises by exactly the labels it printed. The unchecked row
            // stays unchanged.
            Assert.Equal(new long[] { first, 0, 4 }, details.Select((d, i) => Session.Number("SELECT printnum FROM label_bill_details WHERE detailid = @p0", d) - before[i]));
            Assert.Equal(2, Session.Number("SELECT count(*) FROM stock WHERE whid = 2 AND isreplay = 1"));
        }

        [Fact]
        public void ReturnOfTheFourArgumentStartTakesTheSourceChainShelvesAndPrints()
        {
            // Sign in as chain 102, the chain the four-argument start below uses.
            Session.SignIn(1, 102);
            string[] lines = null;
            List<string> shelves = null;
            Ui ui = new Dialogs().On<frmBarCodeByST>(form =>
            {
                Assert.Equal(new[] { "ST1001" }, Column(Get<DataGridView>(form, "gvBill"), "单号"));
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                DataGridView grid = Get<DataGridView>(form, "gvDetail");
                // The column stays hidden until the source shelves are fetched.
                Assert.False(grid.Columns["来源连锁货架位"].Visible);
                Get<Button>(form, "btnHXRefStkid").PerformClick();
                shelves = Column(grid, "来源连锁货架位");
                Assert.True(grid.Columns["来源连锁货架位"].Visible);
                Check(grid, 1, "cb_checks");
                lines = Print(form, true);
            }).Run(() => StartWithBill("302", "ST", 102));
            Assert.Equal(new[] { "已获取3条明细的来源连锁货架位" }, ui.Messages);
            Assert.All(shelves, s => Assert.StartsWith("A-", s));
            // Only the checked row's shelf appears on the labels.
            Assert.Equal(new[] { "来源连锁货架位=" + shelves[1] }, lines.SelectMany(l => l.Split('\t')).Where(c => c.StartsWith("来源连锁货架位=")).Distinct());
        }

        [Fact]
        public void ReturnsPendingFormPrintsAQueriedBill()
        {
            Session.SignIn();
            Session.Scalar("UPDATE stock SET isreplay = 0 WHERE whid = 2");
            string[] lines = null;
            List<string> codes = null;
            List<int> counts = null;
            Ui.Run(() =>
            {
                Form form = OpenMenu("TP");
                Assert.Equal(new[] { "TP0002", "TP0001" }, Column(Get<DataGridView>(form, "gvBill"), "单号"));
                // A 10-day start hides TP0002 and a 30-day start shows it, so its date lies
                // between the two.
                Get<DateTimePicker>(form, "dateBegins").Value = DateTime.Today.AddDays(-10);
                Get<TextBox>(form, "txtBillCode").Text = "TP0002";
                Get<Button>(form, "btnSearch").PerformClick();
                Assert.Empty(Column(Get<DataGridView>(form, "gvBill"), "单号"));
                Get<DateTimePicker>(form, "dateBegins").Value = DateTime.Today.AddDays(-30);
                Get<Button>(form, "btnSearch").PerformClick();
                Assert.Equal(new[] { "TP0002" }, Column(Get<DataGridView>(form, "gvBill"), "单号"));
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                DataGridView grid = Get<DataGridView>(form, "gvDetail");
                // Row 1 is made current first, so the count of 5 applies only to that row.
                grid.CurrentCell = grid.Rows[1].Cells["配件编码"];
                Get<NumericUpDown>(form, "nudPrintCnt").Value = 5;
                codes = Column(grid, "配件编码");
                // The counts come back as decimal text, so they are parsed as decimal before the
                // cast.
                counts = Column(grid, "打印张数").Select(c => (int)decimal.Parse(c)).ToList();
                lines = Print(form);
            });
            Assert.Equal(5, counts[1]);
            Assert.Equal(counts, codes.Select(c => Labels(lines, c)));
            // Three stock rows are flagged after printing, all of them in warehouse 2.
            Assert.Equal(3, Session.Number("SELECT count(*) FROM stock WHERE whid = 2 AND isreplay = 1"));
        }

        [Fact]
        public void ReturnsPendingFormOfTheFourArgumentStartPrintsItsBill()
        {
            Session.SignIn();
            string[] lines = null;
            Dictionary<string, int> counts = null;
            new Dialogs().On<frmBarCodeByTP>(form =>
            {
                Assert.Equal(new[] { "TP0001" }, Column(Get<DataGridView>(form, "gvBill"), "单号"));
                Assert.Equal("退货待处理标签", Get<ComboBox>(form, "cbReportStyle").Text);
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                DataGridView grid = Get<DataGridView>(form, "gvDetail");
                counts = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells["配件编码"].Value, r => Convert.ToInt32(r.Cells["打印张数"].Value));
                lines = Print(form, true);
            }).Run(() => StartWithBill("281", "TP"));
            Assert.Equal(3, counts.Count);
            Assert.All(counts, c => Assert.Equal(c.Value, Labels(lines, c.Key)));
        }

        [Fact]
        public void StockFormPrintsTheCheckedStockRows()
        {
            Session.SignIn();
            // The flags of product 1 are cleared first, so only this print sets them.
            Session.Scalar("UPDATE stock SET isreplay = 0 WHERE prodid = 1");
            string[] lines = null;
            Ui ui = Ui.Run(() =>
            {
                Form form = OpenMenu("KC");
                // The lower-case "bp" still finds BP-1001.
                Get<TextBox>(form, "txtProdCode").Text = "bp";
                Get<DateTimePicker>(form, "dateBegins").Value = DateTime.Today.AddDays(-3);
                Get<Button>(form, "BtnSerch").PerformClick();
                DataGridView grid = Get<DataGridView>(form, "gvStkDetail");
                Assert.Equal(new[] { "主仓库", "退货仓" }, Column(grid, "仓库"));
                Get<Button>(form, "btnPrint").PerformClick();
                // The count is set before the row is checked. One checked row with a count of 2
                // gives two labels.
                Get<NumericUpDown>(form, "nudPrintCnt").Value = 2;
                Check(grid, 1, "cb_check");
                lines = Print(form);
            });
            Assert.Equal(new[] { "请选择要打印的数据！" }, ui.Messages);
            Assert.Equal(2, lines.Length);
            Assert.All(lines, l => Assert.StartsWith("配件编码=BP-1001\t", l));
            Assert.All(lines, l => Assert.Contains("\t仓位=R-01\t", l));
            // Only the checked row (warehouse 2) gets isreplay 1. Warehouse 1 stays 0.
            Assert.Equal(new long[] { 0, 1 }, new[] { 1, 2 }.Select(w => Session.Number("SELECT isreplay FROM stock WHERE prodid = 1 AND whid = @p0", w)));
        }

        [Fact]
        public void StockFormCountsEachRowOnTheChosenBasis()
        {
            Session.SignIn();
            Ui.Run(() =>
            {
                Form form = OpenMenu("KC");
                Get<Button>(form, "BtnSerch").PerformClick();
                DataGridView grid = Get<DataGridView>(form, "gvStkDetail");
                grid.CurrentCell = grid.Rows[1].Cells["配件编码"];
                // With the "qty" basis, each row's count is its printNumber rounded up, e.g. 2.3
                // gives 3.
                Get<ComboBox>(form, "cbCntField").SelectedValue = "qty";
                List<string> counts = Column(grid, "打印张数");
                Assert.Equal(grid.Rows.Cast<DataGridViewRow>().Select(r => Math.Ceiling(Convert.ToDecimal(r.Cells["printNumber"].Value)).ToString()), counts);
                // More than one distinct count shows the counts really differ by row.
                Assert.True(counts.Distinct().Count() > 1);
            });
        }

        [Fact]
        public void StockFormOfTheFourArgumentStartPrints()
        {
            Session.SignIn();
            string[] lines = null;
            new Dialogs().On<frmKCBarCodeBill>(form =>
            {
                Assert.Equal("补打条码", form.BillType.Title);
                Get<TextBox>(form, "txtProdCode").Text = "OF-2002";
                Get<Button>(form, "BtnSerch").PerformClick();
                DataGridView grid = Get<DataGridView>(form, "gvStkDetail");
                Check(grid, 0, "cb_check");
                lines = Print(form);
            }).Run(() => StartWithBill("0", "KC"));
            // The single checked row gives 5 labels; that count comes from its stock data.
            Assert.Equal(5, lines.Length);
            Assert.All(lines, l => Assert.StartsWith("配件编码=OF-2002\t", l));
        }

        [Fact]
        public void PagerPagesTheStockList()
        {
            Session.SignIn();
            Ui ui = Ui.Run(() =>
            {
                Form form = OpenMenu("KC");
                Get<Button>(form, "BtnSerch").PerformClick();
                DataGridView grid = Get<DataGridView>(form, "gvStkDetail");
                WinFormPager pager = Get<WinFormPager>(form, "winFormPager1");
                // 52 records at 30 per page give 2 pages: 30 rows, then 22.
                Assert.Equal(52, pager.RecordCount);
                Assert.Equal(2, pager.PageCount);
                List<string> first = Column(grid, "配件编码");
                Assert.Equal(30, first.Count);
                Get<Button>(pager, "btnNext").PerformClick();
                Assert.Equal(2, pager.CurrentPage);
                Assert.Equal(22, grid.Rows.Count);
                Assert.Empty(Column(grid, "配件编码").Intersect(first));
                // Pressing next on the last page only shows the message checked after the run.
                Get<Button>(pager, "btnNext").PerformClick();
                // Size index 2 holds all 52 rows. Changing the size goes back to page 1.
                Get<ComboBox>(pager, "cbPageSize").SelectedIndex = 2;
                Assert.Equal(1, pager.CurrentPage);
                Assert.Equal(52, grid.Rows.Count);
            });
            Assert.Equal(new[] { "已经是最后一页了！" }, ui.Messages);
        }

        [Fact]
        public void SuggestBoxesFillFromTheServer()
        {
            Session.SignIn();
            Ui.Run(() =>
            {
                Form form = OpenMenu("KC");
                Assert.Equal(new[] { "机油滤清器", "空气滤清器" }, Suggest(form, "txtProdName", "滤清器").OrderBy(n => n));
                Assert.Equal(new[] { "义乌汇通配件" }, Suggest(form, "txtSupplyName", "义乌"));
                Assert.Equal(new[] { "博世" }, Suggest(form, "txt_brand", "博"));
            });
        }

        // Types into a suggest box; returns the suggestions it lists.
        private static IEnumerable<string> Suggest(Form form, string box, string text)
        {
            TextBoxExt input = Get<TextBoxExt>(form, box);
            input.Text = text;
            // The list box shows one item for each suggestion.
            Assert.Equal(input.ChoiceArray.Count, input.ListBoxUiti().Items.Count);
            return input.ChoiceArray.Cast<ValueItem>().Select(i => i.DisplayText);
        }

        [Fact]
        public void SavedLayoutIsRestoredWhenTheDetailsAreShownAgain()
        {
            Session.SignIn();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "TPD.config");
            // The file is deleted first, so the width read back must come from this save.
            File.Delete(file);
            Ui ui = Ui.Run(() =>
            {
                Form form = OpenMenu("TP");
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                DataGridView grid = Get<DataGridView>(form, "gvDetail");
                grid.Columns["配件名称"].Width = 217;
                Get<Button>(form, "btnSaveDisplay").PerformClick();
                // Closing and reopening the form makes the width come from the saved layout.
                form.Close();
                form = OpenMenu("TP");
                Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                grid = Get<DataGridView>(form, "gvDetail");
                Assert.Equal(217, grid.Columns["配件名称"].Width);
            });
            Assert.Equal(new[] { "保存成功" }, ui.Messages);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void StyleListManagesTheStylesOfABillCode()
        {
            Session.SignIn();
            DataGridView grid = null;
            Dialogs dialogs = new Dialogs()
                .On<StyleCodeList>(list =>
                {
                    grid = Get<DataGridView>(list, "dGridView");
                    Assert.Equal(new[] { "采购入库标签", "采购小标签", "通用配件标签" }, StyleNames(grid));
                    // the last line of the list, another row, then a refresh lists every style
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["名称"];
                    Select(grid, "采购小标签");
                    Get<Button>(list, "btnRefresh").PerformClick();
                    Assert.Equal(new[] { "采购入库标签", "采购小标签", "通用配件标签" }, StyleNames(grid));
                    Get<Button>(list, "btnAdd").PerformClick();
                    Select(grid, "大号标签");
                    Get<Button>(list, "btnEdit").PerformClick();
                    Select(grid, "大号标签");
                    Get<Button>(list, "btnEditName").PerformClick();
                    Select(grid, "大号标签A");
                    Get<Button>(list, "btnCopyAdd").PerformClick();
                    Select(grid, "大号标签A【复制】");
                    // Making a style the default moves it to the top of the list.
                    Get<Button>(list, "btnDefault").PerformClick();
                    Assert.Equal("大号标签A【复制】", StyleNames(grid).First());
                    Select(grid, "大号标签A【复制】");
                    Get<Button>(list, "btnShare").PerformClick();
                    Assert.Equal("公用", Select(grid, "大号标签A【复制】").Cells["类别"].Value);
                    Get<Button>(list, "btnDelete").PerformClick();
                    Assert.DoesNotContain("大号标签A【复制】", StyleNames(grid));
                    // the last row, then a click into the list and another delete
                    for (int i = 0; i < 2; i++)
                    {
                        Select(grid, "大号标签A");
                        Get<Button>(list, "btnCopyAdd").PerformClick();
                        Assert.Equal("大号标签A【复制】", Select(grid, StyleNames(grid).Last()).Cells["名称"].Value);
                        Get<Button>(list, "btnDelete").PerformClick();
                    }
                    Assert.Equal(new[] { "采购入库标签", "采购小标签", "通用配件标签", "大号标签A" }.OrderBy(n => n), StyleNames(grid).OrderBy(n => n));
                })
                .On<StyleCodeEdit>(edit =>
                {
                    Get<TextBox>(edit, "txtName").Text = "大号标签";
                    Template(edit).Text = "title=大号标签\r\npage.width=80\r\npage.height=50\r\nshow=配件编码\r\n";
                    Ui.Find<Button>(edit, "btnSave").PerformClick();
                })
                .On<StyleCodeEdit>(edit =>
                {
                    Template(edit).Text = Template(edit).Text.Replace("show=配件编码", "show=配件编码,配件名称,条形码");
                    Ui.Find<Button>(edit, "btnSave").PerformClick();
                })
                .On<StyleCodeName>(name =>
                {
                    Assert.Equal("大号标签", name.ReportName);
                    name.ReportName = "大号标签A";
                    Get<Button>(name, "btnok").PerformClick();
                });
            try
            {
                Ui ui = dialogs.Run(() =>
                {
                    ComboBox styles = Get<ComboBox>(OpenMenu("PP"), "cbReportStyle");
                    // Choosing the last entry opens the style list modally; the StyleCodeList step
                    // answers it. Afterwards the box is back on its first entry.
                    styles.SelectedIndex = styles.Items.Count - 1;
                    Assert.Equal(0, styles.SelectedIndex);
                });
                // There are three deletes, one before the loop and two in it, and each asks for
                // confirmation and then reports success.
                Assert.Equal(new[] { "保存成功", "保存成功", "已设为默认样式", "已设为公用样式" }
                    .Concat(Enumerable.Repeat(new[] { "确认要删除样式:大号标签A【复制】吗？", "删除成功" }, 3).SelectMany(m => m)), ui.Messages);
                Assert.Equal(1, Session.Number("SELECT count(*) FROM label_styles WHERE reportname LIKE '大号标签%'"));
                // The width 80 comes from "page.width=80" in the saved template.
                Assert.Equal(80, Session.Number("SELECT width FROM label_styles WHERE reportname = '大号标签A'"));
                Assert.Contains("show=配件编码,配件名称,条形码", (string)Session.Scalar("SELECT convert_from(reports, 'UTF8') FROM label_styles WHERE reportname = '大号标签A'"));
            }
            finally
            {
                // This runs even on failure, so later tests see the sample styles and PP's default
                // again.
                ResetStyles();
            }
        }

        // Drops the styles a test made and gives PP its sample default style back.
        private static void ResetStyles()
        {
            // Every style created within the last day is deleted, so sample styles that should
            // stay must be older than that.
            Session.Scalar("DELETE FROM label_styles WHERE creatdate > now() - interval '1 day';"
                + " UPDATE label_styles SET isdefault = 1 WHERE reportname = '采购入库标签'");
        }

        private static List<string> StyleNames(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["名称"].Value).ToList();
        }

        // Clicks the row of a style in the list.
        private static DataGridViewRow Select(DataGridView grid, string name)
        {
            // The new row is skipped because its name cell holds no value.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && (string)r.Cells["名称"].Value == name);
            grid.CurrentCell = row.Cells["名称"];
            return row;
        }

        // The template text of the designer.
        private static TextBox Template(StyleCodeEdit edit)
        {
            // The first TextBox inside the designer is taken as its template text.
            return Get<StiDesignerControl>(edit, "designer").Controls.OfType<TextBox>().First();
        }

        [Fact]
        public void StyleCardsSaveCopyAndDeleteAStyle()
        {
            Session.SignIn();
            Dialogs dialogs = new Dialogs().On<FrmStyles>(styles =>
            {
                Ui.Find<Button>(styles, "btnAdd").PerformClick();
                StyleTitleCtrl card = Cards(styles).Last();
                Field(card, "Name").Text = "大标签";
                Field(card, "Columns").Text = "2";
                Field(card, "ColumnSpace").Text = "1.5";
                Field(card, "Height").Text = "50";
                Field(card, "Width").Text = "80";
                card.Controls.OfType<CheckBox>().First(c => (string)c.Tag == "IsDefault").Checked = true;
                card.Controls.OfType<Button>().First(b => b.Text == "保存").PerformClick();
                card = Cards(styles).Single(c => Field(c, "Name").Text == "大标签");
                // After the save, the width is no longer typed on the card. It is taken from the
                // template, which the designer step changes from 80 to 90.
                Assert.False(Field(card, "Width").Enabled);
                card.Controls.OfType<Button>().First(b => b.Text == "标签内容设置").PerformClick();
                Assert.Equal("90", Field(card, "Width").Text);
                // The copy and delete handlers are called directly instead of through the card's
                // buttons.
                card.BtnCopy_Click(card, EventArgs.Empty);
                card = Cards(styles).Single(c => Field(c, "Name").Text == "大标签【复制】");
                card.BtnDelete_Click(card, EventArgs.Empty);
                Assert.DoesNotContain(Cards(styles), c => Field(c, "Name").Text == "大标签【复制】");
            }).On<StyleCodeEdit>(edit =>
            {
                Assert.Contains("page.width=80\r\n", Template(edit).Text);
                Template(edit).Text = Template(edit).Text.Replace("page.width=80", "page.width=90");
                Ui.Find<Button>(edit, "btnSave").PerformClick();
            });
            try
            {
                Ui ui = dialogs.Run(() =>
                {
                    Form form = OpenMenu("PP");
                    Get<TabControl>(form, "tabMain").SelectedIndex = 1;
                    Get<Button>(form, "btnEditRS").PerformClick();
                    Assert.Equal("大标签", Get<ComboBox>(form, "cbReportStyle").Items[0].ToString());
                });
                Assert.Equal(new[] { "保存成功", "保存成功", "确定要删除大标签【复制】吗？", "删除成功" }, ui.Messages);
                // The row holds columns 2, spacing 1.5 shown with two decimals, width 90 from the
                // template, height 50 and the default flag.
                Assert.Equal("2 1.50 90.00 50.00 1", Session.Scalar("SELECT columns || ' ' || columnspace || ' ' || width || ' ' || height || ' ' || isdefault FROM label_styles WHERE reportname = '大标签'"));
                // Making the new style the default cleared the flag of the previous default.
                Assert.Equal(0, Session.Number("SELECT isdefault FROM label_styles WHERE reportname = '采购入库标签'"));
            }
            finally
            {
                ResetStyles();
            }
        }

        private static List<StyleTitleCtrl> Cards(FrmStyles styles)
        {
            return Get<FlowLayoutPanel>(styles, "pnlStyles").Controls.OfType<StyleTitleCtrl>().ToList();
        }

        private static TextBox Field(StyleTitleCtrl card, string tag)
        {
            return card.Controls.OfType<TextBox>().First(t => (string)t.Tag == tag);
        }
    }
}
