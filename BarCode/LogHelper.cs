/*
 * Sends client error logs to the local logger and to a remote service, and builds the service call
 * used for that. The overload that takes a tenant context only adds tenant ids to the message
 * text, then delegates to the three-argument WriteServerLog. That method logs locally, packs the
 * message into a RequestPacket and sends it through EpcEntrance. EpcEntrance picks an endpoint
 * name by checking whether the configured service URL contains https.
 */
using System;
using System.Linq;
using Xparts.QPYun.Contract;
using Xparts.QPYun.Contract.Data;
using XFrame.Client;
using Newtonsoft.Json;
using QPYun.Service.Utils;
namespace BarCode
{
    public class LogHelper
    {
        /// <summary>
        /// 保存客户端出错日志到服务器
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        public static bool WriteServerLog(string log, string action, Exception ex)
        {
            // flag starts true, so a call that completes with a response State of zero or below
            // still returns true; only an exception from local logging, packet building or the
            // remote call makes it false.
            bool flag = true;
            try
            {
                //记录到本地日志文件
                XFrame.Data.JLogger.Current.Error(action, log, ex);

                //只能是记录到数据库中
                RequestPacket request = new RequestPacket("LogManageAction.AddClientLog");
                request.SetParameter("log", log);//错误日志
                request.SetParameter("actionname", action);//错误的规则方法
                // A null exception is sent as an empty string rather than null.
                request.SetParameter("logex", ex == null ? "" : ex.ToString());//错误的具体信息

                ResponsePacket response = EpcEntrance(request);
                if (response.State > 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// 保存客户端出错日志到服务器，附带租户信息
        /// </summary>
        public static bool WriteServerLog(string log, string action, Exception ex, Client.BELROBEX.Common.TenantContext ctx)
        {
            // With a context, the tenant ids are appended in brackets, for example message "x"
            // with RentId 1, ChainId 2 and ErpUserId 3 becomes "x[rentid:1,chainid:2,userid:3]"; a
            // null context leaves the text unchanged.
            return WriteServerLog(ctx == null ? log : string.Format("{0}[rentid:{1},chainid:{2},userid:{3}]", log, ctx.RentId, ctx.ChainId, ctx.ErpUserId), action, ex);
        }

        /// <summary>
        /// 记录到本地日志文件
        /// </summary>
        public static void WriteErrorLog(string log, Exception ex)
        {
            XFrame.Data.JLogger.Current.Error(log, ex);
        }

        public static ResponsePacket EpcEntrance(RequestPacket request)
        {
            // Throws before any caller is built when no URL is configured; WriteServerLog catches
            // this and returns false.
            if (string.IsNullOrEmpty(AppUtil.EpcSoaUrl))
            {
                throw new Exception("服务请求地址不存在！");
            }
            string noSSLEndPointName = "SOADataGeter";
            string sslEndPoitName = "LorsaNexSOADataGeter";

            // Any URL that contains "https" anywhere, compared in lower case, selects the SSL
            // endpoint name; every other URL uses the plain one.
            EPCServiceCaller caller = new EPCServiceCaller()
            {
                EndPointName = AppUtil.EpcSoaUrl.ToLower().Contains("https") ? sslEndPoitName : noSSLEndPointName,
                ServiceUrl = AppUtil.EpcSoaUrl
            };
            return caller.Entrance(request);
        }

    }
}
