/*
 * A test form for two ways of suggesting product names from a remote service as the user types: a
 * ComboBox rebound to a DataTable view, and a TextBoxExt whose ChoiceArray is filled with names.
 * Both handlers build a version-3 request packet with fixed rentid and chainid parameters and call
 * the service synchronously on the UI thread. They update their control only when the response
 * State is positive. The constructor also creates a StiReport and opens its designer.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using XFrame.Win.Forms;
using System.Data;
using Xparts.QPYun.Contract.Data;
using BarCode.Util;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using XFrame.Util;
namespace BarCode
{
    public partial class frmTest : BaseForm
    {
        public frmTest()
        {
            InitializeComponent();

            Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();

            // Design() is called while the form is still being constructed, before it is shown.
            report.Design();
            
            
        }

        private void comboBox1_TextUpdate(object sender, EventArgs e)
        {
       
            QPYunERPServerCaller caller = new QPYunERPServerCaller(5022, AppUtil.BarCodeSoaUrl);
            RequestPacket request = new RequestPacket("GetOnlineStoretProductTable");
            request.Version = 3;
            request.SetParameter("rentid", 5022);
            request.SetParameter("chainid", 621);
            request.SetParameter("keyword", comboBox1.Text.Trim());
            var response = caller.Entrance(request);

            if (response.State > 0)
            {
                DataTable dt = response.GetResultItemValue("table") as DataTable;

                // Rebinding the data source resets the typed text and caret, so both are saved
                // first and restored after the list drops down; SelectedIndex -1 stops the first
                // row from replacing the text.
                string typedText = comboBox1.Text;
                int caret = comboBox1.SelectionStart;
                comboBox1.DataSource = null;
                comboBox1.Items.Clear();
                comboBox1.DataSource = dt.DefaultView;
                comboBox1.DisplayMember = "name";
                comboBox1.ValueMember = "name";

                comboBox1.DroppedDown = true;
                comboBox1.SelectedIndex = -1;
                comboBox1.Text = typedText;
                // The caret is clamped to the text length, so it never points past the end of the
                // restored text.
                comboBox1.SelectionStart = Math.Min(caret, typedText.Length);
                comboBox1.SelectionLength = 0;
            }

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxExt1_TextChanged(object sender, EventArgs e)
        {
            ArrayList list = new ArrayList();
            // Blank text returns without sending a request, leaving the previous suggestions in
            // place.
            if (string.IsNullOrEmpty(textBoxExt1.Text.Trim()))
            {
                return;
            }
            string soaUrl = "http://localhost:10002/Hosting/SOADataGeter.svc";
           
            QPYunERPServerCaller caller = new QPYunERPServerCaller(5022, soaUrl);
            RequestPacket request = new RequestPacket("");
            // Only the first page of 20 matches is requested; this handler does not page.
            request.Pager = new Pager() { PageIndex = 1, PageSize = 20 };
            request.Version = 3;
            request.SetParameter("rentid", 5022);
            request.SetParameter("chainid", 621);
            request.Action = "ProductsAction.SearchProductsForPrint";
            request.SetParameter("filed", "name");
            request.SetParameter("keyword", textBoxExt1.Text.Trim());
            var response = caller.Entrance(request);

            if (response.State > 0)
            {
                DataTable dt = response.GetResultItemValue("table") as DataTable;

                foreach (DataRow dr in dt.Rows)
                {
                    // Rows whose name is empty after _c.IfNull are skipped, so only non-empty
                    // names reach ChoiceArray.
                    if (!string.IsNullOrEmpty(_c.IfNull(dr["name"])))
                        list.Add(_c.IfNull(dr["name"]));
                }
                textBoxExt1.ChoiceArray = list;
             }
        }


    }
}
