using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Client.BELROBEX;
using Client.BELROBEX.Forms;
using Stimulsoft.Controls.Win.DotNetBar;
using Stimulsoft.Report;
using Stimulsoft.Report.Viewer;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// Bill printing (Client.BELROBEX): the key=value start of PrintBill, remote print, labels from XML data, 网络监测.
    /// </summary>
    public class BillTests
    {
        /// <summary>Starts PrintBill from the command line; returns the form and the text its viewer showed.</summary>
        private static Form StartBill(out Func<string> viewerText, params string[] args)
        {
            // The sign-in and tenant keys go after the caller's arguments, so each test passes
            // only the bill-specific key=value pairs.
            Form form = Program.CreateMainForm(args.Concat(new[] { "token=" + Session.Token, "rentid=1", "chainid=101", "userid=1" }).ToArray());
            string text = "";
            if (form != null)
            {
                // The viewer's first TextBox holds the page text. The handler ignores an empty
                // value, so a later clear (as when the form is disposed) keeps what was shown.
                TextBox pages = Ui.Field<StiViewerControl>(form, "stiViewerControl1").Controls.OfType<TextBox>().First();
                pages.TextChanged += (s, e) => text = pages.Text.Length > 0 ? pages.Text : text;
                Ui.Show(form);
            }
            // The text is read through a closure because it changes after this method returns.
            viewerText = () => text;
            return form;
        }

        /// <summary>Adds a bill template of rent 1 for SS (as StyleEdit saves one); returns its id.</summary>
        private static string BillTemplate()
        {
            // convert_to stores the key=value template (@p0) as UTF-8 bytes, the form a saved bill
            // template takes in rdlc_styles.
            return Session.Scalar("INSERT INTO rdlc_styles (rentid, chainid, flagid, reportname, reports) VALUES (1, 101, 'SS', '销售单打印',"
                + " convert_to(@p0, 'UTF8')) RETURNING id", "title=销售单\nshow=docno,billdate,custname,prodcode,prodname,qty,price,amount\n").ToString();
        }

        /// <summary>Adds (or replaces) a label template of rent 1 (as a template upload does); returns its id.</summary>
        internal static int LabelTemplate()
        {
            // ON CONFLICT on (rentid, groupkey, stylename) lets repeated runs update the one label
            // template instead of failing on the unique key.
            return Convert.ToInt32(Session.Scalar("INSERT INTO rent_print_styles (rentid, chainid, userid, groupkey, groupname, stylename, stylecontent)"
                + " VALUES (1, 101, 1, 'PA', '配件', '配件条码标签', convert_to(@p0, 'UTF8')) ON CONFLICT (rentid, groupkey, stylename)"
                + " DO UPDATE SET stylecontent = EXCLUDED.stylecontent RETURNING id", "title=配件条码标签\nshow=prodcode,prodname,汽配云统一二维码\n"));
        }

        private static long PrintQty(int billId)
        {
            return Convert.ToInt64(Session.Scalar("SELECT print_qty FROM bills WHERE id = @p0", billId));
        }

        [Fact]
        public void StartWithBillArgumentsShowsTheBillThroughItsTemplatePrintsItAndCountsThePrint()
        {
            // The count and the last print file are read first, so the asserts measure only this
            // run.
            long qty = PrintQty(1);
            string printFile = StiReport.LastPrintFile;
            Func<string> viewer = null;
            string rdlcId = BillTemplate();
            Ui.Run(() => StartBill(out viewer, "IsRDLCPrint=2", "billtype=SS", "id=1", "rdlcid=" + rdlcId, "confirm=1"));

            Assert.Contains("--- 销售单 | page 1/2 | main |", viewer());
            Assert.Contains("docno=SS20240012\tbilldate=2024-05-06\tcustname=城东汽修厂\tamount=1280.00", viewer());
            Assert.Contains("prodcode=B2002\tprodname=刹车片\tqty=2.00\tprice=600.00\tamount=1200.00", viewer());
            // A new print file must exist and must contain all the viewer showed, so the print
            // matches the preview.
            Assert.NotEqual(printFile, StiReport.LastPrintFile);
            Assert.Contains(viewer(), File.ReadAllText(StiReport.LastPrintFile));
            // Each print adds one to print_qty of bill 1. The flagid/orderid start below makes it
            // qty + 2.
            Assert.Equal(qty + 1, PrintQty(1));

            // the older mode names the bill by flagid and orderid
            printFile = StiReport.LastPrintFile;
            // In this mode the form is disposed once the print is done.
            Ui.Run(() => Assert.True(StartBill(out viewer, "flagid=SS", "orderid=1", "rdlcid=" + rdlcId, "confirm=1").IsDisposed));
            Assert.NotEqual(printFile, StiReport.LastPrintFile);
            Assert.Equal(qty + 2, PrintQty(1));
        }

        [Fact]
        public void ACancelledPrintKeepsThePreviewWhosePrintAndRemotePrintWork()
        {
            string rdlcId = BillTemplate();
            long qty = PrintQty(1);
            string printFile = StiReport.LastPrintFile, shown = null, printed = null;
            bool cancelled = false;
            // The second lambda answers dialogs. The first print dialog is cancelled, and after
            // that only the FrmMacs host picker is filled. Returning false leaves a form
            // unanswered.
            Ui ui = Ui.Run(() =>
            {
                Func<string> viewer;
                Form bill = StartBill(out viewer, "IsRDLCPrint=2", "billtype=SS", "id=1", "rdlcid=" + rdlcId, "confirm=1");
                // After the cancel the preview stays open and no new print file is written.
                Assert.True(cancelled && bill.Visible);
                Assert.Equal(printFile, StiReport.LastPrintFile);
                shown = viewer();
                Bar bar = Ui.Field<StiViewerControl>(bill, "stiViewerControl1").ToolBar;
                bar.Controls.OfType<Button>().First(b => b.Text == "打印").PerformClick();
                printed = File.ReadAllText(StiReport.LastPrintFile);
                bar.Controls.OfType<Button>().First(b => b.Text == "RemotePrint").PerformClick();
            }, (form, run) =>
            {
                if (!cancelled)
                {
                    return cancelled = Ui.PressPrint(form, "Cancel");
                }
                if (!(form is FrmMacs))
                {
                    return false;
                }
                ComboBox hosts = Ui.Find<ComboBox>(form, "cboMac");
                // The dialog is left unanswered until its host list has items.
                if (hosts.Items.Count == 0)
                {
                    return false;
                }
                hosts.SelectedValue = "00-16-3E-2A-7C-02";
                Ui.Find<NumericUpDown>(form, "nudNum").Value = 3;
                Button ok = Ui.Find<Button>(form, "btnOk");
                // OK is posted with BeginInvoke so it runs after this handler returns, inside the
                // dialog's own loop.
                form.BeginInvoke(new Action(() => ok.PerformClick()));
                return true;
            });
            Assert.Contains("docno=SS20240012\tbilldate=2024-05-06\tcustname=城东汽修厂\tamount=1280.00", shown);
            Assert.Contains(shown, printed);
            // Only the toolbar print counts. The cancelled print and the remote print leave
            // print_qty alone.
            Assert.Equal(qty + 1, PrintQty(1));
            Assert.Equal(new[] { "已发送到打印主机：前台打印主机" }, ui.Messages);
            // The remote print row joins host, copies (3 from nudNum), template id, bill id and
            // bill type with '|'.
            Assert.Equal("00-16-3E-2A-7C-02|3|" + rdlcId + "|1|SS", Session.Scalar(
                "SELECT mac || '|' || num || '|' || rdlcid || '|' || billid || '|' || billtype FROM bill_remote_prints ORDER BY id DESC LIMIT 1"));
        }

        [Fact]
        public void AMissingTemplateOrBillGivesItsMessage()
        {
            Func<string> viewer;
            string rdlcId = BillTemplate();
            Ui ui = Ui.Run(() =>
            {
                StartBill(out viewer, "IsRDLCPrint=2", "billtype=SS", "id=1");
                StartBill(out viewer, "IsRDLCPrint=2", "billtype=SS", "id=1", "rdlcid=99999");
                StartBill(out viewer, "flagid=SS", "orderid=99", "rdlcid=" + rdlcId);
            });
            // The messages follow the order of the three starts: no rdlcid, an unknown rdlcid, an
            // unknown orderid.
            Assert.Equal(new[] { "单据信息不完整,打印样式信息为空,打印失败！", "打印样式不存在！", "单据不存在！" }, ui.Messages);
        }

        [Fact]
        public void BillPrinterPrintsTheLabelsOfTheXmlRowsRepeatedByCopies()
        {
            BillPrinter.Print(new BillPrinterData { RentId = 1, ChainId = 101, UserId = 1, RdlcId = LabelTemplate(), ZenberexId = 48121, XmlDatas = LabelXml("A1001", 2, "B2002", 1) });

            // Only lines starting with prodcode= are labels. The print file holds other lines as
            // well.
            string[] labels = File.ReadAllLines(StiReport.LastPrintFile).Where(l => l.StartsWith("prodcode=")).ToArray();
            // A1001 carries 2 copies, so its label appears twice, and B2002 once. The link holds
            // the code, the prodid and ZenberexId 48121.
            Assert.Equal(new[]
            {
                "prodcode=A1001\tprodname=机油滤清器\t汽配云统一二维码=https://r.partshub.example?a=p&pcd=A1001&pid=11&x=48121",
                "prodcode=A1001\tprodname=机油滤清器\t汽配云统一二维码=https://r.partshub.example?a=p&pcd=A1001&pid=11&x=48121",
                "prodcode=B2002\tprodname=刹车片\t汽配云统一二维码=https://r.partshub.example?a=p&pcd=B2002&pid=12&x=48121"
            }, labels);
        }

        /// <summary>Label rows (prodid 11, 12 …) as the XML the print data carries.</summary>
        internal static string LabelXml(string code1, int copies1, string code2, int copies2)
        {
            DataTable table = new DataTable("labels");
            table.Columns.Add("prodid", typeof(int));
            table.Columns.Add("prodcode");
            table.Columns.Add("prodname");
            table.Columns.Add("打印张数", typeof(decimal));
            // Only the two codes the tests use get a product name. Any other code is used as its
            // own name.
            table.Rows.Add(11, code1, code1 == "A1001" ? "机油滤清器" : code1, copies1);
            table.Rows.Add(12, code2, code2 == "B2002" ? "刹车片" : code2, copies2);
            StringWriter xml = new StringWriter();
            // XmlSerializer writes a DataTable with its schema, so the column types survive the
            // round trip.
            new XmlSerializer(typeof(DataTable)).Serialize(xml, table);
            return xml.ToString();
        }

        [Fact]
        public void NetworkCheckFromTheMenuShowsItsPingLines()
        {
            Session.SignIn();
            string lines = "";
            Ui.Run(() =>
            {
                PrintMenu main = Session.Start();
                Form ping = main.OpenMenu(main.Menus.Single(m => m.Text == "网络监测"));
                TextBox text = Ui.Find<TextBox>(ping, "txtPing");
                // The ping lines arrive while the form runs. Messages are pumped every 50 ms for
                // up to 10 seconds, until two non-empty lines show.
                DateTime end = DateTime.Now.AddSeconds(10);
                while (text.Lines.Count(l => l.Length > 0) < 2 && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                lines = text.Text;
            });
            Assert.Matches("^01\\.来自 127\\.0\\.0\\.1 的回复：字节=\\d+ 时间=\\d+ TTL=\\d+\r?\n00\\.来自 127\\.0\\.0\\.1 的回复", lines);
        }
    }
}
