using Stimulsoft.Report;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xparts.QPYun.Contract.Data;
using Client.BELROBEX.BLL;
using XFrame.Util;
using Xparts.VCS_SAAS.Common;

namespace BarCode
{
    /// <summary>
    /// 打印
    /// </summary>
    public partial class PrintBillView : Form
    {
        #region 变量定义

        private string Token { get; set; }
        private string BillType { get; set; }
        private string BillId { get; set; }
        private string RdlcId { get; set; }
        private string ChainId { get; set; }
        private string ParamsIsEncrypted { get; set; }

        #endregion
        /// <summary>
        /// Expects six arguments in this order: token, bill type, bill id, template id, encrypted
        /// flag, chain id. With fewer, every property stays null and Load closes the form on the
        /// null Token.
        /// </summary>
        public PrintBillView(string[] args)
        {
            InitializeComponent();

            this.WindowState = FormWindowState.Maximized;

            if (args.Length < 6)
            {
                MessageBox.Show("参数异常，打印失败？");
                return;
            }
            Token = args[0];
            BillType = args[1];
            BillId = args[2];
            RdlcId = args[3];
            ParamsIsEncrypted = args[4];
            ChainId = args[5];

            //是否已加密
            if ("1".Equals(ParamsIsEncrypted))
            {
                // Only bill type and bill id are encrypted when the flag is "1". The template id
                // and chain id are always used as given.
                var security = new Security();
                //待打印的单据类型
                BillType = security.DecryptQueryString(BillType);
                //待打印的单据ID
                BillId = security.DecryptQueryString(BillId);
            }


        }

        private void PrintBillView_Load(object sender, EventArgs e)
        {
            if (Token == null)
            {
                Close();
                return;
            }
            var userid = new BLLBarCode().CheckUserByToken(Token, ChainId);
            if (userid == 0)
            {
                MessageBox.Show("登录失败，请重试？");
                Close();
                return;
            }
            //模板路径
            string strEditDate = string.Empty;
            string strUpdateFile =
                string.Format("{0}-{1}.mrt", BillType.Trim(), RdlcId.Trim());
            string updateFile =
                Application.StartupPath + string.Format(@"\ReportStyle\{0}", strUpdateFile);
            // The cached template's creation time serves as its version stamp and is sent as the
            // edit date. With no cached file, an empty string is sent.
            if (File.Exists(updateFile))
            {
                FileInfo file = new FileInfo(updateFile);
                strEditDate = file.CreationTime.ToString("yyyyMMddHHmmss");
            }

            ResponsePacket resp = new BLLPrint().GetPrintInfo(BillType, BillId, RdlcId, strEditDate);
            if (resp.State > 0)
            {
                //初始化报表
                var report = new StiReport();
                var tblBin = resp.GetResultItemValue("report_style") as DataTable;
                byte[] rdlcByte = new byte[0];

                if (tblBin != null && tblBin.Rows.Count > 0)
                {
                    //绘制模板
                    if (!(tblBin.Rows[0]["reports"].ToString().Equals("")))
                    {
                        rdlcByte = (byte[])tblBin.Rows[0]["reports"];
                        if (rdlcByte.Length > 0)
                        {
                            if (!Directory.Exists(Application.StartupPath + @"\ReportStyle\"))
                            {
                                Directory.CreateDirectory(Application.StartupPath + @"\ReportStyle\");
                            }
                            MemoryStream m = new MemoryStream(rdlcByte);
                            // The downloaded template overwrites the cached one. Its creation time
                            // is then set to the server's editdate, so the next request carries
                            // that version.
                            FileStream fs = new FileStream(updateFile, FileMode.Create);
                            m.WriteTo(fs);
                            m.Close();
                            fs.Close();
                            m = null;
                            fs = null;

                            FileInfo file = new FileInfo(updateFile);
                            string fileEditDate =
                                _c.IfNull(Utils.ToStr(tblBin.Rows[0]["editdate"]));
                            if (!string.IsNullOrEmpty(fileEditDate.Trim()))
                            {
                                file.CreationTime = DateTime.Parse(fileEditDate);
                            }
                        }
                    }
                }

                //绑定模板样式
                report.RegData(_c.ToString(resp.GetResultItemValue("main_name")),
                                        resp.GetResultItemValue("main_data") as DataTable);
                report.RegData(_c.ToString(resp.GetResultItemValue("body_name")),
                                        resp.GetResultItemValue("body_data") as DataTable);

                // When the response carried no template bytes, the cached file is loaded instead,
                // so it must already exist.
                if (rdlcByte.Length > 0)
                {
                    report.Load(rdlcByte);
                }
                else
                {
                    report.Load(updateFile);
                }

                //生成程序集名称
                string reportAssemblyName = Application.StartupPath;
                reportAssemblyName = Path.Combine(reportAssemblyName, "ReportStyle");
                // The compiled assembly is cached beside the templates under the name
                // GetReportAssemblyCacheName returns. When that file exists, it is reused instead
                // of compiling again.
                reportAssemblyName = Path.Combine(reportAssemblyName, report.GetReportAssemblyCacheName());
                if (File.Exists(reportAssemblyName) == true)
                {
                    Application.DoEvents();
                    //调用已经编译好的代码
                    report = StiReport.GetReportFromAssembly(reportAssemblyName);
                    // The report taken from the assembly is a new instance without the earlier
                    // registrations, so both data tables are registered again.
                    report.RegData(_c.ToString(resp.GetResultItemValue("main_name")),
                                        resp.GetResultItemValue("main_data") as DataTable);
                    report.RegData(_c.ToString(resp.GetResultItemValue("body_name")),
                                        resp.GetResultItemValue("body_data") as DataTable);
                }
                else
                {
                    Application.DoEvents();
                    if (!Directory.Exists(Application.StartupPath + @"\ReportStyle\"))
                        Directory.CreateDirectory(Application.StartupPath + @"\ReportStyle\");
                    // Compiling with a path writes the assembly there, so later prints of this
                    // template take the cached branch.
                    report.Compile(reportAssemblyName);
                }

                Application.DoEvents();
                report.Render(true);
                stiViewerControl1.Report = report;
                stiViewerControl1.FirstPage();
            }
            else
            {
                MessageBox.Show(resp.Message);
                Close();
            }
        }
    }
}
