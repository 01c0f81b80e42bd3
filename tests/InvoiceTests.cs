using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BarCode.Entity;
using BarCode.Forms;
using BarCode.Report;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// Invoicing (开票) from the menu: the order queries, the customer's invoice details, the tax-database settings and
    /// legacy data. The tax and legacy databases are SQL Server, which this machine lacks: those steps end at the
    /// connection, here pointed at a closed port of this machine.
    /// </summary>
    public class InvoiceTests
    {
        /// <summary>
        /// The settings files live in the app's config folder. xUnit builds a new instance per
        /// test, so the constructor deletes them and every test starts unconfigured.
        /// </summary>
        private static readonly string ConfigFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config");

        public InvoiceTests()
        {
            string[] files = { "EnsuretheDBSetting.config", "EnsuretheDBSetting1.config", "FrmTelratixDBSettings.config" };
            foreach (string name in files)
            {
                File.Delete(Path.Combine(ConfigFolder, name));
            }
            Session.SignIn();
        }

        private static MsSQLDBSetting ClosedPort()
        {
            return new MsSQLDBSetting
            {
                Title = "税控", Server = "127.0.0.1,1", Database = "tax", UserName = "sa", Passwrod = "x"
            };
        }

        /// <summary>Signs in with the token start and opens the menu entry.</summary>
        private static T Open<T>(string menuText) where T : Form
        {
            PrintMenu main = Session.Start();
            return (T)main.OpenMenu(main.Menus.Single(m => m.Text == menuText));
        }

        /// <summary>Raises a control's event the way a click on it does (On&lt;name&gt;).</summary>
        private static void Raise(Control control, string name, EventArgs e)
        {
            // NonPublic finds the protected On<name> handler on the control's runtime type. A
            // wrong name gives null, and Invoke then throws.
            MethodInfo raise = control.GetType().GetMethod("On" + name, BindingFlags.Instance | BindingFlags.NonPublic);
            raise.Invoke(control, new object[] { e });
        }

        private static string[] DocNos(Form form)
        {
            // The grid is bound to a DataView, so each DataBoundItem is a DataRowView with a docno
            // column.
            return Ui.Field<DataGridView>(form, "gvDetail").Rows.Cast<DataGridViewRow>()
                .Select(r => ((DataRowView)r.DataBoundItem)["docno"].ToString()).ToArray();
        }

        private static void Check(Form form, string docNo)
        {
            DataGridViewRow row = Ui.Field<DataGridView>(form, "gvDetail").Rows.Cast<DataGridViewRow>()
                .Single(r => ((DataRowView)r.DataBoundItem)["docno"].ToString() == docNo);
            // The row's colChecked cell marks the row for invoicing.
            row.Cells["colChecked"].Value = true;
        }

        /// <summary>Fills the settings dialog and clicks the named buttons in turn, then closes it.</summary>
        private static Func<Form, Ui, bool> Settings(string server, params string[] buttons)
        {
            return (form, ui) =>
            {
                if (!(form is EnsureThedockingIp))
                {
                    return false;
                }
                Ui.Find<TextBox>(form, "txtServer").Text = server;
                Ui.Find<TextBox>(form, "txtDatabase").Text = "tax";
                Ui.Find<TextBox>(form, "txtUserName").Text = "sa";
                Ui.Find<TextBox>(form, "txtPassword").Text = "x";
                // The buttons are clicked after this handler returns, inside the dialog's own
                // loop, and the dialog is closed after the last one.
                form.BeginInvoke(new Action(() =>
                {
                    foreach (string button in buttons)
                    {
                        Ui.Find<Button>(form, button).PerformClick();
                    }
                    form.Close();
                }));
                return true;
            };
        }

        [Fact]
        public void OrderQueryWithTwoFiltersFillsTheGridAndTheTotals()
        {
            Ui.Run(() =>
            {
                EnsureTheDocking form = Open<EnsureTheDocking>("开票");
                Ui.Field<ComboBox>(form, "ddlTransactiontype").SelectedIndex = 1;
                Ui.Field<ComboBox>(form, "ddlDepartment").SelectedValue = 1;
                Ui.Field<Button>(form, "BtnSerch").PerformClick();
                // With both filters set, exactly these two orders match. The labels and the pager
                // show totals over these two only.
                Assert.Equal(new[] { "XS2406002", "XS2406001" }, DocNos(form));
                Assert.Equal("1645.00", Ui.Field<Label>(form, "labSaleAmt").Text);
                Assert.Equal("1122.00", Ui.Field<Label>(form, "lbFamt").Text);
                Assert.Equal("1570.00", Ui.Field<Label>(form, "lbdecAmt").Text);
                Assert.Equal(2, Ui.Field<WinFormPager>(form, "winFormPager1").RecordCount);
            });
        }

        [Fact]
        public void InvoicingReadsEachCheckedDocumentsDetailFromWhereTheHistoryBoxSays()
        {
            AppUtil.EnsuretheDBSetting = ClosedPort();
            Ui ui = Ui.Run(() =>
            {
                EnsureTheDocking form = Open<EnsureTheDocking>("开票");
                // The begin date goes back two years so that the history query reaches XS2305009.
                Ui.Field<DateTimePicker>(form, "txtBeginDate").Value = DateTime.Today.AddYears(-2);
                CheckBox history = Ui.Field<CheckBox>(form, "cbIshistory");
                history.Checked = true;
                Ui.Field<Button>(form, "BtnSerch").PerformClick();
                Assert.Equal(new[] { "XS2305009" }, DocNos(form));
                Check(form, "XS2305009");
                // With the box cleared the detail is sought outside the history and not found.
                // With it set, the history source is read and the run stops at the closed tax
                // port.
                history.Checked = false;
                Ui.Field<Button>(form, "BtnAdd").PerformClick();
                history.Checked = true;
                Ui.Field<Button>(form, "BtnAdd").PerformClick();
            });
            Assert.Equal(2, ui.Messages.Count);
            Assert.Equal("无明细数据XS2305009", ui.Messages[0]);
            Assert.StartsWith("连接税控数据库失败：", ui.Messages[1]);
        }

        [Fact]
        public void TheCustomerDialogChangesTheRowsInvoiceFields()
        {
            AppUtil.EnsuretheDBSetting = ClosedPort();
            string shown = null;
            EnsureCustomer customer = null;
            Ui ui = Ui.Run(() =>
            {
                EnsureTheDocking form = Open<EnsureTheDocking>("开票");
                Ui.Field<Button>(form, "BtnSerch").PerformClick();
                DataGridView grid = Ui.Field<DataGridView>(form, "gvDetail");
                int row = Array.IndexOf(DocNos(form), "XS2406001");
                // Column 0 of the row opens the customer dialog, which the form keeps in its field
                // FrmCustomer.
                Raise(grid, "CellContentClick", new DataGridViewCellEventArgs(0, row));
                customer = Ui.Field<EnsureCustomer>(form, "FrmCustomer");
            }, (dialog, u) =>
            {
                if (!(dialog is EnsureCustomer))
                {
                    return false;
                }
                shown = Ui.Find<TextBox>(dialog, "txtTaxpayerNo").Text;
                Ui.Find<TextBox>(dialog, "txtTaxpayerNo").Text = "91500108MA60J3KQ9Y";
                Ui.Find<TextBox>(dialog, "txtInvoiceUnit").Text = "重庆长安汽修连锁有限公司";
                dialog.BeginInvoke(new Action(() => Ui.Find<Button>(dialog, "btnOK").PerformClick()));
                return true;
            });
            // The dialog first shows the row's taxpayer number. OK writes both edited fields back
            // and leaves the customer name as it was.
            Assert.Equal("91500108MA60J3KQ2X", shown);
            Assert.Equal("91500108MA60J3KQ9Y", customer.TAXPAYERNO);
            Assert.Equal("重庆长安汽修连锁有限公司", customer.INVOICEUNIT);
            Assert.Equal("重庆长安汽修厂", customer.CustomerName);
            Assert.StartsWith("连接税控数据库失败：", Assert.Single(ui.Messages));
        }

        [Fact]
        public void InvoicingWithNoRowCheckedSaysSo()
        {
            AppUtil.EnsuretheDBSetting = ClosedPort();
            Ui ui = Ui.Run(() =>
            {
                EnsureTheDocking form = Open<EnsureTheDocking>("开票");
                Ui.Field<Button>(form, "BtnSerch").PerformClick();
                Ui.Field<Button>(form, "BtnAdd").PerformClick();
            });
            Assert.Equal(new[] { "请选择要开票的单据" }, ui.Messages);
        }

        [Fact]
        public void PushInvoicingQueriesByStatusAndStopsAtTheChainsTaxDatabase()
        {
            MsSQLDBSetting closed = ClosedPort();
            // Push invoicing uses the per-chain setting for RentId 1 and ChainId 101.
            AppUtil.EnsuretheDBSetting1 = new MsSQLDBSetting1
            {
                Server = closed.Server, Database = closed.Database, UserName = closed.UserName,
                Passwrod = closed.Passwrod, RentId = 1, ChainId = 101
            };
            Ui ui = Ui.Run(() =>
            {
                EnsureTheDocking1 form = Open<EnsureTheDocking1>("单据推送开票");
                // With these two filters only XS2406006 matches.
                Ui.Field<ComboBox>(form, "ddlMakeinvoice").SelectedIndex = 2;
                Ui.Field<ComboBox>(form, "ddlplayment").SelectedValue = 3;
                Ui.Field<Button>(form, "BtnSerch").PerformClick();
                Assert.Equal(new[] { "XS2406006" }, DocNos(form));
                Check(form, "XS2406006");
                Ui.Field<Button>(form, "BtnAdd").PerformClick();
            });
            Assert.StartsWith("连接税控数据库失败：", Assert.Single(ui.Messages));
        }

        [Fact]
        public void TheTaxDatabaseDialogSavesItsSettingAndShowsItAgain()
        {
            string server = null;
            int opened = 0;
            Ui ui = Ui.Run(() =>
            {
                EnsureTheDocking form = Open<EnsureTheDocking>("开票");
                LinkLabel link = Ui.Field<LinkLabel>(form, "linkLabel1");
                Raise(link, "LinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Raise(link, "LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            }, (dialog, u) =>
            {
                if (!(dialog is EnsureThedockingIp))
                {
                    return false;
                }
                // The first opening fills the dialog, tests and submits. The second only reads
                // back what was saved.
                if (opened++ == 0)
                {
                    return Settings("127.0.0.1,1", "btnTest", "btnSubmit")(dialog, u);
                }
                server = Ui.Find<TextBox>(dialog, "txtServer").Text;
                dialog.BeginInvoke(new Action(dialog.Close));
                return true;
            });
            // The test fails against the closed port, and the submit still saves the setting.
            Assert.Equal(new[] { "连接失败！请输入正确的连接地址", "配置成功" }, ui.Messages);
            Assert.True(File.Exists(Path.Combine(ConfigFolder, "EnsuretheDBSetting.config")));
            Assert.Equal("127.0.0.1,1", server);
        }

        [Fact]
        public void ThePushDialogKeepsOneSettingPerChain()
        {
            string[] shown = new string[2];
            int opened = 0;
            Ui.Run(() =>
            {
                EnsureTheDocking1 form = Open<EnsureTheDocking1>("单据推送开票");
                LinkLabel link = Ui.Field<LinkLabel>(form, "linkLabel1");
                Raise(link, "LinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Raise(link, "LinkClicked", new LinkLabelLinkClickedEventArgs(null));
                // Under chain 102 the server box is empty, so the saved setting belongs to chain
                // 101 only.
                AppUtil.CurrentChainId = 102;
                Raise(link, "LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            }, (dialog, u) =>
            {
                if (!(dialog is EnsureThedockingIp1))
                {
                    return false;
                }
                if (opened++ == 0)
                {
                    return Settings("127.0.0.1,1", "btnSubmit")(dialog, u);
                }
                // opened is 2 and then 3 here, which gives the indexes 0 and 1.
                shown[opened - 2] = Ui.Find<TextBox>(dialog, "txtServer").Text;
                dialog.BeginInvoke(new Action(dialog.Close));
                return true;
            });
            Assert.Equal(new[] { "127.0.0.1,1", "" }, shown);
        }

        [Fact]
        public void TicketSyncStopsAtTheTaxDatabaseWithAMessage()
        {
            AppUtil.EnsuretheDBSetting = ClosedPort();
            Ui ui = Ui.Run(() =>
            {
                EnsureTheDocking form = Open<EnsureTheDocking>("开票");
                Ui.Field<Button>(form, "btn_sync").PerformClick();
            }, (dialog, u) =>
            {
                // The sync dialog stays open until a message has been shown, then it is closed.
                if (!(dialog is EnsureSyncTicketno) || u.Messages.Count == 0)
                {
                    return false;
                }
                dialog.Close();
                return true;
            });
            // A setting is present, so the message is not the one asking for configuration.
            Assert.NotEqual("请先完成配置数据库", Assert.Single(ui.Messages));
        }

        [Fact]
        public void LegacyDataSourceIsSavedOnlyAfterATestConnection()
        {
            Ui ui = Ui.Run(() =>
            {
                FrmTelratix form = Open<FrmTelratix>("旧版数据开票");
                Ui.Field<Button>(form, "btn_datasource").PerformClick();
            }, (dialog, u) =>
            {
                if (!(dialog is FrmTelratixIp))
                {
                    return false;
                }
                Ui.Find<TextBox>(dialog, "txt_title").Text = "旧版ERP";
                Ui.Find<TextBox>(dialog, "txtServer").Text = "127.0.0.1,1";
                Ui.Find<TextBox>(dialog, "txtDatabase").Text = "tax";
                dialog.BeginInvoke(new Action(() =>
                {
                    Ui.Find<Button>(dialog, "btnSubmit").PerformClick();
                    dialog.Close();
                }));
                return true;
            });
            // Submit first tries the connection. When it fails, no settings file is written.
            Assert.Equal(new[] { "配置失败！请输入正确的连接地址" }, ui.Messages);
            Assert.False(File.Exists(Path.Combine(ConfigFolder, "FrmTelratixDBSettings.config")));
        }

        [Fact]
        public void LegacyQueryListsTheSavedSourcesAndStopsAtTheConnection()
        {
            MsSQLDBSetting source = ClosedPort();
            source.Title = "旧版ERP";
            string file = Path.Combine(ConfigFolder, "FrmTelratixDBSettings.config");
            // The sources file is written as a serialized list, the form the dialog saves.
            XFrame.Util._c.Object2XmlFile(new List<MsSQLDBSetting> { source }, file);
            string[] sources = null;
            Ui ui = Ui.Run(() =>
            {
                FrmTelratix form = Open<FrmTelratix>("旧版数据开票");
                ComboBox combo = Ui.Field<ComboBox>(form, "cbx_source");
                sources = combo.Items.Cast<ComboxItem>().Select(i => i.Text).ToArray();
                // Index 0 is the empty entry, so index 1 picks the saved source.
                combo.SelectedIndex = 1;
                Ui.Field<Button>(form, "btn_search").PerformClick();
                Assert.Null(Ui.Field<DataGridView>(form, "dgv_source").DataSource);
            });
            Assert.Equal(new[] { "", "旧版ERP" }, sources);
            // With a source chosen, the message does not come from the missing-source check.
            Assert.NotEqual("请选择数据源", Assert.Single(ui.Messages));
        }
    }
}
