/*
 * Window that hosts a Stimulsoft designer for creating or editing a bill's print style. Callers
 * set the public properties before showing it. On Load, BillType and BillId are decrypted when
 * ParamsIsEncrypted is "1", then InitReport fetches print info, registers data sources and, for
 * edit, loads the saved layout. Saving sends the designer's report bytes through
 * PrintStyleOperation. A successful add stores the returned id in RdlcId and switches Action to
 * "edit", so later saves from the same window update that style.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using XFrame;
using Stimulsoft.Report;
using System.Data.SqlClient;
using Xparts.VCS_SAAS.Common;
using Client.BELROBEX.BLL;

namespace BarCode
{
    public class StyleEdit : Form
    {
        #region - 属性 & "字段-

        public string Action { get; set; } // 操作类型 add/edit
        public string Token { get; set; } // 请求数据时候的唯一编码

        public string BillType { get; set; } // 单据类型
        public string BillId { get; set; } // 单据编号

        public string ParameterId { get; set; } // 参数编号

        public string RdlcId { get; set; } // 报表ID
        /// <summary>
        /// 0 selects the main/body table registration in InitReport; any other value selects the
        /// DataSet path.
        /// </summary>
        public int IsView { get; set; } // 模版标识

        public string ParamsIsEncrypted { get; set; } // 是否加密
        private Stimulsoft.Report.Design.StiDesignerControl stiDesignerControl1;
        private Button btnSave;
        private Button btnClose;
        private Label label1;
        private TextBox textBox1; // 报表名称
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数

        public StyleEdit()
        {
            InitializeComponent();
        }

        #endregion

        #region 初始化

        /// <summary>
        /// Action must be set, because ToLower is called on it. Values other than add or edit, and
        /// responses with State of 0 or less, leave the designer empty.
        /// </summary>
        public void InitReport()
        {
            switch (Action.ToLower())
            {
                case "add":
                case "edit":
                    Xparts.QPYun.Contract.Data.ResponsePacket response = new BLLPrint().GetPrintInfo(this.BillType, this.BillId, this.RdlcId, "", IsView, this.ParameterId);
                    if (response.State > 0)
                    {
                        StiReport report = new StiReport();
                        this.stiDesignerControl1.SetZoom(1.5);
                        if (IsView == 0)
                        {
                            DataTable main_data = response.GetResultItemValue("main_data") as DataTable;
                            DataTable body_data = response.GetResultItemValue("body_data") as DataTable;
                            // The data source names come from the response, so the layout's
                            // bindings must match "main_name" and "body_name".
                            report.RegData(XFrame.Util._c.ToString(response.GetResultItemValue("main_name")), main_data);
                            report.RegData(XFrame.Util._c.ToString(response.GetResultItemValue("body_name")), body_data);
                        }
                        else
                        {
                            DataSet data = response.GetResultItemValue("ds") as DataSet;
                            // Tables are named by index; a three-table set registers
                            // "Datatable_Report", "Datatable_Report1" and "Datatable_Report2". The
                            // DataSet must hold at least one table.
                            report.RegData("Datatable_Report", data.Tables[0]);
                            for (int i = 1; i < data.Tables.Count; i++)
                            {
                                report.RegData("Datatable_Report" + i, data.Tables[i]);
                            }
                        }

                        if (Action.Equals("edit", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Only the first row of report_style is read: its name fills the name
                            // box and is locked, and its bytes become the layout.
                            DataTable styles = response.GetResultItemValue("report_style") as DataTable;
                            this.textBox1.Text = XFrame.Util._c.IfNull(styles.Rows[0]["reportname"]);
                            this.textBox1.Enabled = false;

                            report.Load((byte[])styles.Rows[0]["reports"]);
                        }

                        // The report is rendered before it is handed to the designer.
                        report.Render(false);
                        this.stiDesignerControl1.Report = report;
                    }
                    break;
            }
        }

        #endregion

        #region 界面设计代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleEdit));
            this.stiDesignerControl1 = new Stimulsoft.Report.Design.StiDesignerControl();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // stiDesignerControl1
            // 
            resources.ApplyResources(this.stiDesignerControl1, "stiDesignerControl1");
            this.stiDesignerControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.stiDesignerControl1.Name = "stiDesignerControl1";
            this.stiDesignerControl1.ShowToolbarBorders = false;
            this.stiDesignerControl1.ShowToolbarFormatting = false;
            this.stiDesignerControl1.ShowToolbarLayout = false;
            this.stiDesignerControl1.ShowToolbarStandard = false;
            this.stiDesignerControl1.ShowToolbarStatusBar = false;
            this.stiDesignerControl1.ShowToolbarStyle = false;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // StyleEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.stiDesignerControl1);
            this.Name = "StyleEdit";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StyleEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 事件

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A blank or whitespace-only name stops the save before any request is made.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBox1.Text.Trim()))
            {
                MessageBox.Show("请输入名称！");
                return;
            }
            this.Invoke(new System.Action(() =>
                    {
                        this.btnSave.Enabled = false;
                    }));
            byte[] dt = this.stiDesignerControl1.Report.SaveToByteArray();
            // The last two arguments are a fixed 0 and IsView as text.
            Xparts.QPYun.Contract.Data.ResponsePacket response = new BLLBarCode().PrintStyleOperation(this.Action, this.BillType, this.BillId, this.RdlcId, this.textBox1.Text, this.stiDesignerControl1.Report.ReportGuid, dt, 0, this.IsView.ToString());

            if (response.State > 0)
            {
                if (this.Action.Equals("add", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The "1:" prefix is removed from the result, so "1:42" becomes the new id
                    // "42".
                    string newReportId = XFrame.Util._c.IfNull(response.GetResultItemValue("result")).Replace("1:", "").Trim();
                    this.RdlcId = newReportId;
                    this.Action = "edit";
                }
            }
            // The button is re-enabled and the response message shown whether or not the save
            // succeeded.
            this.btnSave.Enabled = true;
            MessageBox.Show(response.Message);
        }

        /// <summary>
        /// Writes the bytes to ReportStyle\{BillType}-{RdlcId}.mrt under the startup folder;
        /// BillType "PA" and RdlcId "7" give "PA-7.mrt". The folder is created if needed, an
        /// existing file is overwritten, and the creation time is set to now. An empty array writes
        /// nothing.
        /// </summary>
        private void SaveDataFile(byte[] fileData)
        {
            if (fileData.Length > 0)
            {
                string fileName = string.Empty;
                string strFileName = String.Format("{0}-{1}.mrt", this.BillType.Trim(), this.RdlcId.Trim());
                string savePath = Application.StartupPath + "\\ReportStyle\\" + strFileName;

                if (!System.IO.Directory.Exists(Application.StartupPath + "\\ReportStyle\\"))
                {
                    System.IO.Directory.CreateDirectory(Application.StartupPath + "\\ReportStyle\\");
                }

                System.IO.MemoryStream fs1 = new System.IO.MemoryStream(fileData);
                System.IO.FileStream wfs = new System.IO.FileStream(savePath, System.IO.FileMode.Create);
                fs1.WriteTo(wfs);
                fs1.Close();
                wfs.Close();
                fs1 = null;
                wfs = null;

                System.IO.FileInfo fi = new System.IO.FileInfo(savePath);
                DateTime dt = DateTime.Now;
                fi.CreationTime = dt;
            }
        }

        /// <summary>
        /// Decryption runs only when ParamsIsEncrypted is exactly "1", and empty values are left
        /// alone. If decryption throws, the message is shown and InitReport still runs with
        /// whatever values were already replaced.
        /// </summary>
        private void StyleEdit_Load(object sender, EventArgs e)
        {
            if ("1".Equals(this.ParamsIsEncrypted))
            {
                try
                {
                    Security sec = new Security();
                    if (!string.IsNullOrEmpty(this.BillType))
                    {
                        this.BillType = sec.DecryptQueryString(this.BillType);
                    }
                    if (!string.IsNullOrEmpty(this.BillId))
                    {
                        this.BillId = sec.DecryptQueryString(this.BillId);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            this.InitReport();
        }

        #endregion
    }
}
