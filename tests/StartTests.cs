using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// The start: sign-in, token starts, the main window with its chains and menu, company switch, settings.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Dialog handler for the login form that returns false for any other form. The first call
        /// fills in the fields and clicks. A wrong or empty password returns false, so the handler
        /// runs again. Once a message is recorded, it closes the dialog so that CreateMainForm
        /// returns null.
        /// </summary>
        private static Func<Form, Ui, bool> Login(string code, string pwd)
        {
            bool clicked = false;
            return (form, ui) =>
            {
                if (!(form is FrmLogin))
                {
                    return false;
                }
                if (clicked)
                {
                    if (ui.Messages.Count == 0)
                    {
                        return false;
                    }
                    form.Close();
                    return true;
                }
                clicked = true;
                Ui.Find<TextBox>(form, "txtCode").Text = code;
                Ui.Find<TextBox>(form, "txtPWD").Text = pwd;
                Button login = Ui.Find<Button>(form, "btnLogin");
                // The click is posted rather than run here, so the handler has returned before the
                // login runs and any message box opens.
                form.BeginInvoke(new Action(() => login.PerformClick()));
                return pwd == "123456";
            };
        }

        private static string Encrypt(object id)
        {
            // Base64 of the id's UTF-8 text, e.g. 101 gives "MTAx".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(id.ToString()));
        }

        [Fact]
        public void SignInShowsTheUsersChainsAndMenu()
        {
            // The session starts elsewhere, so rent 1 and chain 101 below must come from the
            // dialog's sign-in.
            Session.SignIn(2, 201, 11);
            AppUtil.CurrentChainId = 0;
            long logs = (long)Session.Scalar("SELECT count(*) FROM client_logs");
            PrintMenu main = null;
            Ui.Run(() =>
            {
                main = (PrintMenu)Program.CreateMainForm(new string[0]);
                main.Show();
                Assert.True(main.CanRun);
                Assert.Equal(1, AppUtil.CurrentRentId);
                Assert.Equal(101, AppUtil.CurrentChainId);
                Assert.Equal(1, AppUtil.CurrentUserId);
                Assert.Equal("admin", AppUtil.CurrentUserCode);
                DataTable chains = (DataTable)Ui.Field<ComboBox>(main, "ddlChain").DataSource;
                Assert.Equal(new[] { 101, 102 }, chains.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["chainid"])));
                Assert.Contains(main.Menus, m => m.Parameter == "PP");
                Assert.Contains(main.MainMenuStrip.Items.Cast<ToolStripItem>(), i => i.Text == "切换公司");
            }, Login("admin", "123456"));
            // Each sign-in writes one client log.
            Assert.Equal(logs + 1, (long)Session.Scalar("SELECT count(*) FROM client_logs"));
        }

        [Fact]
        public void SignInWithAnEmptyFieldOrAWrongPasswordGivesItsMessage()
        {
            Ui empty = Ui.Run(() => Assert.Null(Program.CreateMainForm(new string[0])), Login("admin", ""));
            Assert.Equal(new[] { "输入用户名密码为空！" }, empty.Messages);
            Ui wrong = Ui.Run(() => Assert.Null(Program.CreateMainForm(new string[0])), Login("admin", "111111"));
            Assert.Equal(new[] { "用户名或密码错误！" }, wrong.Messages);
        }

        [Fact]
        public void TokenStartsSignInWithoutADialog()
        {
            Session.SignIn(2, 201, 11);
            Ui.Run(() =>
            {
                // The token start takes the chain alone, or the rent and then the chain, each
                // Base64 encoded.
                PrintMenu main = (PrintMenu)Program.CreateMainForm(new[] { Session.Token, Encrypt(102) });
                Assert.True(main.CanRun);
                Assert.Equal(1, AppUtil.CurrentRentId);
                Assert.Equal(102, AppUtil.CurrentChainId);
                main = (PrintMenu)Program.CreateMainForm(new[] { Session.Token, Encrypt(2), Encrypt(201) });
                Assert.True(main.CanRun);
                Assert.Equal(2, AppUtil.CurrentRentId);
                Assert.Equal(201, AppUtil.CurrentChainId);
            });
            Ui bad = Ui.Run(() => Assert.Null(Program.CreateMainForm(new[] { "no-such-token", "101" })));
            Assert.Equal(new[] { "登录失败，请重试？" }, bad.Messages);
        }

        private static void Click(PrintMenu main, string name)
        {
            // Searches top menu items and their direct drop-down items. A top item that is not a
            // ToolStripMenuItem makes the cast throw.
            main.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                .SelectMany(i => new[] { i }.Concat(i.DropDownItems.Cast<ToolStripItem>()))
                .First(i => i.Name == name).PerformClick();
        }

        [Fact]
        public void SwitchingCompanyAndChainRebuildsChainsAndMenu()
        {
            // With tax control off, the ET menu exists at start. Switching it on before the chain
            // change must remove ET when the menu is rebuilt.
            AppUtil.SaveConfig("isTaxControl", "0");
            Ui.Run(() =>
            {
                PrintMenu main = Session.Start(Encrypt(101));
                Assert.Contains(main.Menus, m => m.Parameter == "PST");
                Assert.Contains(main.Menus, m => m.Parameter == "ET");

                Click(main, "tsCompany");
                Assert.Equal(2, AppUtil.CurrentRentId);
                Assert.Equal(201, AppUtil.CurrentChainId);
                Assert.Equal("http://127.0.0.1/erp/2/Hosting/SOADataGeter.svc", ConfigurationManager.AppSettings["BarCode.SOA.URL"]);
                ComboBox chains = Ui.Field<ComboBox>(main, "ddlChain");
                Assert.Equal(new[] { 201, 202 }, ((DataTable)chains.DataSource).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["chainid"])));
                Assert.DoesNotContain(main.Menus, m => m.Parameter == "PST");

                // An open MDI child must be closed by the chain switch.
                Form child = new Form() { MdiParent = main };
                child.Show();
                AppUtil.SaveConfig("isTaxControl", "1");
                chains.SelectedValue = 202;
                Assert.Equal(202, AppUtil.CurrentChainId);
                Assert.True(child.IsDisposed);
                Assert.DoesNotContain(main.Menus, m => m.Parameter == "ET");
            }, (form, ui) =>
            {
                ListBox companies = Ui.Find<ListBox>(form, "lbxCompanys");
                // The list fills after the dialog opens, so the handler waits until it has items.
                if (companies.Items.Count == 0)
                {
                    return false;
                }
                companies.SelectedValue = 48122;
                Button ok = Ui.Find<Button>(form, "btnOk");
                form.BeginInvoke(new Action(() => ok.PerformClick()));
                return true;
            });
            // Restores the setting that the other tests start from.
            AppUtil.SaveConfig("isTaxControl", "0");
        }

        [Fact]
        public void MachineIdAndSettingsFromTheMenuAndTheLoginLink()
        {
            Session.SignIn();
            string before = ConfigurationManager.AppSettings["CntField_Default"];
            string cached = XFrame.Util.FileUtil.CombinePath(XFrame.Util.EnvironmentUtil.FolderPath4App, "CompiledReports/report-test.cache");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(cached));
            // Gives the clear-cache button a file to remove. The last assert checks it is gone.
            System.IO.File.WriteAllText(cached, "cached");
            Ui ui = Ui.Run(() =>
            {
                PrintMenu main = Session.Start(Encrypt(101));
                Click(main, "tsTitle");
                Click(main, "tsConfig");
                // llSetting_Click is private, so the login link's handler is invoked through
                // reflection.
                new FrmLogin().GetType().GetMethod("llSetting_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(new FrmLogin(), new object[] { null, EventArgs.Empty });
            }, (form, run) =>
            {
                TextBox count = Ui.Find<TextBox>(form, "txtCntField_Default");
                // The value is flipped in each settings dialog shown. Opened from the menu and
                // then from the login link, it ends where it started, which the check on
                // CntField_Default expects.
                count.Text = count.Text == "1" ? "0" : "1";
                Ui.Find<Button>(form, "btnClearCache").PerformClick();
                Assert.Equal("0.0 KB", Ui.Find<Label>(form, "lblCache").Text);
                Button save = Ui.Find<Button>(form, "btnSave");
                form.BeginInvoke(new Action(() => save.PerformClick()));
                return true;
            });
            // The tsTitle entry gives the single message, holding the UUID and MAC lines.
            Assert.Matches("^UUID: .+\nMAC: ", ui.Messages.Single());
            Assert.Equal(before, ConfigurationManager.AppSettings["CntField_Default"]);
            Assert.False(System.IO.File.Exists(cached));
        }
    }
}
