/*
 * Opens a maximized print window with an embedded Stimulsoft viewer, which previews or prints
 * barcode data from a stored report template. When the form is shown, it picks a path. A non-empty
 * ReportStyleId loads the template online through BLLPrint; otherwise ReportStyleFile is read as a
 * numeric style id and the template is loaded locally through BLLBarCode, with a compiled-assembly
 * cache. Both paths register the table built by AppUtil.GenBarCodePrintTable(DataSource) and
 * render the report. They then act on the chosen ReportAction and close the form if the print
 * dialog result is OK. Callers must set DataSource and one style property before showing the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Stimulsoft.Report;
using System.IO;
using Stimulsoft.Report.Dictionary;
using Client.BELROBEX.BLL;
using XFrame.Util;
using Xparts.QPYun.Contract.Data;
using Xparts.VCS_SAAS.Common;

namespace BarCode
{
    public class frmPrint : Form
    {
        /// <summary>
        /// Fills the form with nearly all toolbar and navigation items hidden, so the user sees a
        /// fixed view starting at the first page.
        /// </summary>
        private Stimulsoft.Report.Viewer.StiViewerControl stiViewerControl1;
        private DataTable _dataSource;
        private string _ReportStyleFile;
        private string _ReportStyleId;

        /// <summary>
        /// 打印数据源
        /// </summary>
        public DataTable DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// 打印样式文件名
        /// </summary>
        public string ReportStyleFile
        {
            get { return _ReportStyleFile; }
            set { _ReportStyleFile = value; }
        }

        /// <summary>
        /// 打印样式ID
        /// </summary>
        public string ReportStyleId
        {
            get { return _ReportStyleId; }
            set { _ReportStyleId = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public frmPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 本地打印模板渲染
        /// </summary>
        private void RenderReport(ReportAction reportAction)
        {
            // The file name is really a numeric style id. When ToInt yields zero or less, the
            // method returns without closing the form or showing anything.
            if (XFrame.Util.Utils.ToInt(this.ReportStyleFile) <= 0)
                return;
            var barBLL = new BLLBarCode();
            var dataRows = barBLL.BarCodeStyleInfo(XFrame.Util.Utils.ToInt(this.ReportStyleFile));
            if (dataRows == null || dataRows.Rows.Count == 0)
            {
                // A missing style is reported to the user, and the form then closes instead of
                // showing an empty viewer.
                MessageBox.Show("打印样式不存在");
                this.Close();
                return;
            }

            // The template stays an empty array unless the REPORTS column holds content, and Load
            // is still called with whatever remains.
            byte[] reportsByte = new byte[0];
            if (dataRows != null && dataRows.Rows.Count > 0 && !string.IsNullOrEmpty(XFrame.Util.Utils.ToStr(dataRows.Rows[0]["REPORTS"])))
            {
                reportsByte = (byte[])dataRows.Rows[0]["REPORTS"];
            }
            var report = new StiReport();
            report.Load(reportsByte);

            //缓存路径
            string compileFolder = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, "CompiledReports");
            //缓存的文件
            string reportCachePath = FileUtil.CombinePath(compileFolder, report.GetReportAssemblyCacheName());
            if (System.IO.File.Exists(reportCachePath))//如果已经编译过了，则直接加载编译过的文件
            {
                // DoEvents calls between the slow load, register and render steps let the window
                // repaint.
                Application.DoEvents();
                // This replaces the instance loaded from bytes with one built from the cached
                // assembly. Data must therefore be registered on the new instance, which is why
                // RegData comes after this line.
                report = StiReport.GetReportFromAssembly(reportCachePath);
                report.RegData((DataTable)AppUtil.GenBarCodePrintTable(this.DataSource));
                Application.DoEvents();
                report.Render(false);
            }
            else
            {
                Application.DoEvents();
                report.RegData((DataTable)AppUtil.GenBarCodePrintTable(this.DataSource));
                Application.DoEvents();
                // Ensures the cache folder exists before Compile writes the assembly into it.
                if (!FileUtil.ExistsFolder(compileFolder))
                {
                    FileUtil.CreateFolder(compileFolder);
                }
                // Later runs with the same cache name take the cached branch above and skip
                // compiling.
                report.Compile(reportCachePath);
                Application.DoEvents();
                report.Render(false);
            }

            // A stopped render produces no preview or print, and the form stays open.
            if (report.IsStopped) return;
            switch (reportAction)
            {
                case ReportAction.PreviewInWindow:
                    report.Show();
                    break;
                case ReportAction.Preview:
                    this.stiViewerControl1.Report = report;
                    this.stiViewerControl1.FirstPage();
                    break;
                // This is the action used by the local path on Shown: the report is shown in the
                // viewer first and then printed from the viewer's report.
                case ReportAction.PreviewPrint:
                    this.stiViewerControl1.Report = report;
                    this.stiViewerControl1.FirstPage();
                    Application.DoEvents();
                    this.stiViewerControl1.Report.Print();
                    break;
                case ReportAction.Print:
                    // Prints directly, without asking the user for a printer.
                    report.Print(false);
                    break;
            }

            //是否打印成功，成功则关闭窗口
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
        /// <summary>
        /// 在线打印模板渲染
        /// </summary>
        /// <param name="reportAction"></param>
        private void RenderOnlineReport(ReportAction reportAction)
        {
            ResponsePacket result = new BLLPrint().GetPrintStyle(ReportStyleId);
            // A State of zero or less counts as failure, and the returned message is shown before
            // the form closes.
            if (result.State <= 0)
            {
                MessageBox.Show(result.Message);
                this.Close();
                return;
            }
            var report = new StiReport();
            var reportStyle = result.GetResultItemValue("report_style") as DataTable;
            byte[] reportsByte = new byte[0];
            // The ToString comparison makes DBNull or empty content leave the template as an empty
            // array.
            if (reportStyle != null && reportStyle.Rows.Count > 0 && !reportStyle.Rows[0]["reports"].ToString().Equals(""))
            {
                reportsByte = (byte[])reportStyle.Rows[0]["reports"];
            }
            // Here data is registered before Load, and nothing is compiled or cached.
            report.RegData((DataTable)AppUtil.GenBarCodePrintTable(this.DataSource));
            report.Load(reportsByte);
            report.Render(false);

            if (report.IsStopped) return;
            // PreviewPrint matches no case in this switch, so passing it renders the report
            // without previewing or printing.
            switch (reportAction)
            {
                case ReportAction.PreviewInWindow:
                    report.Show();
                    break;
                case ReportAction.Preview:
                    this.stiViewerControl1.Report = report;
                    this.stiViewerControl1.FirstPage();
                    break;
                case ReportAction.Print:
                    report.Print(false);
                    break;
            }

            //是否打印成功，成功则关闭窗口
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

        private void frmPrint_Shown(object sender, System.EventArgs e)
        {
            // ReportStyleId takes precedence when both are set. If neither is set, the viewer
            // stays empty.
            if (!string.IsNullOrEmpty(ReportStyleId))
            {
                this.RenderOnlineReport(ReportAction.Preview);
            }
            else if (!string.IsNullOrEmpty(ReportStyleFile))
            {
                this.RenderReport(ReportAction.PreviewPrint);
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrint));
            this.stiViewerControl1 = new Stimulsoft.Report.Viewer.StiViewerControl();
            this.SuspendLayout();
            // 
            // stiViewerControl1
            // 
            this.stiViewerControl1.AllowDrop = true;
            this.stiViewerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stiViewerControl1.Location = new System.Drawing.Point(0, 0);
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
            this.stiViewerControl1.Size = new System.Drawing.Size(639, 393);
            this.stiViewerControl1.TabIndex = 0;
            this.stiViewerControl1.ThumbsPanelEnabled = false;
            // 
            // frmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 393);
            this.Controls.Add(this.stiViewerControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.frmPrint_Shown);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Preview fills the embedded viewer, PreviewInWindow opens the report in its own window,
        /// Print prints directly, and PreviewPrint previews in the viewer and then prints.
        /// </summary>
        public enum ReportAction
        {
            Preview,
            PreviewInWindow,
            Print,
            PreviewPrint
        }
    }
}
