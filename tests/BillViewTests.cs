using System.Linq;
using System.Windows.Forms;
using Stimulsoft.Report.Viewer;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// PrintBillView, the six-argument start: a bill shown through its server template.
    /// </summary>
    public class BillViewTests
    {
        [Fact]
        public void ShowsTheBillsHeaderAndLinesThroughItsTemplate()
        {
            // The C# literal doubles the backslash so PostgreSQL receives E'…\n…' and stores real
            // newlines.
            object rdlcId = Session.Scalar("INSERT INTO rdlc_styles (rentid, chainid, flagid, reportname, reports) VALUES (1, 101, 'SS', '销售单',"
                + " convert_to(E'title=销售单\\nshow=docno,custname,prodname,qty\\n', 'UTF8')) RETURNING id");
            // the second view loads the report compiled by the first from the cache
            for (int i = 0; i < 2; i++)
            {
                string shown = null;
                Ui.Run(() =>
                {
                    // Positional start in the order token, bill type, bill id, template id, "0",
                    // chain 101.
                    Form view = Program.CreateMainForm(new[] { Session.Token, "SS", "1", rdlcId.ToString(), "0", "101" });
                    view.Show();
                    StiViewerControl viewer = Ui.Field<StiViewerControl>(view, "stiViewerControl1");
                    shown = viewer.Controls.OfType<TextBox>().First().Text;
                });
                Assert.Contains("SS20240012", shown);
                Assert.Contains("城东汽修厂", shown);
                Assert.Contains("刹车片", shown);
            }
        }

        [Fact]
        public void AnUnknownBillOrABadTokenGivesItsMessage()
        {
            Ui ui = Ui.Run(() =>
            {
                // The first start names an unknown bill and the second an unknown token. Each form
                // disposes itself after its message.
                foreach (string[] args in new[] { new[] { Session.Token, "SS", "999", "1", "0", "101" }, new[] { "no-such-token", "SS", "1", "1", "0", "101" } })
                {
                    Form view = Program.CreateMainForm(args);
                    Ui.Show(view);
                    Assert.True(view.IsDisposed);
                }
            });
            Assert.Equal(2, ui.Messages.Count);
            // Only the bad token gives the sign-in failure message.
            Assert.NotEqual("登录失败，请重试？", ui.Messages[0]);
            Assert.Equal("登录失败，请重试？", ui.Messages[1]);
        }
    }
}
