using System.Data;
using Xparts.QPYun.Contract.Data;
using BarCode;
using BarCode.Util;
using Client.BELROBEX.Common;
using Xparts.VCS_SAAS.Common;
using System.Collections.Generic;
using XFrame.Util;

namespace Client.BELROBEX.BLL
{
    /// <summary>
    /// Wraps the PrintAction requests to the print services. Every request is built from a
    /// TenantContext, so the overloads without one use the current login.
    /// </summary>
    public class BLLPrint
    {
        /// <summary>
        /// 当前登录的租户（BarCode的配置）
        /// </summary>
        private static TenantContext CurrentContext()
        {
            // Built fresh on each call, so it reflects the AppUtil login values at the moment of
            // the call, not when this object was created.
            return new TenantContext() { RentId = AppUtil.CurrentRentId, ChainId = AppUtil.CurrentChainId, ErpUserId = AppUtil.CurrentUserId };
        }

        public ResponsePacket GetPrintInfo(string flagId, string docId, string rdlcId, string localversion)
        {
            return GetPrintInfo(flagId, docId, rdlcId, localversion, CurrentContext());
        }

        public ResponsePacket GetPrintInfo(string flagId, string docId, string rdlcId, string localversion, int isview, string parameterId)
        {
            // isview is turned into a string because the full overload defaults it to "" when it
            // is not given.
            return GetPrintInfo(flagId, docId, rdlcId, localversion, CurrentContext(), isview.ToString(), parameterId);
        }

        public ResponsePacket GetPrintStyle(string rdlcId)
        {
            return GetPrintStyle(rdlcId, CurrentContext());
        }

        /// <summary>
        /// 读取打印设置参数的集合
        /// </summary>
        /// <param name="ctx">租用公司</param>
        /// <returns></returns>
        public ResponsePacket GetPrintInfo(string flagId, string docId, string rdlcId, string localversion, TenantContext ctx, string isview = "", string parameterId = "")
        {
            // ctx must not be null because it is dereferenced straight away. The ShardId below
            // repeats the tenant id given to the caller.
            var caller = new QPYunERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            var packet = new RequestPacket("PrintAction.GetPrintInfo");
            packet.ShardId = ctx.RentId;
            packet.SetParameter("flag_id", flagId);
            packet.SetParameter("doc_id", docId);
            packet.SetParameter("rdlc_id", XFrame.Util._c.ToInt(rdlcId));
            packet.SetParameter("localversion", localversion);
            packet.SetParameter("parameterId", parameterId);
            packet.SetParameter("chainid", ctx.ChainId);
            packet.SetParameter("rentid", ctx.RentId);
            packet.SetParameter("userId", ctx.ErpUserId);
            packet.SetParameter("isview", isview);
            var ret = caller.Entrance(packet);
            // A State below 1 counts as failure. It is only logged, and the packet is still
            // returned, so callers must check State themselves.
            if (ret.State < 1)
            {
                Loger.WriteServerLog("[打印页面读取数据失败]参数:" + packet + ",返回结果:" + ret, "BLLPrint.GetPrintInfo", null, ctx);
            }
            return ret;
        }

        /// <summary>
        /// 读取打印数据【云服务获取打印数据】
        /// </summary>
        /// <param name="dic">条件参数</param>
        /// <param name="ctx">租户</param>
        public ResponsePacket GetPrintInfoByNewMethods(Dictionary<string, string> dic, TenantContext ctx)
        {
            string url = AppUtil.BarCodeSoaUrl;
            // isview "3" is real-time printing, which goes to the print report service instead of
            // the BarCode service.
            if (dic.ContainsKey("isview") && dic["isview"] == "3")
            {
                url = AppUtil.PrintReportSoaUrl;
            }
            // A "rentid" entry in dic wins over ctx. With neither, rentid is 0 and the request is
            // refused before any call is made.
            int rentid = dic.ContainsKey("rentid") ? _c.ToInt(dic["rentid"]) : (ctx != null ? ctx.RentId : 0);
            if (rentid == 0) { return new ResponsePacket(0, "租户信息不存在"); }
            // The chain id comes from the decoded "_ccd" entry. Without that key it stays empty
            // and the ctx fallback below applies.
            string chainidstr = dic.ContainsKey("_ccd") ? new Security().Decode(dic["_ccd"] ?? "").ToString() : "";

            var caller = new QPYunERPServerCaller(rentid, url);
            var packet = new RequestPacket("PrintAction.GetPrintInfoByNewMethods");
            packet.ShardId = rentid;
            packet.SetParameter("rentId", rentid);
            // The decoded chain id is used only when it converts to a positive number. Otherwise
            // ctx.ChainId is used, and with a null ctx no chainId is set here.
            if (_c.ToInt(chainidstr) > 0)
                packet.SetParameter("chainId", chainidstr);
            else if (ctx != null)
                packet.SetParameter("chainId", ctx.ChainId);
            if (ctx != null)
                packet.SetParameter("userId", ctx.ErpUserId);
            // Every dic entry goes out after the fixed parameters, including rentid, isview and
            // _ccd themselves.
            foreach (KeyValuePair<string, string> item in dic)
            {
                packet.ReplaceParameter(item.Key, item.Value);
            }
            var ret = caller.Entrance(packet);
            return ret;

        }

        /// <summary>   
        /// 打印【云服务获取打印数据】
        /// </summary>
        /// <param name="dic">条件参数</param>
        /// <param name="ctx">租户</param>
        public ResponsePacket RemotePrintBill(Dictionary<string, string> dic, TenantContext ctx)
        {
            string url = AppUtil.BarCodeSoaUrl;
            if (dic.ContainsKey("isview") && dic["isview"] == "3")
            {
                url = AppUtil.PrintReportSoaUrl;
            }
            // ctx may be null here; rentid then comes only from dic.
            int rentid = dic.ContainsKey("rentid") ? _c.ToInt(dic["rentid"]) : (ctx != null ? ctx.RentId : 0);
            string chainidstr = dic.ContainsKey("_ccd") ? new Security().Decode(dic["_ccd"] ?? "").ToString() : "";

            var caller = new QPYunERPServerCaller(rentid, url);
            var packet = new RequestPacket("PrintAction.PrinterForApp");
            packet.ShardId = rentid;
            packet.SetParameter("rentId", rentid);
            if (_c.ToInt(chainidstr) > 0)
                packet.SetParameter("chainId", chainidstr);
            else if (ctx != null)
                packet.SetParameter("chainId", ctx.ChainId);
            if (ctx != null)
                packet.SetParameter("userId", ctx.ErpUserId);
            foreach (KeyValuePair<string, string> item in dic)
            {
                packet.SetParameter(item.Key, item.Value);
            }
            var ret = caller.Entrance(packet);
            return ret;
        }

        /// <summary>
        /// 读取打印数据【旧】
        /// </summary>
        /// <param name="moduleId">模块ID</param>
        /// <param name="action">操作</param>
        /// <param name="ctx">租户</param>
        /// <param name="isview">isview=1为预览，isview=2为报表,isview=3实时打印</param>
        /// <returns></returns>
        public ResponsePacket GetPrintInfoByNew(string moduleId, string action, string isview, string conditionId, string reportId, TenantContext ctx)
        {
            string url = AppUtil.BarCodeSoaUrl;
            if (isview == "3")
            {
                url = AppUtil.PrintReportSoaUrl;
            }
            // Only the isview argument picks the URL here. ctx must not be null.
            var caller = new QPYunERPServerCaller(ctx.RentId, url);
            var packet = new RequestPacket("PrintAction.GetPrintInfoByNew");
            packet.ShardId = ctx.RentId;
            packet.SetParameter("rentId", ctx.RentId);
            packet.SetParameter("chainId", ctx.ChainId);
            packet.SetParameter("moduleid", moduleId);
            packet.SetParameter("action", action);
            packet.SetParameter("isview", isview);
            packet.SetParameter("cid", conditionId);
            packet.SetParameter("reportid", reportId);

            var ret = caller.Entrance(packet);
            return ret;
        }

        /// <summary>
        /// 读取打印模板
        /// </summary>
        /// <param name="rdlcId">打印模板ID</param>
        /// <param name="ctx">租用公司</param>
        /// <returns></returns>
        public ResponsePacket GetPrintStyle(string rdlcId, TenantContext ctx)
        {
            var caller = new QPYunERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            var packet = new RequestPacket("PrintAction.GetPrintStyleDetail");
            packet.SetParameter("rdlc_id", rdlcId);
            packet.SetParameter("chainid", ctx.ChainId);
            packet.SetParameter("rentid", ctx.RentId);
            var ret = caller.Entrance(packet);
            if (ret.State < 1)
            {
                Loger.WriteServerLog("[获取打印模板失败]参数:" + packet + ",返回结果:" + ret, "BLLPrint.GetPrintStyle", null, ctx);
            }
            return ret;
        }

        /// <summary>
        /// The fallback is the local clock in UTC as 14 digits, year to second. It is returned
        /// whenever the server call fails or throws.
        /// </summary>
        public static string GetServerUtcDate()
        {
            string dt = System.DateTime.UtcNow.ToString("yyyyMMddHHmmss");
            try
            {
                DataCenterServerCaller caller = new DataCenterServerCaller();
                RequestPacket packet = new RequestPacket("AccountAction.GetPlatformDate");
                packet.SetParameter("utc", "1");
                ResponsePacket ret = caller.Entrance(packet);
                if (ret.State > 0)
                {
                    // The server's "date" string is returned as given; this method does not check
                    // its format.
                    dt = ret.GetStringItemValue("date");
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and swallowed, so this method never throws to its caller.
                Loger.WriteServerLog("[获取系统日期异常]" + ex.Message, "BLLPrint.GetServerDate", null);
            }
            return dt;

        }

        /// <summary>
        /// 修改打印次数
        /// </summary>
        /// <param name="ctx">租用公司</param>
        /// <returns></returns>
        public ResponsePacket UpdatePrintQty(string billType, int billId, int userId, int isview, TenantContext ctx)
        {
            var caller = new QPYunERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            var packet = new RequestPacket("PrintAction.UpdatePrintQty");
            packet.SetParameter("billId", billId);
            packet.SetParameter("billType", billType);
            packet.SetParameter("isview", isview);
            packet.SetParameter("chainId", ctx.ChainId);
            packet.SetParameter("rentId", ctx.RentId);
            // userId comes from the argument, not ctx.ErpUserId.
            packet.SetParameter("userId", userId);
            var ret = caller.Entrance(packet);
            if (ret.State < 1)
            {
                Loger.WriteServerLog("修改打印次数失败,返回结果:" + ret, "PrintAction.UpdatePrintQty", null, ctx);
            }
            return ret;
        }

        /// <summary>
        /// 读取mac设置
        /// </summary>
        public DataTable GetMacForPrint(TenantContext ctx)
        {
            try
            {
                DataCenterServerCaller dataCall = new DataCenterServerCaller();
                var packetforp = new RequestPacket("CompanyAction.GetMacConfigInfoAll");
                packetforp.SetParameter("rentid", ctx.RentId);
                packetforp.SetParameter("chainid", ctx.ChainId);
                ResponsePacket retmac = dataCall.Entrance(packetforp);
                if (retmac.State > 0)
                {
                    // Returns null when State is not positive or when the call throws, so callers
                    // must handle null.
                    return retmac.GetDataTableItemValue("table");
                }
            }
            catch (System.Exception ex)
            {
                Loger.WriteServerLog("[查询打印mac设置]" + ex.Message, "BLLPrint.GetMacForPrint", null, ctx);
            }
            return null;
        }
    }

}
