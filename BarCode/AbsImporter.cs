/*
 * Validates a DataTable of rows against a list of column rules, then sends the rows that passed to
 * a server action in small batches and writes each row's outcome back into the table's 导入结果
 * column. Run opens a modal loading dialog and starts Do on a background task. Do runs
 * CheckColumns, CheckData and Import in that order and stops at the first one that returns false.
 * The dialog field is shared by every step through ShowLog, which passes it the message together
 * with the current Progress value. Subclasses supply the column rules and may override the server
 * page size or any of the steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using Xparts.QPYun.Contract.Data;
using XFrame.Data;
using XFrame.Json;
using XFrame.Util;
using BarCode.Util;

namespace BarCode
{
    /// <summary>
    /// 统一导入抽象类
    /// </summary>
    public abstract class AbsImporter
    {
        #region 子类必须实现方法
        /// <summary>
        /// 查询查找验证数据
        /// </summary>
        protected abstract List<ColumnRule> ImporterColumns { get; }
        #endregion
        #region 属性
        //页面显示的讯息
        public string Title { get; set; }

        /// <summary>
        /// Name of the server action. Import refuses to run when it is null or empty.
        /// </summary>
        protected string ServerAction { get; set; }//导入服务端的ACTION
        public bool RunSate { get; set; }//执行状态
        public int Progress { get; set; }

        public System.Data.DataTable DataSource { get; set; }
        /// <summary>
        /// Rows per server request. Import also stops when this is zero or less.
        /// </summary>
        protected virtual int ServerPageSize { get { return 10; } }//向服务器提交数据每页数据条数
        /// <summary>
        /// Rows validated per loop pass in CheckData. It only slices the local work and is never
        /// sent to the server.
        /// </summary>
        private int pageSize = 1000;//本地数据校验的每页数据条数
        /// <summary>
        /// Count of rows the server answered ok for, shown in the final messages as success/total.
        /// </summary>
        protected int success = 0;//提交给服务器成功条数
        /// <summary>
        /// Dialog created by Run. ShowLog and Do's cleanup both use it, so Do expects Run to have
        /// set it first.
        /// </summary>
        FrmImportLoading loading = null; 
        #endregion

        #region 导入过程控制方法

        /// <summary>
        /// 弹出导入提示框
        /// </summary>
        /// <returns></returns>
        public bool Run()
        {
            try
            {
                // The dialog is created before the task starts because Do's first ShowLog call
                // goes to it.
                loading = new FrmImportLoading(Title);
                Task.Factory.StartNew(() =>
                {
                    this.Do();
                });
                // ShowDialog blocks this thread until the dialog closes, while Do runs on the
                // task.
                loading.ShowDialog();
            }
            catch (Exception ex)
            {
                JLogger.Current.Error(Title + "导入异常", ex);
                ShowLog("系统出错请联系管理员。");
            }
            finally
            {
                this.RunSate = false;
            }
            return true;
        }

        /// <summary>
        /// 真正导入
        /// </summary>
        /// <returns></returns>
        public bool Do()
        {
            try
            {
                // RunSate is true while a step runs and afterwards holds that step's result; the
                // finally block resets it to false on every exit path.
                this.RunSate = true;
                if (!(this.RunSate = CheckColumns()))//检查数据列
                {
                    return false; ;
                }
                if (!(this.RunSate = CheckData()))//检查准备提交到服务器的数据
                {
                    return false;
                }
                if (!(this.RunSate = Import()))
                {
                    return false;
                }
                // This is reached only when all three steps pass. The count compares server
                // successes with every row in the table, including rows that failed validation.
                ShowLog("所有导入步骤执行结束,成功导入数量：" + success + "/" + DataSource.Rows.Count);
            }
            catch (Exception ex)
            {
                // Exceptions, including those rethrown by CheckDataRows, are logged and reported
                // here, and Do still returns true.
                JLogger.Current.Error(Title + "导入异常", ex);
                ShowLog("系统出错请联系管理员。");
            }
            finally
            {
                this.RunSate = false;
                // Enables the dialog's close button whatever the outcome, so the user can dismiss
                // it after a failure as well.
                loading.SetBtnClose(true);
            }
            return true;
        }
        #endregion
        #region 导入过程方法
        /// <summary>
        /// 检查所有的Importer列是否配置
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckColumns()
        {
            ShowLog("开始检查数据列完整性。");
            // Missing rules or an empty table both end the import before any validation runs.
            if (ImporterColumns == null || ImporterColumns.Count == 0)
            {
                ShowLog("导入失败数据列不完整。");
                return false;
            }
            if (DataSource == null || DataSource.Rows.Count == 0)
            {
                ShowLog("导入失败数据源不存在。");
                return false;
            }

            string notFounds = string.Empty;

            // Collects every rule name the table lacks, for example "A,B,", which is trimmed to
            // "A,B" for the message.
            foreach (ColumnRule column in ImporterColumns)
            {
                if (!this.DataSource.Columns.Contains(column.Name))
                {
                    notFounds += column.Name + ",";
                }
            }
            if (!string.IsNullOrEmpty(notFounds))
            {
                ShowLog("导入失败以下数据列不存在->" + notFounds.TrimEnd(','));
                return false;
            }
            ShowLog("结束检查数据列完整性。");
            return true;
        }

        /// <summary>
        /// 数据校验，是否为空，或者数据类型是否合规约 此步骤耗时极大
        /// </summary>
        protected virtual bool CheckData()
        {
            ShowLog("开始数据校验。");
            // Example: 2500 rows with pageSize 1000 give pages = 3, so CheckDataRows runs for page
            // indexes 0, 1 and 2.
            double len = this.DataSource.Rows.Count;
            double pages = Math.Ceiling(len / this.pageSize);//总页码数 即任务数
            for (int pi = 0; pi < pages; pi++)
            {
                this.CheckDataRows(pi);
                // For 3 pages, progress goes 33, 66, then 100. The last page is pinned to 100 so
                // that rounding never leaves it short.
                this.Progress = pi == pages - 1? 100:(int)(100 * (pi + 1) / pages);//+1为了防止页码从0开始导致前面几页的进度都为0
            }
            ShowLog("结束数据校验。");
            
            // Rows whose 导入结果 is empty or null are the ones no rule flagged. If none remain, the
            // import stops here.
            DataRow[] array = this.DataSource.Select("导入结果='' or 导入结果 is null");
            if (array == null || array.Length == 0)
            {
                ShowLog("结束数据校验，没有任何数据需要导入");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查行数据是否符合原则
        /// </summary>
        /// <param name="index"></param>
        private void CheckDataRows(int index)
        {
            try
            {
                // Page index 2 with pageSize 1000 covers rows 2000 to 2999. The loop breaks at the
                // table's last row, so a table of 2500 rows stops at row 2499.
                int start = index * this.pageSize;
                for (int j = 0; j < this.pageSize; j++)
                {
                    if (j + start > this.DataSource.Rows.Count - 1)
                    {
                        break;
                    }
                    DataRow dataRow = this.DataSource.Rows[j + start];

                    foreach (ColumnRule column in this.ImporterColumns)
                    {
                        // A required empty value sets the message outright, replacing whatever the
                        // cell held. The type errors below are instead prepended to the existing
                        // text.
                        if (column.Required && string.IsNullOrEmpty(_c.IfNull(dataRow[column.Name])))
                        {
                            dataRow["导入结果"] = column.Name + "不能为空;";
                        }
                        // Empty values skip the type checks, so an optional empty cell is never
                        // marked.
                        if (string.IsNullOrEmpty(_c.IfNull(dataRow[column.Name])))
                        {
                            continue;
                        }
                        int num;
                        // Rules with any other verification code get no type check.
                        switch (column.VerificationCode)
                        {
                            case ColumnRuleCode.Integer:
                                num = 0;
                                if (!int.TryParse(_c.IfNull(dataRow[column.Name]), out num))
                                {
                                    dataRow["导入结果"] = column.Name + "不是整数;" + _c.IfNull(dataRow["导入结果"]);
                                }
                                break;
                            case ColumnRuleCode.Number:
                                if (!_v.IsNumeric(_c.IfNull(dataRow[column.Name])))
                                {
                                    dataRow["导入结果"] = column.Name + "不是有效数字;" + _c.IfNull(dataRow["导入结果"]);
                                }
                                break;
                            case ColumnRuleCode.Dates:
                                if (!_v.IsDate(_c.IfNull(dataRow[column.Name])))
                                {
                                    dataRow["导入结果"] = column.Name + "不是有效时间;" + _c.IfNull(dataRow["导入结果"]);
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                JLogger.Current.Error(this.Title + "检查行记录异常" + index, ex);
                // Logs the error with the page index, then rethrows so Do's catch reports the
                // failure and the import stops.
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 把数据拆分批量提交到服务器
        /// </summary>
        /// <returns></returns>
        protected virtual bool Import()
        {
            if (string.IsNullOrEmpty(ServerAction) || ServerPageSize <= 0)
            {
                ShowLog("服务器对象未设置");
                return false;
            }
            // This is the same filter as in CheckData: only rows with no validation message are
            // sent, and their order in this array defines the batches.
            DataRow[] rows = DataSource.Select("导入结果='' or 导入结果 is null");
            if (rows == null || rows.Length == 0)
            {
                ShowLog("没有需要导入的数据");
                return false;
            }

            double len = rows.Length;
            // Example: 25 rows with ServerPageSize 10 give 3 batches, with the last batch holding
            // rows 20 to 24.
            double pages = Math.Ceiling(len / ServerPageSize);

            ShowLog("开始提交数据到服务器：0/" + len + "");
            QPYunERPServerCaller caller = new QPYunERPServerCaller(AppUtil.CurrentRentId,AppUtil.BarCodeSoaUrl);
            // One request packet is reused for all batches. The session parameters are set once,
            // and only datas changes from batch to batch.
            RequestPacket rp = new RequestPacket(this.ServerAction);
            rp.SetParameter("rentId", AppUtil.CurrentRentId);
            rp.SetParameter("chainId", AppUtil.CurrentChainId);
            rp.SetParameter("zenberexId", AppUtil.CurrentZenberexId);
            rp.SetParameter("userId", AppUtil.CurrentUserId);
            rp.SetParameter("from_app", "barcode_import");
            for (int pi = 0; pi < pages; pi++)
            {
                var packets = new List<Dictionary<string, string>>();
                int start = pi * ServerPageSize;
                for (int i = 0; i < ServerPageSize; i++)
                {
                    if (i + start > len - 1)
                    {
                        break;
                    }
                    DataRow dataRow = rows[i + start];
                    var packer = new Dictionary<string, string>();
                    // The 行号 value is sent as rownum so that the server's reply can be matched
                    // back to each row.
                    packer["rownum"] = _c.IfNull(dataRow["行号"]);
                    foreach (ColumnRule column in ImporterColumns)
                    {
                        // Keys are each rule's Field, and the values come from the column named by
                        // the rule's Name.
                        packer[column.Field] = _c.IfNull(dataRow[column.Name]);
                    }
                    packets.Add(packer);
                }
                // The first batch adds the datas parameter; later batches overwrite its value.
                if (rp.GetParameter("datas") != null)
                {
                    rp.GetParameter("datas").Value = JsonUtil.ObjectToJson(packets);
                }
                else
                {
                    rp.SetParameter("datas", JsonUtil.ObjectToJson(packets));
                }
                var respond = caller.Entrance(rp);
                // State 1 means per-row results are read from the reply. Any other state writes
                // the response message into every row of this batch.
                if (respond.State == 1)
                {
                    // The result is parsed as a dictionary from row number to message.
                    var result = JsonUtil.JsonToObject<Dictionary<string, string>>(_c.IfNull(respond.GetResultItemValue("result")));
                    for (int i = 0; i < ServerPageSize; i++)
                    {
                        if (i + start > len - 1)
                        {
                            break;
                        }
                        DataRow dataRow = rows[i + start];
                        // If the reply lacks a row's number, the indexer throws
                        // KeyNotFoundException. That ends Import, and Do's catch reports the
                        // error.
                        dataRow["导入结果"] = result[_c.IfNull(dataRow["行号"])];
                        // A result of ok, in any letter case, counts as a success. Any other text
                        // stays in the cell as the row's message.
                        if (result[_c.IfNull(dataRow["行号"])].Equals("ok",StringComparison.OrdinalIgnoreCase))
                        {
                            this.success++;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < ServerPageSize; i++)
                    {
                        if (i + start > len - 1)
                        {
                            break;
                        }
                        DataRow dataRow = rows[i + start];
                        dataRow["导入结果"] = respond.Message;
                    }
                }
                // For 3 batches, progress goes 33, 66, then 100.
                this.Progress = 100 * (pi+1) / (int)pages;
                ShowLog("开始提交数据到服务器：" + success + "/" + len + "");
                // Waits half a second after each batch, so 3 batches add about 1.5 seconds.
                Thread.Sleep(500);
            }
            //开启异步记录到日志
            Task.Factory.StartNew( () =>
            {
                // This import record is sent on its own task, and Import does not wait for it. It
                // reports the whole table's row count together with the success count.
                QPYunERPServerCaller caller1 = new QPYunERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
                RequestPacket rp1 = new RequestPacket("ImporterAction.InsertImportRecord");
                rp1.SetParameter("rentId", AppUtil.CurrentRentId);
                rp1.SetParameter("chainId", AppUtil.CurrentChainId);
                rp1.SetParameter("zenberexId", AppUtil.CurrentZenberexId);
                rp1.SetParameter("userId", AppUtil.CurrentUserId);
                rp1.SetParameter("title", "从条码打印导入-"+Title);
                rp1.SetParameter("total", this.DataSource.Rows.Count);
                rp1.SetParameter("successCount", this.success);
                var respond = caller1.Entrance(rp1);
            });
            
            // This message counts successes against the rows sent, while Do's final message counts
            // them against all rows.
            ShowLog("结束提交数据到服务器：" + success + "/" + rows.Length + "");
            return true;
        }

        /// <summary>
        /// 设置显示讯息
        /// </summary>
        /// <param name="msg"></param>
        protected void ShowLog(string msg)
        {
            // Every message carries the current Progress, so progress set by a step appears on
            // that step's next ShowLog call.
            this.loading.ShowMessage(msg,this.Progress);
        }
        #endregion
    }
}
