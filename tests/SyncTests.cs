/*
 * Drives the label program's WinForms windows and then checks the messages they showed, the rows
 * in the server's style tables and the .mrt files under the labelModel folders. Each test calls
 * Session.SignIn, then runs its steps inside Ui.Run, which returns a Ui whose Messages the test
 * compares. Ui.Run can also take a handler that is offered each form and returns true when it has
 * answered it. Tests that create files, table constraints or config values undo them in finally
 * blocks, so later tests start from the same state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Stimulsoft.Report.Design;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// Label templates: download, upload and delete of the platform's and the company's templates, the start-up
    /// prompt when the server's styles changed, and the server bill-template designer (StyleEdit).
    /// </summary>
    public class SyncTests
    {
        // The main window of a token start (rent 1, chain 101) with the menu entry of the form opened.
        private static Form OpenMenu(string formName)
        {
            // Single throws when no menu entry, or more than one, has the given form name, so a
            // renamed or duplicated entry fails here rather than opening the wrong window.
            PrintMenu main = Session.Start();
            return main.OpenMenu(main.Menus.Single(m => m.FormName == formName));
        }

        /// <summary>
        /// Sets every item in lvStyles, so any item not named is unchecked, and passing no names
        /// clears the whole list. Names must match the item text exactly.
        /// </summary>
        private static void Check(Form form, params string[] names)
        {
            foreach (ListViewItem item in Ui.Find<ListView>(form, "lvStyles").Items)
            {
                item.Checked = names.Contains(item.Text);
            }
        }

        private static void Click(Control control)
        {
            // Invokes the protected OnClick through reflection, which raises the control's Click
            // event; the tests use this for the lblDelete link labels.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        // Answers the platform sign-in (FrmLogin4Sync): signs in as admin, or closes it.
        private static Func<Form, Ui, bool> SignIn4Sync(bool signIn)
        {
            // Returns false for any form other than FrmLogin4Sync, leaving that form unanswered by
            // this handler.
            return (form, ui) =>
            {
                if (!(form is FrmLogin4Sync))
                {
                    return false;
                }
                if (!signIn)
                {
                    // Closing without signing in lets the delete test show that nothing is removed
                    // when sign-in is refused.
                    form.Close();
                    return true;
                }
                Ui.Find<TextBox>(form, "txtCode").Text = "admin";
                Ui.Find<TextBox>(form, "txtPWD").Text = "123456";
                Button login = Ui.Find<Button>(form, "btnLogin");
                // The click is queued on the form's message loop instead of run inline, so the
                // handler returns true before the sign-in itself proceeds.
                form.BeginInvoke(new Action(() => login.PerformClick()));
                return true;
            };
        }

        private static string StyleFile(string folder, string name)
        {
            // For example, ("div", "x") gives <base directory>/labelModel/div/x.mrt.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "labelModel", folder, name + ".mrt");
        }

        [Fact]
        public void PlatformTemplatesDownloadIntoTheLabelFolders()
        {
            Session.SignIn();
            string shelf = StyleFile("div", "货架标签");
            string part = StyleFile("part", "配件标签");
            // File.Delete does not throw when the file is absent, so this only ensures the
            // download starts with neither file present.
            File.Delete(shelf);
            File.Delete(part);
            Ui ui = Ui.Run(() =>
            {
                Form form = OpenMenu("BarCode.FrmSyncStyle");
                Check(form, "货架标签", "配件标签");
                Ui.Find<Button>(form, "btnDownload").PerformClick();
            });
            Assert.Equal(new[] { "同步完成" }, ui.Messages);
            Assert.Contains("title=货架标签", File.ReadAllText(shelf));
            Assert.Contains("title=配件标签", File.ReadAllText(part));
            // A template that was listed but not checked must not be downloaded.
            Assert.False(File.Exists(StyleFile("part", "配件小标签")));
            File.Delete(shelf);
            File.Delete(part);
        }

        [Fact]
        public void PlatformTemplateUploadsAfterSignIn()
        {
            Session.SignIn();
            string file = StyleFile("part", "上传测试标签");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "title=上传测试标签\nshow=code\n");
            Action upload = () =>
            {
                Form form = OpenMenu("BarCode.FrmSyncStyle2Cloud");
                Check(form, "上传测试标签");
                Ui.Find<Button>(form, "btnDownload").PerformClick();
            };
            try
            {
                // a template the server refuses to store is reported, not called synced
                Session.Scalar("ALTER TABLE system_print_styles ADD CONSTRAINT refused CHECK (stylename <> '上传测试标签') NOT VALID");
                try
                {
                    Assert.Contains("refused", Assert.Single(Ui.Run(upload, SignIn4Sync(true)).Messages));
                }
                finally
                {
                    // Dropped in finally so the second upload below can store the row even when
                    // the refused-upload assertion fails.
                    Session.Scalar("ALTER TABLE system_print_styles DROP CONSTRAINT refused");
                }
                // The result of this upload is not asserted directly; the query after the finally
                // block checks that the row exists under groupkey PA.
                Ui.Run(upload, SignIn4Sync(true));
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Contains("title=上传测试标签", (string)Session.Scalar(
                "SELECT convert_from(stylecontent, 'UTF8') FROM system_print_styles WHERE groupkey = 'PA' AND groupname = '配件'"
                + " AND stylename = '上传测试标签'"));
        }

        [Fact]
        public void PlatformTemplateIsDeletedOnlyAfterSignIn()
        {
            Session.SignIn();
            string count = "SELECT count(*) FROM system_print_styles WHERE stylename = '配件小标签'";
            Ui.Run(() =>
            {
                Form form = OpenMenu("BarCode.FrmSyncStyle");
                Check(form, "配件小标签");
                Click(Ui.Find<LinkLabel>(form, "lblDelete"));
                // This is checked right after the click, with sign-in closed, so the row must
                // still be there.
                Assert.Equal(1L, Session.Scalar(count));
            }, SignIn4Sync(false));
            Ui.Run(() =>
            {
                Form form = OpenMenu("BarCode.FrmSyncStyle");
                Check(form, "配件小标签");
                Click(Ui.Find<LinkLabel>(form, "lblDelete"));
                Assert.DoesNotContain(Ui.Find<ListView>(form, "lvStyles").Items.Cast<ListViewItem>(), i => i.Text == "配件小标签");
            }, SignIn4Sync(true));
            // After sign-in the checked template is gone, while the unchecked one in the same
            // table stays.
            Assert.Equal(0L, Session.Scalar(count));
            Assert.Equal(1L, Session.Scalar("SELECT count(*) FROM system_print_styles WHERE stylename = '配件标签'"));
        }

        [Fact]
        public void CompanyTemplateUploadsForTheCurrentRent()
        {
            Session.SignIn();
            string file = StyleFile("div", "本店货架标签");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "title=本店货架标签\n");
            try
            {
                Ui ui = Ui.Run(() =>
                {
                    Form form = OpenMenu("BarCode.FrmSyncRentStyle2Cloud");
                    Check(form, "本店货架标签");
                    Ui.Find<Button>(form, "btnDownload").PerformClick();
                });
                // Order matters: the confirmation prompt comes first, then the completion message.
                Assert.Equal(new[] { "确定要将本地的私有模板上传到云端中吗？", "同步完成" }, ui.Messages);
            }
            finally
            {
                File.Delete(file);
            }
            // The row must belong to rent 1, chain 101, user 1 of the token start, and the file
            // from the div folder lands under groupkey XX.
            Assert.Contains("title=本店货架标签", (string)Session.Scalar(
                "SELECT convert_from(stylecontent, 'UTF8') FROM rent_print_styles WHERE rentid = 1 AND chainid = 101 AND userid = 1"
                + " AND groupkey = 'XX' AND stylename = '本店货架标签'"));
        }

        [Fact]
        public void CompanyTemplateIsDeletedForTheCurrentRent()
        {
            Session.SignIn();
            Ui ui = Ui.Run(() =>
            {
                Form form = OpenMenu("BarCode.FrmSyncRentStyle");
                // Another rent's template must not appear in this rent's list.
                Assert.DoesNotContain(Ui.Find<ListView>(form, "lvStyles").Items.Cast<ListViewItem>(), i => i.Text == "华南配件标签");
                Check(form, "星河配件标签");
                Click(Ui.Find<LinkLabel>(form, "lblDelete"));
            });
            Assert.Equal(new[] { "确定要从云端中删除所选的私有模板吗？" }, ui.Messages);
            Assert.Equal(0L, Session.Scalar("SELECT count(*) FROM rent_print_styles WHERE stylename = '星河配件标签'"));
            // Deleting for rent 1 leaves rent 2's row untouched.
            Assert.Equal(1L, Session.Scalar("SELECT count(*) FROM rent_print_styles WHERE rentid = 2"));
            // the list of a rent whose last template is deleted is emptied
            Ui.Run(() =>
            {
                // Starts a second main window from a different token and chain 201. It is shown
                // before the menu is opened.
                PrintMenu main = (PrintMenu)Program.CreateMainForm(new[] { "c5d7e9f1a3b5c7d9e1f3a5b7c9d1e3f5", "201" });
                main.Show();
                Form form = main.OpenMenu(main.Menus.Single(m => m.FormName == "BarCode.FrmSyncRentStyle"));
                Check(form, "华南配件标签");
                Click(Ui.Find<LinkLabel>(form, "lblDelete"));
                // Deleting the rent's last template must leave the list empty.
                Assert.Empty(Ui.Find<ListView>(form, "lvStyles").Items);
            });
        }

        [Fact]
        public void StartUpPromptOpensOnlyWhenTheServerChangedTheStyles()
        {
            Session.SignIn();
            Util.ClientInfo client = new Util.ClientInfo();
            // An upsert keyed by rent, chain, user, MAC and machine uuid, so each call overwrites
            // this machine's state with @p2.
            string state = "INSERT INTO style_sync (rentid, chainid, userid, mac, uuid, state) VALUES (1, 101, 1, @p0, @p1, @p2)"
                + " ON CONFLICT (rentid, chainid, userid, mac, uuid) DO UPDATE SET state = @p2 RETURNING state";
            string file = StyleFile("div", "星河货架标签");
            File.Delete(file);
            // Turned on for this test and put back to 0 in finally.
            AppUtil.SaveConfig("IsUpload", "1");
            try
            {
                int prompts = 0;
                // Counts each FrmStyleSync that appears. Each time it checks one template and
                // queues a download click, the same way the sign-in handler queues its click.
                Func<Form, Ui, bool> download = (form, ui) =>
                {
                    if (!(form is Styles.FrmStyleSync))
                    {
                        return false;
                    }
                    prompts++;
                    Check(form, "星河货架标签");
                    Button button = Ui.Find<Button>(form, "btnDownload");
                    form.BeginInvoke(new Action(() => button.PerformClick()));
                    return true;
                };
                // With state 2 the start must not prompt.
                Session.Scalar(state, client.GetMacAddress(), client.GenerateMachineId(), 2);
                Ui.Run(() => Session.Start(), download);
                Assert.Equal(0, prompts);
                // With state 1 the start prompts exactly once, and the queued download writes the
                // file.
                Session.Scalar(state, client.GetMacAddress(), client.GenerateMachineId(), 1);
                Ui.Run(() => Session.Start(), download);
                Assert.Equal(1, prompts);
                Assert.Contains("title=星河货架标签", File.ReadAllText(file));
            }
            finally
            {
                File.Delete(file);
                AppUtil.SaveConfig("IsUpload", "0");
            }
        }

        [Fact]
        public void StyleEditAddsATemplateThenSavesItsChanges()
        {
            Session.SignIn();
            Ui ui = Ui.Run(() =>
            {
                // Opens the designer in add mode for flag SS. The later query reads the row back
                // through edit.RdlcId.
                StyleEdit edit = (StyleEdit)Program.CreateMainForm(new[] { "styleedit", "add", "SS", "1", "0", "0" });
                edit.Show();
                // laid out apart, the designer filling the window below the name and the buttons
                Control[] parts = edit.Controls.Cast<Control>().ToArray();
                // Checks every pair of top-level controls, so any overlap between two of them
                // fails the test.
                Assert.All(parts, a => Assert.DoesNotContain(parts, b => a != b && a.Bounds.IntersectsWith(b.Bounds)));
                Assert.Equal(new[] { "保存", "关闭" }, new[] { Ui.Find<Button>(edit, "btnSave").Text, Ui.Find<Button>(edit, "btnClose").Text });
                StiDesignerControl designer = Ui.Field<StiDesignerControl>(edit, "stiDesignerControl1");
                // The designer's right and bottom edges meet the client area's corner, so it
                // reaches the window's lower-right edge.
                Assert.Equal(edit.ClientSize, new Size(designer.Right, designer.Bottom));
                // The designer hosts exactly one TextBox, and the tests read and write the
                // template text through it.
                TextBox template = designer.Controls.OfType<TextBox>().Single();
                Ui.Find<TextBox>(edit, "textBox1").Text = "销售单新样式";
                template.Text = "title=销售单A\nshow=docno\n";
                Ui.Find<Button>(edit, "btnSave").PerformClick();
                // After the first save the form switches to edit, so the second save updates the
                // same row instead of adding one; the count of 1 afterwards confirms this.
                Assert.Equal("edit", edit.Action);
                template.Text = "title=销售单B\nshow=docno,amount\n";
                Ui.Find<Button>(edit, "btnSave").PerformClick();
                // Loads the saved row by its id and takes the one trimmed title= line, which must
                // be the second version.
                Assert.Equal("title=销售单B", ((string)Session.Scalar("SELECT convert_from(reports, 'UTF8') FROM rdlc_styles"
                    + " WHERE id = @p0 AND rentid = 1 AND flagid = 'SS' AND reportname = '销售单新样式'", int.Parse(edit.RdlcId)))
                    .Split('\n').Select(l => l.Trim()).Single(l => l.StartsWith("title=")));
            });
            // One success message for each of the two saves.
            Assert.Equal(new[] { "保存成功", "保存成功" }, ui.Messages);
            Assert.Equal(1L, Session.Scalar("SELECT count(*) FROM rdlc_styles WHERE reportname = '销售单新样式'"));
        }

        [Fact]
        public void StyleEditLoadsAServerTemplateAndSavesItsChanges()
        {
            Session.SignIn();
            // The id of the existing server template, passed to StyleEdit in edit mode.
            object id = Session.Scalar("SELECT id FROM rdlc_styles WHERE reportname = '销售单'");
            Ui ui = Ui.Run(() =>
            {
                StyleEdit edit = (StyleEdit)Program.CreateMainForm(new[] { "styleedit", "edit", "SS", "1", id.ToString(), "0" });
                edit.Show();
                TextBox name = Ui.Find<TextBox>(edit, "textBox1");
                TextBox template = Ui.Field<StiDesignerControl>(edit, "stiDesignerControl1").Controls.OfType<TextBox>().Single();
                Assert.Equal("销售单", name.Text);
                // In edit mode the name is shown but cannot be changed.
                Assert.False(name.Enabled);
                Assert.Contains("show=docno,custname,amount", template.Text);
                template.Text = template.Text.Replace("show=docno,custname,amount", "show=docno,amount");
                Ui.Find<Button>(edit, "btnSave").PerformClick();
            });
            Assert.Equal(new[] { "保存成功" }, ui.Messages);
            // The edited show= line must be what the server now stores for that id.
            Assert.Contains("show=docno,amount", (string)Session.Scalar("SELECT convert_from(reports, 'UTF8') FROM rdlc_styles WHERE id = @p0", id));
        }
    }
}
