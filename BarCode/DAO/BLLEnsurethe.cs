using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using BarCode.Entity;
using XFrame.Data;
using XFrame.DB;
using XFrame.Util;

namespace BarCode.DAO
{
    /// <summary>
    /// 开票：把单据写入税控系统的数据库（SQL Server）。每张单据写一行 tab_hastax（抬头，xtlsh 为自增流水号；
    /// 税控系统开票后填上 tax_number、invoiceamt，同步票号时读回），每条明细写一行 tab_taxbill（以 xtlsh 关联抬头）。
    /// Save 用 AppUtil.EnsuretheDBSetting；SaveOrder 用当前连锁的 AppUtil.EnsuretheDBSetting1，明细带上租户、连锁、
    /// 单据和明细（EnsureSyncTicketno1 按这些读回）。一次调用的单据在一个事务里写入；
    /// 同一单号还没开出票号的旧行先删去。
    /// </summary>
    public class BLLEnsurethe
    {
        private const string InsertBill = "insert into tab_hastax (xsdh,khdm,khmc,bz,date1,amt,taxpayerno,invoiceunit,"
            + "invoice_addr,invoice_tel,finance_tel,invoice_bank,invoice_bankno,syncState) values "
            + "(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,0); select cast(scope_identity() as int)";

        private const string InsertItem = "insert into tab_taxbill (xtlsh,rid,cid,xsdh,khmc,docid,doctype,docdetailid,"
            + "prodid,cpdm,cpmc,cpmc2,cpdw,qty,cpdj,price,bhsje,se,tlamt,taxrate,zkl,iscpy,taxtype,packnumber,syncState) "
            + "values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,"
            + "@p21,@p22,@p23,0)";

        private readonly EnsureLogger _logger = new EnsureLogger();

        /// <summary>
        /// 失败原因
        /// </summary>
        public EnsureLogger Logger
        {
            get { return _logger; }
        }

        public bool Save(List<EnsureThe> list)
        {
            return Write(AppUtil.EnsuretheDBSetting, list);
        }

        public bool SaveOrder(List<EnsureThe> list)
        {
            return Write(AppUtil.EnsuretheDBSetting1, list);
        }

        private bool Write(IDBSetting setting, List<EnsureThe> list)
        {
            if (list == null || list.Count == 0)
            {
                Logger.Error("请选择要开票的单据", null);
                return false;
            }
            DBHelper helper = new DBHelper(DbProvider.MsSql, setting.ToString());
            try
            {
                helper.Open();
            }
            catch (Exception ex)
            {
                Logger.Error("连接税控数据库失败：" + ex.Message, ex);
                return false;
            }
            DbTransaction transaction = helper.Connection.BeginTransaction();
            try
            {
                foreach (EnsureThe bill in list)
                {
                    Run(transaction, "delete from tab_taxbill where xsdh=@p0 and isnull(tax_number,'')=''", bill.XSDH);
                    Run(transaction, "delete from tab_hastax where xsdh=@p0 and isnull(tax_number,'')=''", bill.XSDH);
                    bill.XTLSH = _c.ToInt(Run(transaction, InsertBill, bill.XSDH, bill.KHDM, bill.KHMC, bill.BZ,
                        string.IsNullOrEmpty(bill.DATE1) ? (object)null : DateTime.Parse(bill.DATE1), bill.AMT,
                        bill.taxpayerno, bill.invoiceunit, bill.invoice_addr, bill.invoice_tel, bill.finance_tel,
                        bill.invoice_bank, bill.invoice_bankno));
                    foreach (EnsureTheItem item in bill.Items)
                    {
                        Run(transaction, InsertItem, bill.XTLSH, item.rentId, item.chainId, bill.XSDH, bill.KHMC,
                            bill.docId, item.docType ?? bill.docType ?? "", item.detailId, item.prodId, item.CPDM,
                            item.cpmc, item.cpmc2, item.cpdw, item.cpsl, item.cpdj, item.hsdj, item.bhsje, item.se,
                            item.hsje, item.sl, item.zkl, item.cpy, item.tax_categorycode, item.packnumber);
                    }
                }
                transaction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                Logger.Error("写入税控数据库失败：" + ex.Message, ex);
                return false;
            }
            finally
            {
                helper.Close();
            }
        }

        /// <summary>
        /// 执行一条带参数（@p0、@p1……依次对应 values）的语句，返回第一行第一列
        /// </summary>
        private static object Run(DbTransaction transaction, string sql, params object[] values)
        {
            using (DbCommand command = transaction.Connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = values[i] ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// 开票失败的原因（EMessages，给界面显示），同时写入日志
        /// </summary>
        public class EnsureLogger
        {
            private readonly StringBuilder _messages = new StringBuilder();

            public StringBuilder EMessages
            {
                get { return _messages; }
            }

            public void Error(string message, Exception ex)
            {
                _messages.Append(message);
                new JLogger(typeof(BLLEnsurethe)).Error(message, ex);
            }
        }
    }
}
