/*
 * A bill is previewed or printed through a Stimulsoft report. The constructor reads the form
 * arguments into fields and decrypts them when isencrypt is "1". Load replaces the viewer's stock
 * print button with a local print button and a remote print button, then calls BillPrint.
 * BillPrint fetches template bytes and data from BLLPrint along one of three paths, registers the
 * data, loads the template and renders it. It then either prints straight away and closes, or
 * shows the viewer and opens the print dialog. PrintCountAdd records the print on the server when
 * the arguments ask for confirmation.
 */
namespace Client.BELROBEX.Forms
{
    using BarCode;
    using Xparts.VCS_SAAS.Common;
    using Client.BELROBEX.BLL;
    using Client.BELROBEX.Common;
    using Client.BELROBEX.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using XFrame.Util;
    using Xparts.QPYun.Contract.Data;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Design;
    using Stimulsoft.Report.Viewer;
    using Stimulsoft.Controls.Win.DotNetBar;

    public class PrintBill : BaseForm
    {
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.IContainer components = null;
        private StiViewerControl stiViewerControl1;
        /// <summary>
        /// The report BillPrint builds and the toolbar print button prints. It is separate from
        /// _report, which backs Report.
        /// </summary>
        private StiReport report;
        private string billtype;
        private string billid;
        private string rdlcid;
        private string moduleid;
        private string action;
        private string _isEncrypted;
        private string _parameterId;
        private string _isview;
        /// <summary>
        /// Number of copies, read from the "num" argument and applied only on the direct-print
        /// path.
        /// </summary>
        private int number;
        private int _isRdlcPrint;
        private string _nuber;
        /// <summary>
        /// Stays false unless a caller sets ShowPrintDialog before the form loads. While false,
        /// BillPrint prints without a dialog and closes the form.
        /// </summary>
        private bool m_showPrintDialog;
        private System.Collections.Generic.Dictionary<string, string> _dictionaryArgs;
        /// <summary>
        /// Backs Report, which Showreport, Printreport and backgroundWorker1_DoWork read. BillPrint
        /// works on report instead and never sets this field.
        /// </summary>
        private StiReport _report;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintBill));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.stiViewerControl1 = new Stimulsoft.Report.Viewer.StiViewerControl();
            this.SuspendLayout();
            // 
            // stiViewerControl1
            // 
            this.stiViewerControl1.AllowDrop = true;
            this.stiViewerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));


            this.stiViewerControl1.Location = new System.Drawing.Point(1, 0);
            this.stiViewerControl1.Name = "stiViewerControl1";


            this.stiViewerControl1.Report = null;
            this.stiViewerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.stiViewerControl1.ShowBookmarksPanel = false;
            this.stiViewerControl1.ShowCloseButton = false;
            this.stiViewerControl1.ShowComboBoxZoom = false;
            this.stiViewerControl1.ShowContextMenu = false;
            this.stiViewerControl1.ShowDotMatrixModeButton = false;
            this.stiViewerControl1.ShowEditor = false;
            this.stiViewerControl1.ShowFind = false;
            this.stiViewerControl1.ShowFirstPage = false;
            this.stiViewerControl1.ShowFullScreen = false;
            this.stiViewerControl1.ShowHorScrollBar = false;
            this.stiViewerControl1.ShowLastPage = false;
            this.stiViewerControl1.ShowNextPage = false;
            this.stiViewerControl1.ShowOpen = false;
            this.stiViewerControl1.ShowPageControl = false;
            this.stiViewerControl1.ShowPageDelete = false;
            this.stiViewerControl1.ShowPageDesign = false;
            this.stiViewerControl1.ShowPageNew = false;
            this.stiViewerControl1.ShowPageSize = false;
            this.stiViewerControl1.ShowPageViewMode = false;
            this.stiViewerControl1.ShowPreviousPage = false;
            this.stiViewerControl1.ShowSendEMail = false;
            this.stiViewerControl1.ShowSendEMailDocumentFile = false;
            this.stiViewerControl1.ShowSliderZoom = false;
            this.stiViewerControl1.ShowStatusBar = false;
            this.stiViewerControl1.ShowThumbsPanel = false;
            this.stiViewerControl1.ShowViewModeContinuous = false;
            this.stiViewerControl1.ShowViewModeMultiplePages = false;
            this.stiViewerControl1.ShowViewModeSinglePage = false;
            this.stiViewerControl1.ShowZoom = false;
            this.stiViewerControl1.ShowZoomMultiplePages = false;
            this.stiViewerControl1.ShowZoomOnePage = false;
            this.stiViewerControl1.ShowZoomPageWidth = false;
            this.stiViewerControl1.ShowZoomTwoPages = false;
            this.stiViewerControl1.Size = new System.Drawing.Size(590, 372);
            this.stiViewerControl1.TabIndex = 0;
            this.stiViewerControl1.ThumbsPanelEnabled = false;
            // 
            // PrintBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.stiViewerControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PrintBill";
            this.Text = "打印预览";
            this.Load += new System.EventHandler(this.PrintBill_Load);
            this.Shown += new System.EventHandler(this.PrintBill_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PrintBill_KeyPress);
            this.ResumeLayout(false);

        }

        private string BillType
        {
            get
            {
                return this.billtype;
            }
            set
            {
                this.billtype = value;
            }
        }

        private string BillId
        {
            get
            {
                return this.billid;
            }
            set
            {
                this.billid = value;
            }
        }

        private string RdlcId
        {
            get
            {
                return this.rdlcid;
            }
            set
            {
                this.rdlcid = value;
            }
        }

        private string ModuleId
        {
            get
            {
                return this.moduleid;
            }
            set
            {
                this.moduleid = value;
            }
        }

        private string Action
        {
            get
            {
                return this.action;
            }
            set
            {
                this.action = value;
            }
        }

        private string ParamsIsEncrypted
        {
            get
            {
                return this._isEncrypted;
            }
            set
            {
                this._isEncrypted = value;
            }
        }

        /// <summary>
        /// Holds the decrypted value when isencrypt is 1, otherwise the raw "parameterid" argument.
        /// </summary>
        public string ParameterId
        {
            get
            {
                return _parameterId;
            }
            set
            {
                _parameterId = value;
            }
        }

        /// <summary>
        /// Raw "isview" argument. BillPrint and PrintCountAdd read it as a number through _c.ToInt.
        /// </summary>
        public string IsView
        {
            get
            {
                return _isview;
            }
            set
            {
                _isview = value;
            }
        }

        public int PrintNumber
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
            }
        }

        public int IsRdlcPrint
        {
            get
            {
                return this._isRdlcPrint;
            }
            set
            {
                this._isRdlcPrint = value;
            }
        }

        public string nuber
        {
            get
            {
                return this._nuber;
            }
            set
            {
                this._nuber = value;
            }
        }

        public bool ShowPrintDialog
        {
            get { return this.m_showPrintDialog; }
            set { this.m_showPrintDialog = value; }
        }

        public Dictionary<string, string> DictionaryArgs
        {
            get
            {
                return this._dictionaryArgs;
            }
            set
            {
                this._dictionaryArgs = value;
            }
        }


        public PrintBill(FrmArgs currentArgs)
            : base(currentArgs)
        {
            this.InitializeComponent();
            this.WindowState = FormWindowState.Maximized;
            this.DictionaryArgs = this.CurrentFrmArgs.KeyValues;
            // Mode 2 (web preview) takes the bill type from "billtype" and uses "-1" as a
            // placeholder BillId. The real bill id is then read from "id" by the remote print
            // handler and by PrintCountAdd. Every other mode reads "flagid" and "orderid".
            IsRdlcPrint = _c.ToInt(GetDictionaryValue(DictionaryArgs, "IsRDLCPrint"));
            if (IsRdlcPrint == 2)
            {
                BillType = _c.IfNull(GetDictionaryValue(DictionaryArgs, "billtype"));
                BillId = "-1";
            }
            else
            {
                BillType = _c.IfNull(GetDictionaryValue(DictionaryArgs, "flagid"));
                BillId = _c.IfNull(GetDictionaryValue(DictionaryArgs, "orderid"));
            }
            this.PrintNumber = _c.ToInt(GetDictionaryValue(DictionaryArgs, "num"));
            this.ModuleId = _c.IfNull(GetDictionaryValue(DictionaryArgs, "moduleid"));
            this.Action = _c.IfNull(GetDictionaryValue(DictionaryArgs, "action"));
            this.RdlcId = _c.IfNull(GetDictionaryValue(DictionaryArgs, "rdlcid"));
            // When isencrypt is missing it defaults to "0", so parameters are treated as plain
            // text.
            this.ParamsIsEncrypted = _c.IfNull(DictionaryArgs.ContainsKey("isencrypt") ? DictionaryArgs["isencrypt"] : "0");
            if (DictionaryArgs.ContainsKey("parameterid"))
            {
                if (_c.ToInt(ParamsIsEncrypted) == 1)
                {
                    this.ParameterId = new Security().DecryptQueryString(GetDictionaryValue(DictionaryArgs, "parameterid"));
                }
                else
                {
                    this.ParameterId = _c.IfNull(GetDictionaryValue(DictionaryArgs, "parameterid"));
                }
            }
            if (DictionaryArgs.ContainsKey("isview"))
            {
                this.IsView = GetDictionaryValue(DictionaryArgs, "isview");
            }
            // The bill type and id are decrypted only after they have been read. In mode 2 the
            // "-1" placeholder also goes through DecryptQueryString.
            if ("1".Equals(this.ParamsIsEncrypted))
            {
                Security s = new Security();
                this.BillType = s.DecryptQueryString(this.BillType);
                this.BillId = s.DecryptQueryString(this.BillId);
            }
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        protected StiReport Report
        {
            get { return this._report; }
            set { this._report = value; }
        }

        /// <summary>
        /// Uses reflection to copy each public property of source to a writable property of the
        /// same name on target. Names missing on target and read-only targets are skipped. Events
        /// are not properties, so Click handlers are not copied, and reference-type values are
        /// shared rather than cloned.
        /// </summary>
        public void CopyProperties(Object source, Object target)
        {
            Type sType = source.GetType();
            Type tType = target.GetType();

            foreach (PropertyInfo p in sType.GetProperties())
            {
                PropertyInfo p1 = tType.GetProperty(p.Name);
                if (p1 != null && p1.CanWrite)
                {
                    var value = p.GetValue(source, null);
                    p1.SetValue(target, value, null);
                }
            }
        }

        private void PrintBill_Load(object sender, EventArgs e)
        {
            bool flag = false;
            ButtonItem item = new ButtonItem();
            // Finds the stock print button by name, ignoring case, and copies its look into a new
            // ButtonItem that has none of the stock click handling.
            foreach (BaseItem baseItem in this.stiViewerControl1.ToolBar.Items)
            {
                if (baseItem.Name.Equals("tbPrint", StringComparison.OrdinalIgnoreCase))
                {
                    var baseItemNew = this.stiViewerControl1.ToolBar.Items[baseItem.Name] as ButtonItem;
                    this.CopyProperties(baseItemNew, item);
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                // If no tbPrint button exists, the toolbar stays as it is and only BillPrint runs.
                this.stiViewerControl1.ToolBar.Items.Remove("tbPrint");
                item.Enabled = true;
                var itemCopy = item.Copy() as ButtonItem;
                itemCopy.Text = "RemotePrint";
                itemCopy.Name = "tbRemotePrint";
                itemCopy.Tooltip = "远程打印";
                itemCopy.Image = Client.BELROBEX.Properties.Resources.pr8881;
                itemCopy.Enabled = true;
                // Remote print: FrmMacs supplies the target MAC and copy count, and
                // BLLPrint.RemotePrintBill receives them together with the bill identity and login
                // token. Its message is shown whether or not the call succeeded.
                itemCopy.Click += (s, a) =>
                {
                    FrmMacs frm = new FrmMacs(Common.TenantContext.FromFrmArgs(this.CurrentFrmArgs));
                    var ret = frm.ShowDialog();
                    if (ret == System.Windows.Forms.DialogResult.OK)
                    {
                        string mac = frm.MAC;
                        int pnum = frm.Pnum;
                        frm.Close();
                        Dictionary<string, string> paramter = new Dictionary<string, string>();
                        paramter["num"] = pnum.ToString();
                        paramter["rdlcid"] = this.GetDictionaryValue(DictionaryArgs, "rdlcid");
                        paramter["mac"] = mac;
                        paramter["xid"] = "1";
                        paramter["loginToken"] = AppUtil.Token;
                        if (IsRdlcPrint == 2)
                        {
                            // In mode 2, BillId is the "-1" placeholder, so the real id comes from
                            // the "id" argument.
                            paramter["billId"] = this.GetDictionaryValue(DictionaryArgs, "id");
                        }
                        else
                        {
                            paramter["billId"] = this.BillId;
                        }
                        paramter["billType"] = this.BillType;
                        paramter["isView"] = this.IsView;
                        paramter["flagId"] = this.GetDictionaryValue(DictionaryArgs, "flagid");
                        paramter["appcode"] = "client";
                        ResponsePacket packet = new BLLPrint().RemotePrintBill(paramter, Common.TenantContext.FromFrmArgs(this.CurrentFrmArgs));
                        MessageBox.Show(packet.Message);
                    }
                };
                this.stiViewerControl1.ToolBar.Items.Insert(0, itemCopy);
                // The handler reads the report field when clicked. By then BillPrint, called at
                // the end of Load, has assigned the field. Only an OK result in the PrintDialog
                // prints the report and counts the print.
                item.Click += (s, a) =>
                {
                    var dialog = new PrintDialog();
                    var result = dialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The result of the PrintDialog decides whether printing goes ahead, and
                        // the settings chosen in that dialog are passed to report.Print.
                        report.Print(false, dialog.PrinterSettings);
                        this.PrintCountAdd();
                    }
                };
                // Both buttons go in at index 0. Inserting item last leaves it first on the
                // toolbar, with the remote print button second.
                this.stiViewerControl1.ToolBar.Items.Insert(0, item);
            }

            // Runs whether or not the toolbar was changed.
            BillPrint();
        }

        /// <summary>
        /// 释放报表
        /// </summary>
        /// <param name="report"></param>
        private void Dispose(StiReport report)
        {
            if (this.stiViewerControl1 != null && !this.stiViewerControl1.IsDisposed)
            {
                try
                {
                    this.stiViewerControl1.Dispose();
                }
                catch { }
            }
            if (report != null)
            {
                try
                {
                    report.Dispose();
                }
                catch { }
            }
        }

        public void BillPrint()
        {
            try
            {
                // A RdlcId that _c.ToInt turns into 0, such as an empty or missing "rdlcid",
                // identifies no template, so the form closes without building a report.
                if (_c.ToInt(this.RdlcId) == 0)
                {
                    MessageBox.Show("单据信息不完整,打印样式信息为空,打印失败！");
                    this.Close();
                    return;
                }
                this.report = new StiReport();

                // Keeps the report's existing referenced assemblies and adds two more names to
                // them.
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>(this.report.ReferencedAssemblies);
                list.AddRange(new string[] { "Zenberex.VCS_SAAS.BLL", "Zenberex.VCS_SAAS.Common" });
                this.report.ReferencedAssemblies = list.ToArray();
                DataTable dtReport_style = new DataTable();
                string _printername = string.Empty;

                // There are three paths: the BAIYUNHUI bill type, mode 2 web preview, and the
                // older lookup. Each one sets dtReport_style and loads template bytes from its
                // first row's "reports" column.
                if (this.BillType.Equals("BAIYUNHUI", StringComparison.OrdinalIgnoreCase))
                {
                    var printStylePacket = new BLLPrint().GetPrintStyle(this.RdlcId, TenantContext.FromFrmArgs(this.CurrentFrmArgs));
                    if (printStylePacket.State != 1)
                    {
                        MessageBox.Show(printStylePacket.Message);
                        this.Close();
                        return;
                    }
                    dtReport_style = printStylePacket.GetDataTableItemValue("report_style");
                    var dsReport = new DataSet();
                    // The BAIYUNHUI data arrives as XML in "XmlDatas" and is turned back into a
                    // DataTable. An unnamed table gets "baiyunhuiSource" so the report can refer
                    // to it.
                    if (DictionaryArgs.ContainsKey("XmlDatas"))
                    {
                        var xmlDatas = DictionaryArgs["XmlDatas"];
                        var dt = _c.XmlString2Object<DataTable>(xmlDatas);
                        if (string.IsNullOrEmpty(dt.TableName))
                        {
                            dt.TableName = "baiyunhuiSource";
                        }
                        dsReport.Tables.Add(dt);
                    }
                    // With no style row there is no template, so the method returns and leaves the
                    // form open with an empty viewer.
                    if (dtReport_style == null || dtReport_style.Rows.Count <= 0)
                    {
                        return;
                    }
                    if (dsReport.Tables.Count > 0)
                    {
                        this.report.RegData(dsReport);
                    }
                    //获取模板内容
                    byte[] bts = (byte[])dtReport_style.Rows[0]["reports"];

                    this.report.Load(bts);
                }
                else if (this.IsRdlcPrint == 2 && !this.BillType.Equals("BAIYUNHUI", StringComparison.OrdinalIgnoreCase)) //WEB预览打印
                {
                    var responsePacket = new BLLPrint().GetPrintInfoByNewMethods(DictionaryArgs, TenantContext.FromFrmArgs(this.CurrentFrmArgs));
                    if (responsePacket.State != 1)
                    {
                        MessageBox.Show(responsePacket.Message);
                        this.Close();
                        return;
                    }

                    dtReport_style = responsePacket.GetDataTableItemValue("report_style");
                    DataSet dsReport = responsePacket.GetResultItemValue("dsReport") as DataSet;
                    if (dtReport_style == null || dtReport_style.Rows.Count <= 0)
                    {
                        return;
                    }
                    // The first Style row gives data source names for header, body and child data.
                    // Each name that is present registers a copy of Table1, Table or Table2 under
                    // that name, and the original is then removed so the later RegData(dsReport)
                    // does not register it again. For example, headerdata "Head" registers Table1
                    // as "Head". Style itself is always removed.
                    if (dsReport.Tables.Contains("Style"))
                    {
                        if (dsReport.Tables["Style"].Rows.Count > 0)
                        {
                            var style = dsReport.Tables["Style"].Rows[0];
                            if (!string.IsNullOrEmpty(_c.IfNull(style["headerdata"])))
                            {
                                this.report.RegData(_c.IfNull(style["headerdata"]), dsReport.Tables["Table1"].Copy() as DataTable);
                                dsReport.Tables.Remove("Table1");
                            }
                            if (!string.IsNullOrEmpty(_c.IfNull(style["bodydata"])))
                            {
                                this.report.RegData(_c.IfNull(style["bodydata"]), dsReport.Tables["Table"].Copy() as DataTable);
                                dsReport.Tables.Remove("Table");
                            }
                            if (!string.IsNullOrEmpty(_c.IfNull(style["childname"])))
                            {
                                this.report.RegData(_c.IfNull(style["childname"]), dsReport.Tables["Table2"].Copy() as DataTable);
                                dsReport.Tables.Remove("Table2");
                            }
                        }
                        dsReport.Tables.Remove("Style");
                    }

                    if (responsePacket.GetResultItemValue("currentSystem") != null)
                    {
                        this.report.RegData("currentSystem", responsePacket.GetDataTableItemValue("currentSystem"));
                    }

                    if (dsReport.Tables.Count > 0)
                    {
                        this.report.RegData(dsReport);
                    }
                    //获取模板内容
                    byte[] bts = (byte[])dtReport_style.Rows[0]["reports"];

                    this.report.Load(bts);
                }
                else //以前的打印方式
                {
                    ResponsePacket responsePacket = new ResponsePacket();

                    // isview 3 or -1 looks up the print data by module, action and parameter. Any
                    // other value looks it up by bill type and bill id.
                    if (_c.ToInt(this._isview) == 3 || _c.ToInt(this._isview) == -1)
                    {
                        responsePacket = new BLLPrint().GetPrintInfoByNew(this.ModuleId, this.Action, this.IsView, this.ParameterId, this.RdlcId, TenantContext.FromFrmArgs(this.CurrentFrmArgs));
                    }
                    else
                    {
                        responsePacket = new BLLPrint().GetPrintInfo(this.BillType,
                                                                          this.BillId,
                                                                          this.RdlcId,
                                                                          string.Empty,
                                                                          TenantContext.FromFrmArgs(this.CurrentFrmArgs),
                                                                          this.IsView,
                                                                          this.ParameterId);
                    }
                    if (responsePacket.State != 1)
                    {
                        MessageBox.Show(responsePacket.Message);
                        this.Close();
                        return;
                    }
                    dtReport_style = responsePacket.GetResultItemValue("report_style") as DataTable;
                    byte[] _mdb = new byte[] { };
                    // _mdb stays empty when there is no style row or the "reports" value prints as
                    // an empty string. In that case the Load at the end of this branch is skipped.
                    if (dtReport_style != null && dtReport_style.Rows.Count > 0)
                    {
                        if (!dtReport_style.Rows[0]["reports"].ToString().Equals(""))
                        {
                            _mdb = (byte[])dtReport_style.Rows[0]["reports"];
                        }
                    }

                    // && binds tighter than ||, so this reads as (IsView 3 and no BillType) or
                    // BillType 235. A bill type of 235 therefore registers the whole dsReport
                    // whatever IsView is.
                    if (_c.ToInt(IsView) == 3 && _v.IsEmpty(this.BillType) || _c.ToInt(this.BillType) == 235)
                    {
                        DataSet ds = responsePacket.GetResultItemValue("dsReport") as DataSet;
                        this.report.RegData(ds);
                    }
                    else if (_c.ToInt(IsView) == 0 && string.IsNullOrEmpty(this.ParameterId))
                    {
                        report.RegData(_c.ToString(responsePacket.GetResultItemValue("main_name")), (responsePacket.GetResultItemValue("main_data") as DataTable));
                        report.RegData(_c.ToString(responsePacket.GetResultItemValue("body_name")), (responsePacket.GetResultItemValue("body_data") as DataTable));
                        if (!string.IsNullOrEmpty(responsePacket.GetStringItemValue("third_name")))
                        {
                            report.RegData(_c.ToString(responsePacket.GetResultItemValue("third_name")), (responsePacket.GetResultItemValue("third_data") as DataTable));
                        }
                        if (!string.IsNullOrEmpty(responsePacket.GetStringItemValue("dataset_v_SerPreview")))
                        {
                            var dataSet = responsePacket.GetResultItemValue("dataset_v_SerPreview") as DataSet;
                            this.report.RegData("dataset_v_SerPreview", dataSet);
                        }
                    }
                    else
                    {
                        // Falls back to "dsReport" when "ds" is absent. With three tables, they
                        // register as Datatable_Report, Datatable_Report1 and Datatable_Report2.
                        DataSet ds = responsePacket.GetResultItemValue("ds") as DataSet;
                        if (ds == null)
                        {
                            ds = responsePacket.GetResultItemValue("dsReport") as DataSet;
                        }
                        if (DataTableUtils.HasTables(ds))
                        {
                            report.RegData("Datatable_Report", ds.Tables[0]);
                            for (int i = 1; i < ds.Tables.Count; i++)
                            {
                                report.RegData("Datatable_Report" + i, ds.Tables[i]);
                            }
                        }
                    }

                    if (responsePacket.GetResultItemValue("currentSystem") != null)
                    {
                        this.report.RegData("currentSystem", responsePacket.GetDataTableItemValue("currentSystem"));
                    }
                    if (_mdb.Length > 0)
                    {
                        this.report.Load(_mdb);
                    }
                }
                if (this.report == null)
                {
                    return;
                }

                this.report.Render(this.ShowPrintDialog);
                // A non-empty "printername" in the style row picks the printer on the compiled
                // report. The assignment inside the condition also keeps the name in _printername.
                if (dtReport_style != null && dtReport_style.Columns.Contains("printername") && dtReport_style.Rows.Count > 0)
                {
                    if (_v.IsNotEmpty(_printername = _c.IfNull(dtReport_style.Rows[0]["printername"])))
                    {
                        this.report.CompiledReport.PrinterSettings.PrinterName = _printername;
                    }
                }
                // "0" until a print happens. The direct-print path and a successful PrintCountAdd
                // set it to "1".
                this.DictionaryArgs["isPintNumber"] = "0";
                //不弹出打印机设置对话框暨直接打印
                if (false == ShowPrintDialog)
                {
                    DictionaryArgs["isPintNumber"] = "1";
                    this.report.PrinterSettings.Copies = PrintNumber;
                    this.report.Print(false);
                    this.PrintCountAdd();
                    this.Dispose(report);
                    this.Close();
                    return;
                }
                this.stiViewerControl1.Report = this.report;
                this.stiViewerControl1.FirstPage();
                // Joining the current thread with a timeout works as a 3-second wait. After it, a
                // window titled "打印" is brought forward if FindWindow returns a handle above zero,
                // so the print dialog opened next is not hidden.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    System.Threading.Thread.CurrentThread.Join(3000);
                    IntPtr ip = FrmHelper.FindWindow(null, "打印");
                    if (ip.ToInt32() > 0)
                    {
                        FrmHelper.ActiveWin(ip);
                    }
                });



                this.stiViewerControl1.Report.Print();

                // The dialog result is read from the compiled report when one exists, otherwise
                // from the template report. Any result other than OK leaves the form open on the
                // preview with its toolbar buttons.
                if ((this.report.CompiledReport ?? this.report).PrinterSettings.PrintDialogResult == DialogResult.OK)
                {
                    this.PrintCountAdd();
                    this.Dispose(report);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Logs the error, closes the form, and passes the exception on to the caller.
                Loger.WriteServerLog(ex.Message, "PrintBill.PrintBill_Load", ex);
                this.Close();
                throw ex;
            }
        }

        /// <summary>
        /// 更新单据打印次数
        /// </summary>
        private void PrintCountAdd()
        {
            // Counts the print only when the "confirm" argument is 1. DictionaryArgs must then
            // also contain "userid", because the indexer is used to read it.
            if (_c.ToInt(DictionaryUtil.Get<string>(this.DictionaryArgs, "confirm")) == 1)
            {
                // The bill as the remote print takes it in both modes: BillId is only a placeholder in mode 2.
                string id = IsRdlcPrint == 2 ? this.GetDictionaryValue(DictionaryArgs, "id") : this.BillId;
                var packet = new BLLPrint().UpdatePrintQty(this.BillType, _c.ToInt(id), _c.ToInt(this.DictionaryArgs["userid"]), _c.ToInt(this.IsView), TenantContext.FromFrmArgs(this.CurrentFrmArgs));
                if (packet.State == 1)
                {
                    this.DictionaryArgs["isPintNumber"] = "1";
                }
            }
        }

        /// <summary>
        /// Renders Report and shows its first page in the viewer. It does nothing when Report is
        /// null.
        /// </summary>
        protected void Showreport()
        {
            if (null != this.Report)
            {
                try
                {
                    this.Report.Render(true);
                    this.stiViewerControl1.Report = Report;
                    this.stiViewerControl1.FirstPage();
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
        }

        /// <summary>
        /// Prints Report with its own print handling. It does nothing when Report is null.
        /// </summary>
        protected void Printreport()
        {
            if (null != this.Report)
            {
                try
                {
                    this.Report.Print();

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

        }

        /// <summary>
        /// DoWork runs off the UI thread, so Showreport is marshalled through Invoke onto the
        /// viewer's thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (null != this.Report)
            {
                this.stiViewerControl1.Invoke(new MethodInvoker(Showreport));
            }
        }

        private void PrintBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape, which disposes the form at once.
            if (e.KeyChar == (char)27)
            {
                this.Dispose();
            }
        }

        /// <summary>
        /// A missing key yields an empty string instead of an exception. dic itself must not be
        /// null.
        /// </summary>
        public string GetDictionaryValue(Dictionary<string, string> dic, string key)
        {
            if (!dic.ContainsKey(key))
                return string.Empty;
            else
                return dic[key];
        }

        /// <summary>
        /// Uses the report field that BillPrint set during Load. The form closes here if the print
        /// dialog was already accepted, checked on the compiled report first and on the template
        /// report otherwise, just as BillPrint does.
        /// </summary>
        private void PrintBill_Shown(object sender, EventArgs e)
        {
            if (report.CompiledReport != null)
            {
                if (report.CompiledReport.PrinterSettings.PrintDialogResult == DialogResult.OK)
                {
                    this.Close();
                }
            }
            else
            {
                if (report.PrinterSettings.PrintDialogResult == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
