using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// Data import from Excel: the main window's 资料导入, an import type of its menu, open, import and save.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// One temp folder serves every run. Result files get a GUID name so runs never reuse one.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "barcode-import");

        // Writes an .xls whose first row is the header.
        private static string Sheet(string name, params object[][] rows)
        {
            Directory.CreateDirectory(Folder);
            string file = Path.Combine(Folder, name);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Only a double becomes a numeric cell. Anything else is cast to string, so a
                    // row may hold doubles and strings only; another type throws
                    // InvalidCastException.
                    if (rows[r][c] is double)
                    {
                        row.CreateCell(c).SetCellValue((double)rows[r][c]);
                    }
                    else
                    {
                        row.CreateCell(c).SetCellValue((string)rows[r][c]);
                    }
                }
            }
            using (FileStream fs = File.Create(file))
            {
                book.Write(fs);
            }
            return file;
        }

        // Signs in, opens 资料导入 from the main window's system menu and the import type from its menu.
        private static FrmImportBase OpenImport(string type)
        {
            Session.SignIn();
            PrintMenu main = Session.Start();
            // The system menu is taken to be the first item of the main menu strip.
            ToolStripMenuItem system = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
            system.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "资料导入").PerformClick();
            // Single throws unless exactly one FrmImport is open.
            FrmImport import = Application.OpenForms.OfType<FrmImport>().Single();
            import.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().First(m => m.Text == type).PerformClick();
            // The chosen import type opens as the only MDI child of FrmImport.
            return (FrmImportBase)import.MdiChildren.Single();
        }

        private static void Click(FrmImportBase form, string button)
        {
            Ui.Field<ToolStripButton>(form, button).PerformClick();
        }

        // Answers the file dialogs and closes each progress window once its 确定 shows, keeping its last message.
        // Mono's file dialog is a form that keeps its FileDialog in the field "owner"; the FileName property does
        // not reach the dialog's file-name box, which its open/save button reads, so the name is typed into that
        // box (field "fileNameComboBox") and the button (field "openSaveButton") clicked; a null name cancels.
        private static Func<Form, Ui, bool> Answer(string open, string save, Action<string> progress = null)
        {
            return (form, ui) =>
            {
                // The progress window is left unanswered until btn_ok shows, which is when the
                // import has ended.
                if (form is FrmImportLoading)
                {
                    Button ok = Ui.Find<Button>(form, "btn_ok");
                    if (!ok.Visible)
                    {
                        return false;
                    }
                    progress?.Invoke(Ui.Find<TextBox>(form, "txt_msg").Text);
                    ok.PerformClick();
                    return true;
                }
                // Every other form is taken to be Mono's file dialog form.
                FileDialog dialog = Ui.Field<FileDialog>(form, "owner");
                string file = dialog is OpenFileDialog ? open : save;
                if (file == null)
                {
                    Ui.Field<Button>(dialog, "cancelButton").PerformClick();
                    return true;
                }
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
                return true;
            };
        }

        [Fact]
        public void ImportTakesTheGoodRowsShowsTheBadOneAndSavesIt()
        {
            string sheet = Sheet("parts.xls",
                new object[] { "配件编码", "配件名称", "品牌", "单位", "销售价", "库存下限" },
                new object[] { "IMP-001", "机油滤清器", "博世", "个", 35.5, 2.0 },
                new object[] { "IMP-002", "空气滤清器", "曼牌", "个", 48.0, 1.0 },
                new object[] { "IMP-003", "", "博世", "个", 20.0, 1.0 });
            string saved = Path.Combine(Folder, "result-" + Guid.NewGuid().ToString("N") + ".xls");
            long records = (long)Session.Scalar("SELECT count(*) FROM import_records");
            string[] results = null;
            string progress = null;
            Ui.Run(() =>
            {
                FrmImportBase form = OpenImport("配件档案");
                Click(form, "tsb_Excel");
                Click(form, "tsb_Import");
                DataGridView grid = Ui.Field<DataGridView>(form, "gridviewExcel");
                results = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => Convert.ToString(r.Cells["导入结果"].Value)).ToArray();
                Click(form, "tsb_save");
            }, Answer(sheet, saved, text => progress = progress ?? text));

            // The third row has an empty 配件名称, so it is the only failed row, and 2 of 3 rows are
            // imported.
            Assert.Equal(new[] { "ok", "ok", "配件名称不能为空;" }, results);
            Assert.EndsWith("所有导入步骤执行结束,成功导入数量：2/3", progress);
            Assert.Equal(2L, Session.Scalar(
                "SELECT count(*) FROM import_parts WHERE rentid = 1 AND code IN ('IMP-001', 'IMP-002', 'IMP-003')"));
            Assert.Equal(35.5m, Session.Scalar("SELECT price FROM import_parts WHERE rentid = 1 AND code = 'IMP-001'"));
            // import_records gets its row after the import returns, so it is polled for up to 5 s
            // (50 × 100 ms).
            for (int i = 0; i < 50 && (long)Session.Scalar("SELECT count(*) FROM import_records") == records; i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(3, Session.Scalar(
                "SELECT total FROM import_records WHERE title = '从条码打印导入-配件档案' AND successcount = 2"));
            using (FileStream fs = File.OpenRead(saved))
            {
                ISheet result = new HSSFWorkbook(fs).GetSheetAt(0);
                // LastRowNum is zero-based. A value of 1 means the header plus only the failed
                // row, with its message in column 0 and its code in column 2.
                Assert.Equal(1, result.LastRowNum);
                Assert.Equal("配件名称不能为空;", result.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("IMP-003", result.GetRow(1).GetCell(2).StringCellValue);
            }
        }

        [Fact]
        public void NoFileOrAMissingColumnGivesItsMessage()
        {
            // This sheet lacks the 配件名称 column, so the import stops before writing any row.
            string sheet = Sheet("no-name.xls",
                new object[] { "配件编码", "品牌", "单位", "销售价", "库存下限" },
                new object[] { "IMP-101", "博世", "个", 35.5, 2.0 });
            string progress = null;
            Ui none = Ui.Run(() =>
            {
                FrmImportBase form = OpenImport("配件档案");
                Click(form, "tsb_Excel");
                Click(form, "tsb_Import");
            }, Answer(null, null));
            Assert.Equal(new[] { "没有任何数据需要导入！" }, none.Messages);

            Ui.Run(() =>
            {
                FrmImportBase form = OpenImport("配件档案");
                Click(form, "tsb_Excel");
                Click(form, "tsb_Import");
            }, Answer(sheet, null, text => progress = text));
            Assert.EndsWith("导入失败以下数据列不存在->配件名称", progress);
            Assert.Equal(0L, Session.Scalar("SELECT count(*) FROM import_parts WHERE code = 'IMP-101'"));

            // the rows are saved as .xls only; another type ends the progress window with nothing written
            string other = Path.Combine(Folder, "result-" + Guid.NewGuid().ToString("N") + ".txt");
            Ui.Run(() =>
            {
                FrmImportBase form = OpenImport("配件档案");
                Click(form, "tsb_Excel");
                Click(form, "tsb_save");
            }, Answer(sheet, other));
            Assert.False(File.Exists(other));
        }
    }
}
