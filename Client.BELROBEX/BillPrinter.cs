using System;
using System.Data;
using System.Text;
using BarCode.Util;
using System.Windows.Forms;
using System.Configuration;
using Xparts.QPYun.Contract.Data;
using XFrame.Data;
using XFrame.Util;
using Stimulsoft.Report;

namespace Client.BELROBEX
{
    /// <summary>
    /// 打印配置
    /// </summary>
    public class BillPrinterData
    {
        /// <summary>
        /// 开设商ID
        /// </summary>
        public int ZenberexId { get; set; }
        /// <summary>
        /// 租户ID
        /// </summary>
        public int RentId { get; set; }
        /// <summary>
        /// 连锁ID
        /// </summary>
        public int ChainId { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string BillType { get; set; }
        /// <summary>
        /// 单据ID
        /// </summary>
        public int BillId { get; set; }
        /// <summary>
        /// 打印样式ID
        /// </summary>
        public int RdlcId { get; set; }
        /// <summary>
        /// 打印份数
        /// </summary>
        public int PrintNumber { get; set; }
        /// <summary>
        /// 登录令牌
        /// </summary>
        public string LoginToken { get; set; }
        /// <summary>
        /// 打印xml数据
        /// </summary>
        public string XmlDatas { get; set; }
    }

    /// <summary>
    /// 打印封装
    /// </summary>
    public class BillPrinter
    {
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="data">打印配置</param>
        public static void Print(BillPrinterData data)
        {
            try
            {
                // The data source and a positive style id are both required, or printing stops
                // after a message.
                if (string.IsNullOrEmpty(data.XmlDatas))
                {
                    MessageBox.Show("数据源不存在", "提示信息");
                    return;
                }
                if (data.RdlcId <= 0)
                {
                    MessageBox.Show("打印样式不存在", "提示信息");
                    return;
                }
                

                //设置样式
                StiReport report = new StiReport();
                RequestPacket rp = new RequestPacket("PlatformConfigAction.GetRentPrintStyleByStyleId");
                rp.SetParameter("rentid", data.RentId);
                rp.SetParameter("chainid", data.ChainId);
                rp.SetParameter("userid", data.UserId);
                rp.SetParameter("id", data.RdlcId);
                ResponsePacket rep = new DataCenterServerCaller().Entrance(rp);
                // Any state other than 1 is reported as a missing style.
                if (rep.State != 1)
                {
                    MessageBox.Show("打印样式不存在", "提示信息");
                    return;
                }
                DataTable table = rep.GetDataTableItemValue("table");
                // Uses the style text from the first returned row.
                byte[] bytes = Encoding.UTF8.GetBytes(_c.IfNull(table.Rows[0]["style_contrent"]));
                report.Load(bytes);

                //打印
                DataTable source = (DataTable)(_c.XmlString2Object<DataTable>(data.XmlDatas));
                report.RegData(GenBarCodePrintTable(source, data));
                // Renders without a progress window, then prints without a print dialog.
                report.Render(false);
                report.Print(false); 
            }
            catch (Exception ex)
            {
                // Logs the error, then passes it back to the caller.
                Loger.WriteServerLog(ex.Message, "BillPrinter.Print", ex);
                throw ex;
            }
        }
        public static DataTable GenBarCodePrintTable(DataTable source, BillPrinterData data)
        {
            string batch = "";
            // A null source gives a null result.
            if (source == null)
            {
                return null;
            }
            // Works on a copy so the caller's table never gains the QR columns.
            source = source.Copy();

            bool hasProdcode = source.Columns.Contains("prodcode");
            bool hasProdId = source.Columns.Contains("prodid");
            bool hasWhId = source.Columns.Contains("whid");
            bool hasStockId = source.Columns.Contains("stkid");

            // Each QR column is added only when its source columns exist, and the loop below uses
            // the same checks before writing.
            if (hasProdcode && !source.Columns.Contains("汽配云统一二维码"))
            {
                source.Columns.Add(new DataColumn("汽配云统一二维码", typeof(string)));
            }
            if (hasProdcode && hasProdId && !source.Columns.Contains("本店电商二维码"))
            {
                source.Columns.Add(new DataColumn("本店电商二维码", typeof(string)));
            }
            if (hasWhId && hasStockId && !source.Columns.Contains("仓位统一二维码"))
            {
                source.Columns.Add(new DataColumn("仓位统一二维码", typeof(string)));
            }
            if (hasProdId && !source.Columns.Contains("小程序二维码"))
            {
                source.Columns.Add(new DataColumn("小程序二维码", typeof(string)));
            }

            int writeLine = _c.ToInt(ConfigurationManager.AppSettings["WriteLine"]);

            // Clone copies only the schema, including the QR columns added above, so ImportRow
            // keeps every value. It must come after those columns are added.
            DataTable dataTable = source.Clone();
            foreach (DataRow row in source.Rows)
            {
                if (hasProdId && hasProdcode)
                {
                    // If there is no 批次条码 column, the read throws and is ignored, so batch stays
                    // empty and the plain product code is used.
                    try
                    {
                        batch = _c.ToString(row["批次条码"]);
                    }
                    catch
                    { }
                    row["汽配云统一二维码"] = string.Format("https://r.partshub.example?a=p&pcd={0}&pid={1}&x={2}", new object[] { row["prodcode"], row["prodid"], data.ZenberexId });
                    // The batch code is appended only when the row has one.
                    if (!string.IsNullOrEmpty(batch))
                    {
                        row["汽配云统一二维码"] = string.Format("https://r.partshub.example?a=p&pcd={0}&pid={1}&x={2}&batchcode={3}", row["prodcode"], row["prodid"], data.ZenberexId, batch);
                    }
                    row["本店电商二维码"] = string.Format("http://{0}.partshub.example?pcd={1}&pid={2}", data.ZenberexId, row["prodcode"], row["prodid"]);
                }
                if (hasWhId && hasStockId)
                {
                    row["仓位统一二维码"] = string.Format("https://r.partshub.example?a=hj&id={0}&c={1}&x={2}", new object[] { row["whid"], row["stkid"], data.ZenberexId });
                }

                if (hasProdId)
                {
                    row["小程序二维码"] = string.Format("https://{0}.partshub.example/weidian/Product/MiniProductDetailPage?pid={1}", data.ZenberexId, row["prodid"]);
                }

                // Rounds the sheet count up, so 1.2 becomes 2 copies. Rows with zero or negative
                // counts are left out, but their QR fields are still filled in the copy.
                decimal printNum = Math.Ceiling(_c.ToDecimal(row["打印张数"]));
                if (printNum <= 0)
                {
                    continue;
                }

                for (int j = 0; j < printNum; j++)
                {
                    dataTable.ImportRow(row);
                }
                // When the WriteLine setting is 1, an odd copy count gets one blank row, so every
                // product fills an even number of rows. For example, 3 copies become 4 rows.
                if (writeLine == 1 && printNum % 2 != 0)
                {
                    dataTable.Rows.Add(dataTable.NewRow());
                }
            }
            
            return dataTable;
        }
    }
}
