using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BarCode.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.Design;
using Xparts.QPYun.Contract.Data;
using XFrame.Util;

namespace BarCode
{
    /// <summary>
    /// 条码样式设计：载入样式模板，编辑后保存到服务器
    /// </summary>
    public class StyleCodeEdit : Form
    {
        private readonly int _id;
        private readonly string _billType;
        private readonly StyleInfo _info;
        private readonly TextBox txtName;
        private readonly StiDesignerControl designer;

        public event SavedHandle SaveComplated;

        /// <summary>
        /// Opens without a style card. An id of 0 starts a blank template, and a positive id loads
        /// name and template from the server.
        /// </summary>
        public StyleCodeEdit(int id, string billType, DataTable data)
            : this(id, billType, data, null)
        {
        }

        /// <summary>
        /// Opens from a style card. The id, bill type and data come from the card, and the card is
        /// updated on save.
        /// </summary>
        public StyleCodeEdit(StyleInfo info)
            : this(info.ID, info.BT, info.DataSource, info)
        {
        }

        private StyleCodeEdit(int id, string billType, DataTable data, StyleInfo info)
        {
            _id = id;
            _billType = billType;
            _info = info;
            this.Text = "样式设计";
            this.Size = new System.Drawing.Size(900, 640);
            this.StartPosition = FormStartPosition.CenterParent;

            StiReport report = new StiReport();
            if (data != null)
            {
                // 明细数据按打印表登记（含二维码列）；单据列表没有打印张数，原样登记
                report.RegData(data.Columns.Contains("打印张数") ? AppUtil.GenBarCodePrintTable(data) : data);
            }
            txtName = new TextBox() { Name = "txtName", Dock = DockStyle.Top };
            // 样式卡片已带模板时不再向服务器取
            if (id > 0 && (info == null || info.ReportContent == null || info.ReportContent.Length == 0))
            {
                // Only the first row is read. With no rows, the report stays empty and the name
                // box stays blank.
                DataTable dt = new BLLBarCode().BarCodeStyleInfo(id);
                if (dt != null && dt.Rows.Count > 0)
                {
                    txtName.Text = _c.IfNull(dt.Rows[0]["REPORTNAME"]);
                    // A null REPORTS value loads an empty byte array instead.
                    report.Load(dt.Rows[0]["REPORTS"] as byte[] ?? new byte[0]);
                }
            }
            // This runs after the server load, so the card's name always replaces the name read
            // from the server.
            if (info != null)
            {
                // 样式卡片：名称、模板以卡片为准；新样式按卡片的栏数和尺寸起稿
                txtName.Text = info.Name;
                if (info.ReportContent != null && info.ReportContent.Length > 0)
                {
                    report.Load(info.ReportContent);
                }
                else
                {
                    // Only page 0 is shaped. A new card from FrmStyles starts at 1 column, 60 by
                    // 40.
                    report.Pages[0].Columns = info.Columns;
                    report.Pages[0].ColumnGaps = info.ColumnSpace;
                    report.Pages[0].PageWidth = info.Width;
                    report.Pages[0].PageHeight = info.Height;
                }
            }
            // From here the designer holds the report. btnSave_Click reads pages back from
            // designer.Report.
            designer = new StiDesignerControl() { Name = "designer", Dock = DockStyle.Fill, Report = report };

            Button btnSave = new Button() { Name = "btnSave", Text = "保存", Dock = DockStyle.Bottom };
            btnSave.Click += new EventHandler(btnSave_Click);
            // The designer is added first, so it is docked last and fills whatever txtName and
            // btnSave leave.
            this.Controls.Add(designer);
            this.Controls.Add(txtName);
            this.Controls.Add(btnSave);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("请输入样式名称！");
                return;
            }
            // A card's own object is updated in place and sent. Without a card, a new enabled
            // style is built from the typed name.
            StyleInfo info = _info ?? new StyleInfo() { Name = name, TypeFlag = _billType, Enabled = 1 };
            // 栏数、栏距和纸张大小以模板为准
            info.Columns = designer.Report.Pages[0].Columns;
            info.ColumnSpace = designer.Report.Pages[0].ColumnGaps;
            info.Width = designer.Report.Pages[0].PageWidth;
            info.Height = designer.Report.Pages[0].PageHeight;
            // The template is sent as UTF-8 text, not as raw bytes.
            string content = Encoding.UTF8.GetString(designer.Report.SaveToByteArray());
            ResponsePacket response = new BLLBarCode().BarCodeStyleSync(_id, name, name, content, AppUtil.CheckTypeno(_billType), 0, _billType, info);
            // The server message is shown on success and on failure alike.
            MessageBox.Show(response.Message);
            if (response.State != 1)
            {
                return;
            }
            // Subscribers get only the first returned row. The dialog still closes with OK when no
            // table comes back.
            DataTable saved = response.GetResultItemValue("table") as DataTable;
            if (SaveComplated != null && saved != null && saved.Rows.Count > 0)
            {
                SaveComplated(saved.Rows[0]);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
