using System.Data;
using System.IO;
using Stimulsoft.Report;
using System;
using BarCode;
using BarCode.Util;
using System.Collections;
using Xparts.QPYun.Contract.Data;
using Client.BELROBEX.Common;
using XFrame.Data;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using XFrame.Util;

namespace Client.BELROBEX.BLL
{
    public class BLLBarCode
    {
        /// <summary>
        /// 获得条码表头信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetBarCodeMasterInFo(string TypeID, string StrWhere, TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("GetBarCodeMaster");
            rp.SetParameter("typeid", TypeID);
            rp.SetParameter("strwhere", StrWhere);
            ResponsePacket resp = caller.Entrance(rp);

            // The "as" cast yields null when the item is missing or is not a DataTable. No
            // exception is raised for a failed call.
            return resp.GetResultItemValue("table") as DataTable;
        }

        /// <summary>
        /// 获得条码表体信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetBarCodeDetailInFo(string TypeID, string StrWhere, TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("GetBarCodeDetail");
            rp.SetParameter("typeid", TypeID);
            rp.SetParameter("strwhere", StrWhere);
            ResponsePacket resp = caller.Entrance(rp);

            return resp.GetResultItemValue("table") as DataTable;
        }

        public DataTable GetBindsChainInFo(string userCode, TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("BindsChainInFo");
            rp.SetParameter("usercode", userCode);
            ResponsePacket resp = caller.Entrance(rp);

            return resp.GetResultItemValue("table") as DataTable;
        }

        /// <summary>
        /// 验证登陆信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userPassWord"></param>
        /// <returns></returns>
        public DataTable CheckUser(string userName, string userPassWord, TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("GetLoginCheck");
            rp.SetParameter("username", userName);
            rp.SetParameter("userpasscode", userPassWord);
            ResponsePacket resp = caller.Entrance(rp);

            return resp.GetResultItemValue("table") as DataTable;
        }
        /// <summary>
        /// 获得报表打印目录
        /// </summary>
        public DataTable GetReportStyle(string billType, TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("PrintAction.GetPrintStyle");
            rp.SetParameter("bill_type", billType);
            rp.SetParameter("rentid", ctx.RentId);
            rp.SetParameter("chainid", ctx.ChainId);
            ResponsePacket resp = caller.Entrance(rp);
            // The failure is only logged; the result is still read, so the caller gets null when
            // report_style is absent.
            if (resp.State < 1)
            {
                Loger.WriteServerLog("[获取打印样式失败]参数:" + rp + ",返回结果:" + resp, "BLLBarCode.GetReportStyle", null, ctx);
            }

            return resp.GetResultItemValue("report_style") as DataTable;
        }

        /// <summary>
        /// 键值对
        /// </summary>
        public DataTable GetMacConfigInfo(TenantContext ctx)
        {
            DataCenterServerCaller caller = new DataCenterServerCaller();
            RequestPacket rp = new RequestPacket("CompanyAction.GetMacConfigInfo");
            rp.SetParameter("isprint", 1);
            rp.SetParameter("zenberexId", 48122);
            rp.SetParameter("rentid", ctx.RentId);
            rp.SetParameter("chainid", ctx.ChainId);
            ResponsePacket resp = caller.Entrance(rp);
            if (resp.State < 1)
            {
                // A failed call returns null, the same as a missing table, so callers must treat
                // null as "no configuration".
                return null; //无配置
            }
            return resp.GetResultItemValue("table") as DataTable;
        }

        public static string GetLoginTokenByUser(int userId)
        {
            DataCenterServerCaller caller = new DataCenterServerCaller();
            RequestPacket rp = new RequestPacket("UserCenterAction.GetLoginTokenByUser") { ShardId = 1 };
            rp.SetParameter("userid", userId);
            ResponsePacket resp = caller.Entrance(rp);
            // Only state 1 counts as success here, unlike the "> 0" checks elsewhere. On failure
            // an empty string is returned, never null.
            if (resp.State != 1)
            {
                JLogger.Current.Error("用户[" + userId + "]token查询失败->" + resp.Message);
                return string.Empty;
            }
            return resp.GetStringItemValue("tt");
        }
        public void SOACheck()
        {
            //品牌主应用是否集群
            DataCenterServerCaller caller = new DataCenterServerCaller();
            RequestPacket rp = new RequestPacket("GetLoginPrintIsUrl") { ShardId = 1 };
            rp.SetParameter("isUrl", 1);
            ResponsePacket resp = caller.Entrance(rp);
            // Only ever sets IsBak to 1; a later successful check does not reset it.
            if (resp.State <= 0)
            {
                AppUtil.IsBak = 1;
            }
        }

        /// <summary>
        /// Returns 1 whenever the token lookup succeeds, even if no usable address comes back. It
        /// returns 0 for a missing token, a failed lookup or any exception. On success it may
        /// overwrite the global AppUtil.BarCodeSoaUrl and PrintReportSoaUrl, which every later call
        /// in this class reads.
        /// </summary>
        public int CheckUserByToken(FrmArgs args, TenantContext ctx)
        {
            try
            {
                if (args == null || string.IsNullOrEmpty(args.CurrentToken))
                {
                    return 0;
                }

                DataCenterServerCaller caller = new DataCenterServerCaller();
                RequestPacket rp = new RequestPacket("GetLoginInfoByTokenForPrint") { ShardId = 1 };//ShardId 为1时数据中心分片集
                rp.SetParameter("token", args.CurrentToken);
                // The rent id from the context wins over the one in the args. When neither is
                // positive, no rentId parameter is sent.
                if (ctx.RentId > 0)
                {
                    rp.SetParameter("rentId", ctx.RentId);
                }
                else if (args.CurrentRentId > 0)
                {
                    rp.SetParameter("rentId", args.CurrentRentId);
                }

                ResponsePacket resp = caller.Entrance(rp);
                if (resp.State <= 0)
                {
                    JLogger.Current.Debug("[验证登陆失败soa]:" + AppUtil.XunPeiSoaUrl);
                    JLogger.Current.Debug("[验证登陆失败request]:" + rp.Action);
                    JLogger.Current.Debug("[验证登陆失败response]:" + resp);
                    return 0;
                }

                string soaUrl = _c.IfNull(resp.GetResultItemValue("soa_url"));
                string erpurl = _c.IfNull(resp.GetResultItemValue("erpurl"));
                string printSoaUrl = _c.ToString(resp.GetResultItemValue("print_url"));
                string printreportsoaUrl = _c.ToString(resp.GetResultItemValue("printreport_url"));
                // When soa_url is empty, both global addresses keep their previous values.
                if (_v.IsNotEmpty(soaUrl)) //不管如何保证返回可用的SOA地址
                {
                    AppUtil.BarCodeSoaUrl = string.IsNullOrEmpty(printSoaUrl) ? soaUrl : printSoaUrl;
                    // Must stay after the previous line: when printreport_url is empty it falls
                    // back to the BarCodeSoaUrl chosen just above. The use.local override below
                    // runs later, so PrintReportSoaUrl never picks up the local address.
                    AppUtil.PrintReportSoaUrl = string.IsNullOrEmpty(printreportsoaUrl) ? AppUtil.BarCodeSoaUrl : printreportsoaUrl;
                    //使用本地服务
                    if (_c.ToInt(System.Configuration.ConfigurationManager.AppSettings["use.local"]) == 1)
                    {
                        AppUtil.BarCodeSoaUrl = System.Configuration.ConfigurationManager.AppSettings["PRINT.SOA.URL"];
                    }
                    else  //通过带有租户信息的请求判断是否已切换为租户集群
                    {
                        // The probe goes to the address picked above (print_url, or soa_url when
                        // print_url is empty). If it fails, BarCodeSoaUrl falls back to soa_url,
                        // so a bad print_url never stays in use.
                        BelreMexERPServerCaller erpcaller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
                        RequestPacket erprp = new RequestPacket("GetLoginPrintIsUrlSoa");
                        erprp.SetParameter("isUrl", 1);
                        ResponsePacket erpresp = erpcaller.Entrance(erprp);
                        if (erpresp.State <= 0)
                        {
                            AppUtil.BarCodeSoaUrl = soaUrl;//当成需要切为租户集群
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                JLogger.Current.Error("[验证登陆异常]" + ex.Message);
                return 0;
            }
            return 1;
        }
        //设置自动提示
        public static ArrayList BindTextList(string tag, string keyword, TenantContext ctx)
        {
            // One request object serves every branch. The tags are distinct, so at most one branch
            // sets its action and sends.
            ArrayList list = new ArrayList();
            BelreMexERPServerCaller erpCaller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("");
            // Only the first page of 20 entries is requested for suggestions.
            rp.Pager = new Pager { PageIndex = 1, PageSize = 20 };
            rp.Version = 3;
            rp.SetParameter("rentid", ctx.RentId);
            rp.SetParameter("chainid", ctx.ChainId);
            if (tag.Equals("PRODNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                rp.Action = "ProductsAction.SearchProductsForPrint";
                rp.SetParameter("filed", "name");
                rp.SetParameter("keyword", keyword.Trim());

                ResponsePacket resp = erpCaller.Entrance(rp);
                if (resp.State > 0)
                {
                    DataTable table = resp.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!String.IsNullOrEmpty(_c.IfNull(row["name"])))
                            list.Add(_c.IfNull(row["name"]).Trim());
                    }
                }
            }
            if (tag.Equals("CODE", StringComparison.CurrentCultureIgnoreCase))
            {
                rp.Action = "ProductsAction.SearchProductsForPrint";
                rp.SetParameter("filed", "code");
                rp.SetParameter("keyword", keyword.Trim());
                ResponsePacket resp = erpCaller.Entrance(rp);
                if (resp.State > 0)
                {
                    DataTable table = resp.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!String.IsNullOrEmpty(_c.IfNull(row["code"])))
                            list.Add(_c.IfNull(row["code"]).Trim());
                    }
                }
            }
            if (tag.Equals("SUPPLYNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                rp.Action = "ProductsAction.SearchProductsForPrint";
                rp.SetParameter("filed", "supplyname");
                rp.SetParameter("keyword", keyword.Trim());
                ResponsePacket resp = erpCaller.Entrance(rp);
                if (resp.State > 0)
                {
                    DataTable table = resp.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        // DataRow lookup by column name ignores case, so this reads the column
                        // however the server cases it.
                        if (!string.IsNullOrEmpty(_c.IfNull(row["SUPPLYNAME"])))
                            list.Add(_c.IfNull(row["SUPPLYNAME"]).Trim());
                    }
                }
            }
            if (tag.Equals("ADRESS", StringComparison.CurrentCultureIgnoreCase))
            {
                rp.Action = "ProductsAction.SearchProductsForPrint";
                rp.SetParameter("filed", "addressname");
                rp.SetParameter("keyword", keyword.Trim());
                ResponsePacket resp = erpCaller.Entrance(rp);
                if (resp.State > 0)
                {
                    DataTable table = resp.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["addressname"])))
                            list.Add(_c.IfNull(row["addressname"]).Trim());
                    }
                }
            }
            if (tag.Equals("DRAWINGNO", StringComparison.CurrentCultureIgnoreCase))
            {
                rp.Action = "ProductsAction.SearchProductsForPrint";
                rp.SetParameter("filed", "drawingno");
                rp.SetParameter("keyword", keyword.Trim());
                ResponsePacket resp = erpCaller.Entrance(rp);
                if (resp.State > 0)
                {
                    DataTable table = resp.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["drawingno"])))
                            list.Add(_c.IfNull(row["drawingno"]).Trim());
                    }
                }
            }
            if (tag.Equals("FITCARNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                rp.Action = "ProductsAction.SearchProductsForPrint";
                rp.SetParameter("filed", "fitcarname");
                rp.SetParameter("keyword", keyword.Trim());
                ResponsePacket resp = erpCaller.Entrance(rp);
                if (resp.State > 0)
                {
                    DataTable table = resp.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["fitcarname"])))
                            list.Add(_c.IfNull(row["fitcarname"]).Trim());
                    }
                }
            }
            return list;
        }

        public static string DesEncrypt(string srcText)
        {
            // Uses the built-in default key; see the overload for the rules on key length and
            // failures.
            return DesEncrypt(srcText, "ENCRYPT_KEY_PLACEHOLDER");
        }
        public static string DesEncrypt(string srcText, string encryptKey)
        {
            // A null key throws here, outside the try. A key shorter than 8 characters returns ""
            // with nothing encrypted. Only the first 8 characters are used, so keys that share
            // them give the same output.
            if (encryptKey.Length < 8)
                return "";
            byte[] key = null;
            string result;
            // The IV is fixed, so the same text and key always produce the same Base64 string.
            byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            try
            {
                // DES needs exactly 8 key bytes. Non-ASCII characters take more than one UTF-8
                // byte each, so the key size is invalid, the call throws, and the catch returns
                // "". A null srcText also ends in "".
                key = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.UTF8.GetBytes(srcText);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, Keys), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // Writes the final padded block; without it the stream would hold an incomplete
                // ciphertext. With the default PKCS7 padding, 5 input bytes become 8 output bytes
                // (12 Base64 chars), and 8 input bytes become 16 (24 chars).
                cs.FlushFinalBlock();
                result = Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                result = "";
            }
            return result;
        }

        public DataTable GetRoute(TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("GetRoute");
            rp.SetParameter("chainid", ctx.ChainId);
            rp.SetParameter("rentid", ctx.RentId);
            ResponsePacket resp = caller.Entrance(rp);

            return resp.GetResultItemValue("RouteTable") as DataTable;
        }

        public DataTable GetStore(TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("GetAllStore");
            rp.SetParameter("chainid", ctx.ChainId);
            rp.SetParameter("rentid", ctx.RentId);
            ResponsePacket resp = caller.Entrance(rp);

            return resp.GetResultItemValue("StoreTable") as DataTable;
        }

        //返回单查询
        public DataTable GetReturnInfo(string begin, string end, string customer, string docno, string routeid, string store, TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("GetReturnInfo");
            rp.SetParameter("customerid", customer);
            rp.SetParameter("begindate", begin);
            rp.SetParameter("enddate", end);
            rp.SetParameter("chainid", ctx.ChainId);
            rp.SetParameter("rentid", ctx.RentId);
            rp.SetParameter("routeid", routeid);
            rp.SetParameter("docno", docno);
            rp.SetParameter("store", store);
            ResponsePacket resp = caller.Entrance(rp);

            return resp.GetResultItemValue("ReturnInfo") as DataTable;
        }

        /// <summary>
        /// 获得报表打印目录
        /// </summary>
        public ResponsePacket GetPrintStyles(string isView, string TypeID, TenantContext ctx, string flag = "3")
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("");
            rp.Action = "PrintAction.GetPrintStyleList";
            rp.Version = 3;
            rp.SetParameter("rentid", ctx.RentId);
            rp.SetParameter("chainid", ctx.ChainId);
            rp.SetParameter("isView", isView);
            rp.SetParameter("TypeID", TypeID);
            rp.SetParameter("flag", flag);
            ResponsePacket resp = caller.Entrance(rp);
            // Failures are logged but the packet is still returned, so callers must check State
            // themselves.
            if (resp.State < 1)
            {
                Loger.WriteServerLog("[获取样式列表失败]参数:" + rp + ",返回结果:" + resp, "BLLBarCode.GetPrintStyles", null, ctx);
            }

            return resp;
        }

        /// <summary>
        /// 维护打印服务报表样式
        /// </summary>
        /// <param name="action">动作</param>
        /// <param name="rdlcid">样式编号</param>
        /// <param name="reportname">样式名称</param>
        /// <param name="filedata">打印内容</param>
        /// <param name="isdefault">是否默认</param>
        /// <returns></returns>
        public ResponsePacket PrintStyleOperation(string action, string typeid, string printerNamer,
            string rdlcid, string reportname, string rguid, byte[] filedata, int isdefault, TenantContext ctx, string isview = "")
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("");
            rp.Action = "PrintAction.PrintStyleOperation";
            rp.Version = 3;
            rp.SetParameter("operation", action);
            rp.SetParameter("rentid", ctx.RentId);
            rp.SetParameter("chainid", ctx.ChainId);
            rp.SetParameter("userid", ctx.ErpUserId);
            // For type 2 or 37, isview is always sent empty, whatever the caller passed.
            if (_c.ToInt(typeid) == 2 || _c.ToInt(typeid) == 37)
            {
                isview = "";
            }
            rp.SetParameter("isview", isview);
            // "add" is tested on its own, outside the chain below. It matches none of those
            // branches, so it sends only flagid, reportname, filedata and rguid. Any other action
            // sends only the common parameters.
            if ("add".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                rp.SetParameter("flagid", typeid);
                // Apostrophes are stripped from the name before sending, in every branch that
                // sends reportname.
                rp.SetParameter("reportname", reportname.Trim().Replace("'", ""));
                // filedata is sent as UTF-8 text. A null array throws for "add" and "edit".
                rp.SetParameter("filedata", System.Text.UTF8Encoding.UTF8.GetString(filedata));
                rp.SetParameter("rguid", rguid.Trim());
            }
            if ("delete".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                rp.SetParameter("rdlcid", rdlcid);
            }
            else if ("edit".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                rp.SetParameter("rdlcid", rdlcid);
                rp.SetParameter("flagid", typeid);
                rp.SetParameter("filedata", System.Text.UTF8Encoding.UTF8.GetString(filedata));
                rp.SetParameter("reportname", reportname.Trim().Replace("'", ""));
            }
            else if ("rename".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase) || "setdefault".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase)
                || "copyadd".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                rp.SetParameter("rdlcid", rdlcid);
                rp.SetParameter("flagid", typeid);
                rp.SetParameter("reportname", reportname.Trim().Replace("'", ""));
                rp.SetParameter("printername", printerNamer);
                // "setdefault" always sends 1. "rename" and "copyadd" pass the caller's isdefault
                // through.
                if ("setdefault".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    rp.SetParameter("setdefault", "1");
                }
                else
                {
                    rp.SetParameter("setdefault", isdefault.ToString());
                }
            }

            ResponsePacket resp = caller.Entrance(rp);
            // The check is "<= 0" here, so State 0 is logged as a failure just like a negative
            // state.
            if (resp.State <= 0)
            {
                Loger.WriteServerLog("[保存样式失败]参数:" + rp + ",返回结果:" + resp, "BLLBarCode.PrintStyleOperation", null, ctx);
            }

            return resp;
        }

        /// <summary>
        /// 远程主机设置
        /// </summary>
        public ResponsePacket RemoteMacSet(int styleId, string pname, string mac, TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("");
            rp.Action = "PrintAction.PrintStyleOperation";
            rp.Version = 3;
            // Reuses the style operation action, with the operation fixed to "setmac".
            rp.SetParameter("operation", "setmac");
            rp.SetParameter("rentid", ctx.RentId);
            rp.SetParameter("chainid", ctx.ChainId);
            rp.SetParameter("userid", ctx.ErpUserId);
            rp.SetParameter("rdlcid", styleId);
            rp.SetParameter("printername", pname);
            rp.SetParameter("mac", mac);
            ResponsePacket resp = caller.Entrance(rp);
            if (resp.State < 1)
            {
                Loger.WriteServerLog("[打印主机设置失败]参数:" + rp + ",返回结果:" + resp, "BLLBarCode.RemoteMacSet", null, ctx);
            }

            return resp;
        }

        public ResponsePacket EditStylePictureDefault(int styleId, TenantContext ctx)
        {
            BelreMexERPServerCaller caller = new BelreMexERPServerCaller(ctx.RentId, AppUtil.BarCodeSoaUrl);
            RequestPacket rp = new RequestPacket("");
            rp.Action = "PrintAction.EditStylePictureDefault";
            rp.Version = 3;
            // The parameter names here use different casing (rentId, chainId, userId) from the
            // other style calls; keep them as they are when editing.
            rp.SetParameter("rentId", ctx.RentId);
            rp.SetParameter("chainId", ctx.ChainId);
            rp.SetParameter("userId", ctx.ErpUserId);
            rp.SetParameter("rdlcid", styleId);
            ResponsePacket resp = caller.Entrance(rp);
            if (resp.State < 1)
            {
                Loger.WriteServerLog("[设置图片分享样式失败]参数:" + rp + ",返回结果:" + resp, "BLLBarCode.EditStylePictureDefault", null, ctx);
            }

            return resp;
        }
    }
}
