/*
 * Runs a one-pass upload of invoice numbers when the form is shown. It reads unsynced rows from
 * the local SQL Server table tab_hastax and sends them in batches of 20 to the remote
 * BarCodeAction.UpdateSaleTicketno action through UpdateSale. Each accepted batch is then flagged
 * with syncState=1. The counters Rcount, CurrentRows and SuccessCount are shared between the
 * paging loop and the progress text, and CurrentRows doubles as the offset of the next batch. All
 * work runs on the UI thread, so ResultRefresh and Application.DoEvents keep the label and
 * progress bar repainting between batches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using XFrame.Data;
using System.Reflection;
using XFrame.Win.Forms;
using BarCode.Util;
using Xparts.QPYun.Contract.Data;
using XFrame.Json;
using Xparts.QPYun.Contract.Utils;
using XFrame.Util;
using XFrame.Net;
using XFrame.DB;
using BarCode.Entity;
using Xparts.VCS_SAAS.ClientUser.Local;

namespace BarCode.Forms
{
    public partial class EnsureSyncTicketno : XFrame.Win.Forms.BaseForm
    {
        private JLogger _logger;

        /// <summary>
        /// Created on first read; within this form that happens only in the error handler of
        /// SyncTicketno.
        /// </summary>
        public JLogger Logger
        {
            get
            {

                if (_logger == null)
                {
                    _logger = new XFrame.Data.JLogger("QPYun.EnsureSyncTicketno");
                }
                return _logger;
            }
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        int Rcount { get; set; }

        /// <summary>
        /// 当前行数
        /// </summary>
        int CurrentRows { get; set; }

        /// <summary>
        /// 成功计数
        /// </summary>
        int SuccessCount { get; set; }


        public EnsureSyncTicketno()
        {
            InitializeComponent();


        }

        /// <summary>
        /// Starting from Shown rather than the constructor lets the window appear before the
        /// blocking sync loop begins.
        /// </summary>
        private void EnsureSyncTicketno_Shown(object sender, EventArgs e)
        {
            SyncTicketno();
        }

        public void SyncTicketno()
        {
            IDBSetting dbSetting = AppUtil.EnsuretheDBSetting;
            // Without a database and server name there is nothing to connect to, so the form tells
            // the user and closes itself.
            if (dbSetting == null || string.IsNullOrEmpty(dbSetting.Database) || string.IsNullOrEmpty(dbSetting.Server))
            {
                MessageBox.Show("请先完成配置数据库");
                this.Close();
                return;
            }
            try
            {
                DBHelper h = new DBHelper(DbProvider.Mssql, AppUtil.EnsuretheDBSetting.ToString());
                //检查是否存在 tab_hastax.billdate 字段
                var billdateExistsSql = @"SELECT 1  FROM syscolumns sc
    INNER JOIN sysobjects so ON sc.id = so.id
    WHERE so.name = 'tab_hastax'
    AND sc.name = 'billdate'
    AND so.xtype = 'u'";
                // The query yields 1 when a user table named tab_hastax has a billdate column. The
                // result is compared with 1 to pick which select runs and whether each bill
                // carries a date.
                int tab_haxtaxBillDateExists = _c.ToInt(h.ExecuteScalar(billdateExistsSql));

                // Picks rows not yet synced (syncState other than 1) whose document number and tax
                // number are non-empty. Documents whose first two characters are RS or SE are left
                // out, and those two characters also go out as orderType.
                var selectSql = string.Format(@"select t.xtlsh,t.xsdh,t.khdm,t.tax_number,t.syncState,t.invoiceamt,SUBSTRING(t.xsdh,1,2) orderType from tab_hastax t 
where t.syncState<>1 and SUBSTRING(t.xsdh,1,2)<>'RS' and SUBSTRING(t.xsdh,1,2)<>'SE' and isnull(t.tax_number,'')<>'' and isnull(t.xsdh,'')<>'' ");

                if (tab_haxtaxBillDateExists == 1)
                {
                    // Style 120 of CONVERT renders billdate as yyyy-mm-dd hh:mi:ss text so it can
                    // be sent as a string.
                    selectSql = string.Format(@"select t.xtlsh,t.xsdh,t.khdm,t.tax_number,t.syncState,t.invoiceamt,SUBSTRING(t.xsdh,1,2) orderType
,CONVERT(varchar, t.billdate, 120) as billdate from tab_hastax t 
where t.syncState<>1 and SUBSTRING(t.xsdh,1,2)<>'RS' and SUBSTRING(t.xsdh,1,2)<>'SE' and isnull(t.tax_number,'')<>'' and isnull(t.xsdh,'')<>'' ");
                }


                int pagesize = 20;
                int pagecount = 0;

                var dt = h.ExecuteDataTable(selectSql);
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("没有需要同步的数据！");
                    this.Close();
                    return;
                }
                ResultRefresh("开始同步......");
                Application.DoEvents();

                Rcount = dt.Rows.Count;
                // The number of batches is rounded up: 45 rows give 45/20 = 2.25, so 3 batches of
                // 20, 20 and 5.
                var intA = Convert.ToDouble(Rcount) / Convert.ToDouble(pagesize);
                pagecount = (int)(Math.Ceiling(intA));
                progressBar1.Maximum = Rcount;

                for (int i = 0; i < pagecount; i++)
                {
                    var ls = new List<Dictionary<string, object>>();
                    string syncIds = string.Empty;
                    for (int j = 0; j < pagesize; j++)
                    {
                        // Stops the last, partial batch at the end of the table. With 45 rows and
                        // CurrentRows at 40, the loop takes j 0 to 4 and breaks at j 5.
                        if ((CurrentRows + j) >= Rcount)
                        {
                            break;
                        }
                        var rn = dt.Rows[CurrentRows + j];
                        var d = new Dictionary<string, object>();

                        d["docno"] = _c.IfNull(rn["xsdh"]).Trim();
                        d["ordertype"] = _c.IfNull(rn["orderType"]);
                        d["custcode"] = _c.IfNull(rn["khdm"]).Trim();
                        d["ticketno"] = _c.IfNull(rn["tax_number"]).Trim();
                        d["invoiceamt"] = _c.ToDecimal(rn["invoiceamt"]).ToString();
                        //一些特殊处理
                        if (tab_haxtaxBillDateExists == 1)
                        {//有这个步骤的按原开票日期传输票号与开票日期
                            d["billdate"] = _c.IfNull(rn["billdate"]).Trim();
                        }
                        else
                        {//没这个字段的传空与公司系统日期处理
                            d["billdate"] = "";
                        }
                        ls.Add(d);

                        // Builds the IN list for the later update, doubling single quotes so a key
                        // like A'1 becomes 'A''1'. The trailing comma is trimmed before use.
                        syncIds += "'" + _c.IfNull(rn["xtlsh"]).Replace("'", "''") + "',";
                    }
                    if (ls.Count == 0)
                    {
                        break;
                    }




                    // UpdateSale either returns true or throws, so a rejected batch ends the whole
                    // loop in the catch below and later batches are not sent. Rows from earlier
                    // accepted batches stay marked.
                    if (UpdateSale(ls))
                    {
                        SuccessCount += ls.Count;
                        var updateSql = string.Format(@"update tab_hastax set syncState=1 where xtlsh in ({0})", syncIds.TrimEnd(','));
                        h.Execute(updateSql);
                    }
                    // CurrentRows advances whether or not the batch was accepted, since it is the
                    // offset into dt for the next batch.
                    CurrentRows += ls.Count;

                    progressBar1.Value = CurrentRows;
                    ResultRefresh(string.Format(@"同步进行中......    {0}/{1}", CurrentRows, Rcount));

                    Application.DoEvents();
                }
                // Failures are counted as rows processed minus rows accepted.
                ResultRefresh(string.Format("【同步结束】总数:{0},成功:{1},失败:{2}", Rcount, SuccessCount, CurrentRows - SuccessCount));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                MessageBox.Show(ex.Message);
            }



        }

        /// <summary>
        /// The label text is set from a worker task through Invoke on the UI thread. Because that
        /// thread is busy in the sync loop, the Application.DoEvents calls that follow are what let
        /// the update run.
        /// </summary>
        protected void ResultRefresh(string txt)
        {
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    label1.Text = txt;
                }));
            });
        }

        /// <summary>
        /// 同步单据数据
        /// </summary>
        /// <param name="dics"></param>
        /// <returns></returns>
        public bool UpdateSale(List<Dictionary<string, object>> dics)
        {
            // Sends the batch as a JSON array under "bills", together with the current tenant,
            // chain and user identifiers from AppUtil.
            RequestPacket reqData = new RequestPacket("BarCodeAction.UpdateSaleTicketno");
            reqData.SetParameter("rentid", AppUtil.CurrentRentId);
            reqData.SetParameter("chainid", AppUtil.CurrentChainId);
            reqData.SetParameter("usercode", AppUtil.CurrentUserCode);
            reqData.SetParameter("bills", JsonUtil.ObjectToJson(dics));
            var qs = new BarCode.Util.QPYunERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            ResponsePacket respData = qs.Entrance(reqData);
            // A State of 1 counts as accepted; any other state is raised as an exception carrying
            // the server's message.
            if (respData.State == 1)
            {
                return true;
            }
            throw new Exception(respData.Message);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            XFrame.Win.Controls.IOProperty iOProperty1 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iOProperty2 = new XFrame.Win.Controls.IOProperty();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnsureSyncTicketno));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this._iop.SetIOProperty(this.progressBar1, iOProperty1);
            this.progressBar1.Location = new System.Drawing.Point(13, 56);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(467, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this._iop.SetIOProperty(this.label1, iOProperty2);
            this.label1.Location = new System.Drawing.Point(16, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "同步进行中......";
            // 
            // EnsureSyncTicketno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 133);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "EnsureSyncTicketno";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "同步进度";
            this.Shown += new System.EventHandler(this.EnsureSyncTicketno_Shown);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ProgressBar progressBar1;
        private Label label1;
    }
}
