/*
 * Syncs tax-bill rows that are not yet marked as synced for the current rent and chain IDs to a
 * remote service, showing progress in a small dialog. When the form is shown, SyncTicketno reads
 * the distinct tax numbers and walks them in batches of ten. For each batch it loads each number's
 * detail rows, sends them through UpdateSale, and marks those tax numbers synced. ResultRefresh
 * and Application.DoEvents keep the label and progress bar repainting while the whole loop runs on
 * the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using XFrame.Win.Forms;
using BarCode.Util;
using BarCode.Entity;
using Xparts.QPYun.Contract.Data;
using XFrame.DB;
using XFrame.Util;

namespace BarCode.Forms
{
    /// <summary>
    /// Progress dialog that starts the sync on its own as soon as it is shown.
    /// </summary>
    public class EnsureSyncTicketno1 : XFrame.Win.Forms.BaseForm
    {
        private XFrame.Data.JLogger _logger = null;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Created lazily on first access and then reused for the life of the form.
        /// </summary>
        public XFrame.Data.JLogger Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = new XFrame.Data.JLogger("QPYun.EnsureSyncTicketno1");
                }
                return _logger;
            }
        }
        /// <summary>
        /// Batch counters: rcount is the number of distinct tax numbers found, currentRows is how
        /// many have been consumed, and successCount is how many the remote call accepted.
        /// </summary>
        private int rcount = 0;
        private int currentRows = 0;
        private int successCount = 0;
        private int Rcount
        {
            get { return rcount; }
            set { rcount = value; }
        }
        private int CurrentRows
        {
            get { return currentRows; }
            set { currentRows = value; }
        }
        private int SuccessCount
        {
            get { return successCount; }
            set { successCount = value; }
        }
        private System.ComponentModel.IContainer components = null;
        public EnsureSyncTicketno1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hooked to Shown, so the form is on screen before the long synchronous sync begins.
        /// </summary>
        private void EnsureSyncTicketno_Shown(object sender, EventArgs e)
        {
            SyncTicketno();
        }
        /// <summary>
        /// Closes the form when no database is configured or there is nothing to sync. Otherwise it
        /// stays open with a summary line, or with the error message after an exception.
        /// </summary>
        public void SyncTicketno()
        {
            IDBSetting setting = AppUtil.EnsuretheDBSetting1;
            if (setting == null || string.IsNullOrEmpty(setting.Database) || string.IsNullOrEmpty(setting.Server))
            {
                MessageBox.Show("请先完成配置数据库");
                this.Close();
                return;
            }
            try
            {
                DBHelper dbHelper = new DBHelper(DbProvider.MsSql, AppUtil.EnsuretheDBSetting1.ToString());
                // Only bills with a tax number, a positive docid and non-empty doctype and xsdh
                // qualify. The detail query below repeats these filters so both select the same
                // bills.
                string sql = string.Format("select distinct tax_number from tab_taxbill where syncState<>1 and isnull(tax_number,'')<>'' and rid={0} and cid={1}  and docid>0 and doctype<>''  and xsdh<>''", AppUtil.CurrentRentId, AppUtil.CurrentChainId);
                DataTable dtExecute = dbHelper.ExecuteDataTable(sql);
                if (dtExecute == null || dtExecute.Rows.Count == 0)
                {
                    MessageBox.Show("没有需要同步的数据！");
                    this.Close();
                    return;
                }
                int batchCount = 10;
                int batchTimes = 0;
                ResultRefresh("开始同步......");
                Application.DoEvents();
                // Worked example: 23 tax numbers give 23 / 10 = 2.3, rounded up to 3 batches of
                // 10, 10 and 3.
                Rcount = dtExecute.Rows.Count;
                double pageRatio = (double) Rcount / (double) batchCount;
                batchTimes = (int)Math.Ceiling(pageRatio);
                // Never below 10, so a run of, say, 4 numbers fills only part of the bar.
                progressBar1.Maximum = Rcount < batchCount ? batchCount : Rcount;
                //1.循环10次同步一次并更新状态
                const string detailSql = "SELECT [id]\r\n                                                              ,[xtlsh]\r\n                                                              ,[rid]\r\n                                                              ,[cid]\r\n                                                              ,[xsdh]\r\n                                                              ,[khmc]\r\n                                                              ,[tax_number]\r\n                                                              ,[invoiceamt]\r\n                                                              ,CONVERT(varchar, billdate, 120) as billdate\r\n                                                              ,[iscpy]    \r\n                                                              ,[docid]\r\n                                                              ,[doctype]\r\n                                                              ,[docdetailid]\r\n                                                              ,[prodid]\r\n                                                              ,[qty]\r\n                                                              ,[price]\r\n                                                              ,[taxrate]\r\n                                                              ,[taxtype]\r\n                                                              ,[tlamt]\r\n                                                          FROM [tab_taxbill] where  tax_number='{0}' and syncState<>1 and rid={1} and cid={2} and docid>0 and doctype<>''  and xsdh<>''";

                DataTable dtDetail = new DataTable();
                CurrentRows = 0;
                for (int batchIndex = 0; batchIndex < batchTimes; batchIndex++)
                {
                    List<string> taxNumbers = new List<string>();
                    List<Dictionary<string, string>> bills = new List<Dictionary<string, string>>();

                    string ids = string.Empty;
                    int i = 0;
                    // Takes up to batchCount tax numbers starting at CurrentRows. The break stops
                    // the last, shorter batch at the end of the table.
                    for (; i < batchCount; i++)
                    {
                        if ((this.CurrentRows + i) >= Rcount)
                            break;

                        DataRow dr = dtExecute.Rows[this.CurrentRows + i];
                        taxNumbers.Add(_c.IfNull(dr["tax_number"]).Trim());
                        // Single quotes in the tax number are doubled because the value is placed
                        // inside a quoted SQL literal.
                        dtDetail = dbHelper.ExecuteDataTable((string.Format(detailSql, _c.IfNull(dr["tax_number"]).Trim().Replace("'", "''"), AppUtil.CurrentRentId, AppUtil.CurrentChainId)));
                        if (dtDetail != null && dtDetail.Rows.Count > 0)
                        {
                            foreach (DataRow drTax in dtDetail.Rows)
                            {
                                var bill = new Dictionary<string, string>();
                                foreach (DataColumn dtColumn in dtDetail.Columns)
                                {
                                    // Column names are lowercased and every value is turned into a
                                    // string, giving one flat key/value map per bill row for JSON
                                    // serialization.
                                    bill[dtColumn.ColumnName.ToLower()] = _c.IfNull(drTax[dtColumn.ColumnName]);
                                }

                                bills.Add(bill);
                                ids = ids + _c.IfNull(drTax["id"]) + ",";
                            }
                        }
                    }
                    // A batch whose tax numbers have no detail rows is neither sent nor marked
                    // synced.
                    if (bills.Count == 0)
                        continue;

                    // UpdateSale either returns true or throws. A rejection therefore jumps to the
                    // catch block and ends the whole run, while batches already marked stay
                    // synced.
                    var success = UpdateSale(bills, taxNumbers);

                    if (success)
                    {
                        SuccessCount += taxNumbers.Count;
                        // Marks every row for these tax numbers, not only the ids that were sent,
                        // and records the sync time on the server clock.
                        string updateSql = string.Format("update tab_taxbill set syncState=1,syncDate=getdate() where tax_number in ('{0}') and rid={1} and cid={2}", string.Join("','", taxNumbers.Select(t => t.Replace("'", "''")).ToArray()), AppUtil.CurrentRentId, AppUtil.CurrentChainId);
                        i = dbHelper.Execute(updateSql);
                    }

                    // Advances by the number of tax numbers read in this batch, which is also the
                    // next batch's starting offset.
                    this.CurrentRows += taxNumbers.Count;


                    // Guards against setting Value above Maximum, which ProgressBar rejects.
                    if (this.CurrentRows > this.progressBar1.Maximum)
                    {
                        this.progressBar1.Value = this.progressBar1.Maximum;
                    }
                    else
                    {
                        this.progressBar1.Value = this.CurrentRows;
                    }
                    ResultRefresh(string.Format("同步进行中......    {0}/{1}", this.CurrentRows, Rcount));
                    Application.DoEvents();

                }
                // The failure count is numbers processed minus those accepted, so numbers in
                // skipped batches are counted as failed.
                ResultRefresh("【同步结束】总数:" + Rcount + ",成功:" + SuccessCount + ",失败:" + (this.CurrentRows - SuccessCount));
            }
            catch (Exception exp)
            {
                // Logs the exception and shows its message, leaving the form open with its last
                // status text.
                Logger.Error(exp);
                MessageBox.Show(exp.Message);
                
            }
        }

        /// <summary>
        /// Returns at once. The label text is set later, when the UI thread handles the queued
        /// BeginInvoke, which is why callers follow it with Application.DoEvents.
        /// </summary>
        protected void ResultRefresh(string txt)
        {
            
            Task.Factory.StartNew(() => {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.label1.Text = txt;
                }));
            });
         
        }
        /// <summary>
        /// Sends one batch as a single request. The bill maps go as a JSON string and the tax
        /// numbers as one comma-joined string.
        /// </summary>
        public bool UpdateSale(List<Dictionary<string, string>> dics, List<string> taxNumbers)
        {
            var request = new RequestPacket("BarCodeAction.CreateSaleTicketno");
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("usercode", AppUtil.CurrentUserCode);
            request.SetParameter("bills", XFrame.Json.JsonUtil.ObjectToJson(dics));
            request.SetParameter("taxNumbers", string.Join(",", taxNumbers.ToArray()));
            var soacaller = new QPYunERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var response = soacaller.Entrance(request);
            // State 1 means the service accepted the batch. Any other state becomes an exception
            // carrying the service's message.
            if (response.State == 1)
            {
                return true;
            }
            else
            {
                throw new Exception(response.Message);
            }
        }
        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a status label above a progress bar in a fixed, centered dialog that
        /// does not show in the taskbar, with the Shown handler wired up last.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnsureSyncTicketno));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this._iop.SetIOProperty(this.progressBar1, new XFrame.Win.Controls.IOProperty());
            this.progressBar1.Location = new System.Drawing.Point(13, 56);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(467, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this._iop.SetIOProperty(this.label1, new XFrame.Win.Controls.IOProperty());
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
    }
}
