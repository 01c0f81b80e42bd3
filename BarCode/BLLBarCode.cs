using BarCode.Util;
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Xml;
using Xparts.QPYun.Contract.Data;
using XFrame.Util;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using XFrame.Json;
using XFrame.Data;
using BarCode.Controls;
using System.Linq;
using System.DirectoryServices;

namespace BarCode
{
    /// <summary>
    /// Each call builds a new caller and request. Most use BelreMexERPServerCaller with
    /// AppUtil.CurrentRentId and AppUtil.BarCodeSoaUrl as they are when the method runs. Login,
    /// company and version calls go through DataCenterServerCaller instead.
    /// </summary>
    public class BLLBarCode
    {
        /// <summary>
        /// 获取条码标签数据(款号条码或库存条码)
        /// </summary>
        /// <param name="typeID">标签类型 PP：款号条码 ST：库存条码</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="groupBy">分组</param>
        /// <param name="pageIndex">从第几页显示</param>
        /// <param name="pageSize">显示多少行</param>
        /// <param name="orderBy">排序</param>
        /// <returns></returns>
        public DataSet GetBarCodeMasterInFo(string typeID, string strWhere, string groupBy = "", int pageIndex = 1, int pageSize = 9999, string orderBy = "")
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("GetBarCodeMaster");
            request.SetParameter("typeid", typeID);
            request.SetParameter("strwhere", strWhere);
            request.SetParameter("groupBy", groupBy);
            request.SetParameter("orderBy", orderBy);
            request.Pager.PageIndex = pageIndex;
            request.Pager.PageSize = pageSize;
            var response = client.Entrance(request);
            // The method returns null both when State is not 1 and when "ds" is missing or not a
            // DataSet.
            if (response.State != 1)
            {
                return null;
            }
            var ds = response.GetResultItemValue("ds");
            return ds as DataSet;
        }


        /// <summary>
        /// Note that orderBy comes before groupBy here, the reverse of GetBarCodeMasterInFo.
        /// Positional callers must watch the order. The default page size is 99999, against 9999
        /// there.
        /// </summary>
        public DataSet GetBarCodeDetailInFo(string TypeID, string StrWhere, string orderBy = "", string groupBy = "", int pageIndex = 1, int pageSize = 99999)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("GetBarCodeDetail");
            request.SetParameter("typeid", TypeID);
            request.SetParameter("strwhere", StrWhere);
            request.SetParameter("groupBy", groupBy);
            request.SetParameter("orderBy", orderBy);
            request.Pager.PageIndex = pageIndex;
            request.Pager.PageSize = pageSize;
            var response = client.Entrance(request);
            if (response.State != 1)
            {
                return null;
            }
            var ds = response.GetResultItemValue("ds");
            return ds as DataSet;
        }

        /// <summary>
        /// XL 用户编码
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public DataTable GetBindsChainInFo(string UserCode)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("XtChainAction.GetUserChains");
            request.SetParameter("code", UserCode);
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);

            var response = client.Entrance(request);
            if (response.State == 1)
            {
                return response.GetResultItemValue("dt") as DataTable;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This shares its action with UpdatePrintNumByPPProduct. The two differ only in the key
        /// the batch JSON goes under: "jsonBatchCode" here, "jsonBatchCodeforProduct" there.
        /// </summary>
        public int UpdatePrintNumByPP(string details, string jsonBatchCode)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.UpdatePrintNumByPP");
            // Version 3 is set on the PrintAction update, style-list and style-operation requests,
            // and on BindTextList. The other requests leave it unchanged.
            request.Version = 3;
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("details", details);
            request.SetParameter("jsonBatchCode", jsonBatchCode);
            var response = client.Entrance(request);
            return response.State;
        }

        /// <summary>
        /// 更新打印次数（销退单、入库通知单、采购入库退货单）
        /// </summary>
        /// <param name="details"></param>
        /// <param name="orderType">1:销退单，2：入库通知单，3：采购入库退货单</param>
        /// <returns></returns>
        public int UpdatePrintNumFor(string details, string orderType)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.UpdatePrintNum");
            request.Version = 3;
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("details", details);
            request.SetParameter("orderType", orderType);
            var response = client.Entrance(request);
            return response.State;
        }



        public int UpdatePrintNumByPPProduct(string details, string jsonBatchCode)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.UpdatePrintNumByPP");
            request.Version = 3;
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("details", details);
            // This uses the same action as UpdatePrintNumByPP, but the batch JSON is sent under
            // "jsonBatchCodeforProduct".
            request.SetParameter("jsonBatchCodeforProduct", jsonBatchCode);
            var response = client.Entrance(request);
            return response.State;
        }

        /// <summary>
        /// There is no State check. The result is null whenever "table" is missing or is not a
        /// DataTable.
        /// </summary>
        public DataTable CheckUser(string UserName, string UserPassWord)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("GetLoginCheck");
            request.SetParameter("username", UserName);
            request.SetParameter("userpasscode", UserPassWord);
            var response = client.Entrance(request);
            var table = response.GetResultItemValue("table");
            return table as DataTable;
        }

        /// <summary>
        /// 4、条码打印模板权限
        /// </summary>
        /// <returns>00:都没权限</returns>
        public string CheckPopedom()
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStylePopedom");
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            var response = client.Entrance(request);
            if (response.State == 1)
            {
                // The two counts are joined as text, not added. "1" and "0" give "10", and a count
                // of "12" with "3" gives "123". The result is two characters only when each value
                // is a single character.
                var prodCount = _c.IfNull(response.GetResultItemValue("prodCount"));
                var stkidCount = _c.IfNull(response.GetResultItemValue("stkidCount"));
                return prodCount + stkidCount;
            }
            else
                return "00";
        }

        public DataTable GetReportStyle(string billType)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.GetPrintStyle");
            request.SetParameter("bill_type", billType);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            var response = client.Entrance(request);
            // There is no State check here either. A missing "report_style" item gives null.
            return response.GetResultItemValue("report_style") as DataTable;
        }

        /// <summary>
        /// 获取支付类型和销售类型
        /// </summary>
        public DataSet GetPaymentAndRoute()
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("BarCodeAction.GetPaymentAndRoute");
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            var response = client.Entrance(request);
            // This call accepts any positive State, while most calls here require exactly 1.
            if (response.State > 0)
            {
                var ds = new DataSet();
                // A table is added only when its item is present. If neither is present, the
                // result is an empty DataSet, not null. Each present item is expected to be a
                // DataTable.
                if (response.GetResultItemValue("payment") != null)
                {
                    var payment = response.GetResultItemValue("payment") as DataTable;
                    // The table names are set so callers can look them up as ds.Tables["payment"]
                    // and ds.Tables["route"].
                    payment.TableName = "payment";
                    ds.Tables.Add(payment);
                }
                if (response.GetResultItemValue("route") != null)
                {
                    var route = response.GetResultItemValue("route") as DataTable;
                    route.TableName = "route";
                    ds.Tables.Add(route);
                }
                return ds;
            }
            else
                return null;
        }

        /// <summary>
        /// 获取当前登录用户所属公司列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetMyCompanys()
        {
            var client = new DataCenterServerCaller();
            var request = new RequestPacket("CompanyAction.GetMyCompanys");
            request.SetParameter("dcUserId", AppUtil.DcsUserId);
            request.SetParameter("noRentId", AppUtil.CurrentRentId);
            request.Pager.PageIndex = 1;
            // At most 1000 companies come back from this single page.
            request.Pager.PageSize = 1000;
            var response = client.Entrance(request);
            return response.GetResultItemValue("dt") as DataTable;
        }
        /// <summary>
        /// 获取登录企业信息
        /// </summary>
        /// <returns></returns>
        public ResponsePacket GetLoginedCompanyInfoWithToken(int xid)
        {
            var client = new DataCenterServerCaller();
            var request = new RequestPacket("UserCrenterAction.GetLoginedCompanyInfoWithToken");
            request.SetParameter("token", AppUtil.LocalToken);
            request.SetParameter("xid", xid);
            var response = client.Entrance(request);
            return response;
        }
        /// <summary>
        /// 验证非中心的登录用户
        /// </summary>
        /// <param name="token"></param>
        /// <param name="chainid"></param>
        /// <returns></returns>
        public int CheckUserByToken(string token, string chainid)
        {
            var client = new DataCenterServerCaller();
            var request = new RequestPacket("GetLoginedUserByTokenForPrint");
            // The token-based login, version and print-login calls all pin ShardId to 1.
            request.ShardId = 1;
            request.SetParameter("token", token);
            var response = client.Entrance(request);
            // On failure this returns 0 before touching any AppUtil value or saved config, so the
            // earlier login state is left in place.
            if (response.State <= 0)
            {
                return 0;
            }
            // The rent id comes from the response, but the chain id comes from the argument. Every
            // later BelreMexERPServerCaller call reads these AppUtil values, so they take effect
            // only for calls made after this one.
            AppUtil.CurrentRentId = _c.ToInt(response.GetResultItemValue("rentid"));
            AppUtil.CurrentChainId = _c.ToInt(chainid);
            AppUtil.DcsUserId = _c.ToInt(response.GetResultItemValue("id"));
            AppUtil.CurrentUserCode = _c.IfNull(response.GetResultItemValue("code"));
            var soaUrl = _c.IfNull(response.GetResultItemValue("soa_url"));
            // The login token is saved only inside this branch, so a response without soa_url does
            // not persist the token.
            if (_v.IsNotEmpty(soaUrl))
            {
                // The server's SOA URL is written to config only when the "use.local" app setting
                // converts to 0. Any other value keeps the locally configured URL.
                if (_c.ToInt(ConfigurationManager.AppSettings["use.local"]) == 0)
                {
                    AppUtil.SaveConfig("BarCode.SOA.URL", soaUrl);
                }
                AppUtil.SaveConfig("LoginToken", token);
            }
            return 1;

        }


        /// <summary>
        /// 验证非中心的登录用户(传 rentid)此方法 取代  CheckUserByToken(string token, string chainid)
        /// </summary>
        /// <param name="token"></param>
        /// <param name="rentid"></param>
        /// <param name="chainid"></param>
        /// <returns></returns>
        public int CheckUserByToken(string token, string rentid, string chainid)
        {
            var client = new DataCenterServerCaller();
            var request = new RequestPacket("GetLoginedUserByTokenForBarCode");
            request.ShardId = 1;
            request.SetParameter("token", token);
            request.SetParameter("rentid", rentid);
            request.SetParameter("chainid", chainid);
            var response = client.Entrance(request);
            if (response.State <= 0)
            {
                return 0;
            }
            AppUtil.CurrentRentId = _c.ToInt(response.GetResultItemValue("rentid"));
            // As in the two-argument overload, the chain id is taken from the argument, not from
            // the response, even though it is also sent to the server.
            AppUtil.CurrentChainId = _c.ToInt(chainid);
            AppUtil.DcsUserId = _c.ToInt(response.GetResultItemValue("id"));
            AppUtil.CurrentUserCode = _c.IfNull(response.GetResultItemValue("code"));
            var soaUrl = _c.IfNull(response.GetResultItemValue("soa_url"));
            if (_v.IsNotEmpty(soaUrl))
            {
                if (_c.ToInt(ConfigurationManager.AppSettings["use.local"]) == 0)
                {
                    AppUtil.SaveConfig("BarCode.SOA.URL", soaUrl);
                }
                AppUtil.SaveConfig("LoginToken", token);
            }
            return 1;

        }




        public string[] checkUpdate(string LoadFile)
        {
            try
            {
                // The result is [0] = "Y" or "N" for an update needed, [1] = the server version,
                // and [2] = the download URL.
                string[] UpdateMessage = new string[3];
                string XMLFileUrl = LoadFile.Trim() + "\\config\\update.xml";
                if (LoadFile.EndsWith("\\"))
                {
                    XMLFileUrl = LoadFile.Trim() + "config\\update.xml";
                }
                string Verson = string.Empty;   //程序当前版本号   
                string NewVerson = string.Empty;//程序最新版本版本号   
                string Url = string.Empty;//下载Url   

                //读取XML文件   
                XmlDocument xmlDoc = new XmlDocument();
                // With XmlResolver set to null, no external DTD or entity is fetched while the
                // file loads.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(XMLFileUrl);
                // Only direct children of an "Update" root are read, matched by the exact name
                // "Verson". If several are present, the last one wins. A missing root makes the
                // loop throw, which ends in the catch below.
                XmlNode root = xmlDoc.SelectSingleNode("Update");
                foreach (XmlNode node in root)
                {
                    if (node.Name == "Verson")
                    {
                        Verson = node.InnerText.Trim();
                    }
                }

                //获取XML从服务端获取更新配置文件  
                var client = new DataCenterServerCaller();
                var request = new RequestPacket("BelreMexAdminAction.GetPrintVersion");
                request.ShardId = 1;
                var response = client.Entrance(request);
                // If the call fails, version and URL stay empty and the comparison below still
                // runs.
                if (response.State == 1)
                {
                    NewVerson = _c.IfNull(response.GetResultItemValue("version"));
                    Url = _c.IfNull(response.GetResultItemValue("url"));
                }
                //对比   
                if (NewVerson.Trim().Equals(Verson.Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    UpdateMessage[0] = "N";
                }
                else
                {
                    UpdateMessage[0] = "Y";
                }
                UpdateMessage[1] = NewVerson;
                UpdateMessage[2] = Url;
                return UpdateMessage;
            }
            catch (Exception)
            {
                throw new Exception("更新出现错误，请确认网络连接无误后重试！");
            }
        }

        /// <summary>
        /// 绑定DropDownbox
        /// </summary>
        /// <param name="tag">PRODNAME：商品名称 CODE:商品编码 SUPPLYNAME：供方名称 ADRESS：存放地址 DRAWINGNO:零件图号 Fitcarname:车型名称</param>
        /// <param name="keyword">关键字</param>
        /// <param name="pageIndex">当前页</param>
        /// <returns></returns>
        public static ArrayList BindTextList(string tag, string keyword, int pageIndex = 1)
        {
            ArrayList comboxItems = new ArrayList();
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("");
            // All tags share page 1 with 20 rows. The pageIndex argument is only sent as a
            // parameter by the SUGGEST* tags, and MYBRANDS replaces the pager with 10 rows.
            request.Pager = new Pager { PageIndex = 1, PageSize = 20 };
            request.Version = 3;
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);

            // Tags are matched ignoring case under the current culture. An unknown tag makes no
            // request and returns an empty list. keyword must not be null for any known tag,
            // because it is trimmed.
            if (tag.Equals("PRODNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.SearchProductsForPrint";
                // The parameter key is spelled "filed" in every branch. Renaming it changes what
                // the server receives.
                request.SetParameter("filed", "name");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("sortProp", "length(name)");

                ResponsePacket response = client.Entrance(request);
                if (response.State > 0)
                {
                    // When State > 0, the response is assumed to carry a DataTable under "table";
                    // a missing item makes the loop throw.
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        // Rows with an empty value are skipped. The trimmed text is shown, and the
                        // whole row is kept in ObjValue so callers can read its other columns.
                        if (!string.IsNullOrEmpty(_c.IfNull(row["name"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["name"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("CODE", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.SearchProductsForPrint";
                request.SetParameter("filed", "code");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("sortProp", "length(code)");
                ResponsePacket response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["code"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["code"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("SUPPLYNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.SearchProductsForPrint";
                request.SetParameter("filed", "supplyname");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("sortProp", "length(supplyname)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        // "SUPPLYNAME" still finds a "supplyname" column, because DataRow lookup
                        // by column name falls back to a case-insensitive match.
                        if (!string.IsNullOrEmpty(_c.IfNull(row["SUPPLYNAME"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["SUPPLYNAME"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("ADRESS", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.SearchProductsForPrint";
                request.SetParameter("filed", "addressname");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("sortProp", "length(addressname)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["addressname"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["addressname"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("DRAWINGNO", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.SearchProductsForPrint";
                request.SetParameter("filed", "drawingno");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("sortProp", "length(drawingno)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["drawingno"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["drawingno"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("FITCARNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.SearchProductsForPrint";
                request.SetParameter("filed", "fitcarname");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("sortProp", "length(fitcarname)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["fitcarname"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["fitcarname"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }

            #region 因为自动提示  原来的
            else if (tag.Equals("SUGGESTSUPPLYNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                // Every SUGGEST* branch sorts and reads the "name" column, whatever field is
                // searched.
                request.Action = "ProductsAction.GetSuggestData";
                request.SetParameter("filed", "suggestsupplyname");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("pageIndex", pageIndex);
                request.SetParameter("sortProp", "length(name)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["name"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["name"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("SUGGESTCUSTOMERNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.GetSuggestData";
                request.SetParameter("filed", "suggestcustomername");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("pageIndex", pageIndex);
                request.SetParameter("sortProp", "length(name)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["name"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["name"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("SUGGESTADDRESSNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.GetSuggestData";
                request.SetParameter("filed", "suggestaddressname");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("pageIndex", pageIndex);
                request.SetParameter("sortProp", "length(name)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["name"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["name"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("SUGGESTPRODUCTNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.GetSuggestData";
                request.SetParameter("filed", "suggestproductname");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("pageIndex", pageIndex);
                request.SetParameter("sortProp", "length(name)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["name"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["name"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("SUGGESTFITCARNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.GetSuggestData";
                request.SetParameter("filed", "suggestfitcarname");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("pageIndex", pageIndex);
                request.SetParameter("sortProp", "length(name)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["name"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["name"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("SUGGESTUSERSNAME", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.GetSuggestData";
                request.SetParameter("filed", "suggestusersname");
                request.SetParameter("keyword", keyword.Trim());
                request.SetParameter("pageIndex", pageIndex);
                request.SetParameter("sortProp", "length(name)");
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    var table = response.GetResultItemValue("table") as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["name"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["name"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            else if (tag.Equals("MYBRANDS", StringComparison.CurrentCultureIgnoreCase))
            {
                request.Action = "ProductsAction.GetProductMyBrands";
                request.SetParameter("name", keyword.Trim());
                request.SetParameter("sortProp", "length(name)");
                // MYBRANDS replaces the shared pager, so it returns at most 10 rows instead of 20.
                request.Pager = new Pager { PageIndex = 1, PageSize = 10 };
                var response = client.Entrance(request);
                if (response.State > 0)
                {
                    // The table is taken from the first result item by position, not by name, so
                    // it depends on the item order in the response.
                    var table = response.Items[0].Value as DataTable;
                    foreach (DataRow row in table.Rows)
                    {
                        if (!string.IsNullOrEmpty(_c.IfNull(row["name"])))
                        {
                            ValueItem item = new ValueItem();
                            item.DisplayText = _c.IfNull(row["name"]).Trim();
                            item.ObjValue = row;
                            comboxItems.Add(item);
                        }
                    }
                }
            }
            #endregion
            return comboxItems;

        }
        /// <summary>
        /// DES 加密
        /// </summary>
        /// <param name="srcText"></param>
        /// <returns></returns>
        public static string DesEncrypt(string srcText)
        {
            // This overload supplies a fixed key to the two-argument overload. Changing that
            // literal changes every string this overload produces.
            return DesEncrypt(srcText, "DES_KEY_PLACEHOLDER");
        }

        /// <summary>
        ///  DES 加密
        /// </summary>
        /// <param name="srcText"></param>
        /// <param name="encryptKey"></param>
        /// <returns></returns>
        public static string DesEncrypt(string srcText, string encryptKey)
        {
            // The key must have at least 8 characters; a shorter key returns an empty string
            // instead of throwing. A null key throws here, because this check sits outside the try
            // block.
            if (encryptKey.Length < 8) return "";

            byte[] key = null;
            string b;
            // The IV is fixed at 8 bytes, the DES block size. The same text and key therefore
            // always give the same Base64 output.
            byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            try
            {
                // Only the first 8 characters are used, and their UTF-8 bytes must come to exactly
                // 8 bytes for DES. "abcdefghXYZ" becomes the 8-byte key "abcdefgh". A key whose
                // first 8 characters include non-ASCII text encodes to more than 8 bytes, so the
                // encryptor throws and the method returns "".
                key = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(srcText);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, rgbIV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the last padded block, so ms.ToArray() must come after it
                // or the ciphertext is cut short. With the default padding, 10 input bytes become
                // 16 cipher bytes, which is 24 Base64 characters. An empty string becomes one
                // 8-byte block, which is 12 characters.
                cs.FlushFinalBlock();
                b = Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                b = "";
            }
            return b;
        }

        /// <summary>
        /// 获取销售方式
        /// </summary>
        /// <returns></returns>
        public DataTable GetRoute()
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("GetRoute");
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            var response = client.Entrance(request);
            // Like the other lookups below, this reads its table without checking State, so a
            // failed call shows up as null.
            return response.GetResultItemValue("RouteTable") as DataTable;
        }

        /// <summary>
        ///  获取门店列表
        /// </summary>
        /// <returns> StoreTable</returns>
        public DataTable GetStore()
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("GetAllStore");
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            var response = client.Entrance(request);
            return response.GetResultItemValue("StoreTable") as DataTable;
        }

        /// <summary>
        /// 查询销退单信息
        /// </summary>
        /// <returns></returns>
        public ResponsePacket GetReturnInfo(string begin, String end, string customer, String docno, String routeid, string store, string returntype, int pageIndex, int pageSize, string orderBy)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("BarCodeAction.GetReturnInfoNew");
            // The plate variant is chosen only for the exact, case-sensitive value "PST". The
            // request is replaced before any parameters are set; replacing it later would discard
            // them. returntype itself is never sent.
            if (returntype == "PST")
            {
                request = new RequestPacket("BarCodeAction.GetReturnInfoNewPlate");
            }
            request.SetParameter("customerid", customer);
            request.SetParameter("begindate", begin);
            request.SetParameter("enddate", end);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("routeid", routeid);
            request.SetParameter("docno", docno);
            request.SetParameter("store", store);
            request.SetParameter("orderBy", orderBy);
            request.SetParameter("userCode", AppUtil.CurrentUserCode);
            request.Pager.PageIndex = pageIndex;
            request.Pager.PageSize = pageSize;
            var response = client.Entrance(request);
            return response;

        }

        /// <summary>
        /// 配送方式
        /// </summary>
        /// <returns></returns>
        public DataTable GetDiliverType()
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("BarCodeAction.GetDiliverType");
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            var response = client.Entrance(request);
            return response.GetResultItemValue("DiliverType") as DataTable;
        }

        /// <summary>
        /// 运作部门
        /// </summary>
        /// <returns></returns>
        public DataTable GetDepartment()
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("BarCodeAction.GetDepartment");
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            var response = client.Entrance(request);
            return response.GetResultItemValue("Department") as DataTable;
        }

        public DataTable GetLogisticsArea()
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("BarCodeAction.GetLogisticsArea");
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            var response = client.Entrance(request);
            return response.GetResultItemValue("LogisticsArea") as DataTable;
        }
        //配送确认管理
        /// <summary>
        /// 配送确认单据列表
        /// </summary>
        /// <param name="rcount">总行数</param>
        /// <param name="dataJson">查询条件</param>
        /// <param name="pageIndex">导航</param>
        /// <param name="pageSize">每页显示</param>
        /// <param name="orderBy">排序</param>
        /// <returns></returns>
        public DataSet GetEnsureTheDockingDnocno(ref int rcount, string dataJson, int pageIndex, int pageSize, string orderBy)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("BarCodeAction.GetEnsureOrderNew");
            request.Pager.PageIndex = pageIndex;
            request.Pager.PageSize = pageSize;
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("orderBy", orderBy);
            request.SetParameter("dataJson", dataJson);
            var response = client.Entrance(request);
            // rcount is written whatever the State, through the ref parameter.
            rcount = _c.ToInt(response.GetResultItemValue("rcount"));
            // This returns null when the "EnsureTheDocking" item is missing or is not a DataSet.
            return response.GetResultItemValue("EnsureTheDocking") as DataSet;
        }

        /// <summary>
        /// 单据详细
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable GetEnsureTheDetail(int ID, string bt, int isHistory = 0)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("BarCodeAction.GetEnsureTheDetail");
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            // isHistory defaults to 0 and is sent as is.
            request.SetParameter("ishistory", isHistory);
            request.SetParameter("mid", ID);
            request.SetParameter("bt", bt);
            var response = client.Entrance(request);
            return response.GetResultItemValue("GetEnsureTheDetail") as DataTable;
        }
        public void UpdateEnsureThe()
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("BarCodeAction.UpdateEnsureThe");
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            var response = client.Entrance(request);
            if (response.State < 0)
                MessageBox.Show("");
            else MessageBox.Show("");
        }

        public int UpdateIsReplay(string details)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.UpdateIsReplay");
            request.Version = 3;
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("details", details);
            var response = client.Entrance(request);
            return response.State;
        }

        /// <summary>
        /// 查询指定类型的条码打印样式
        /// </summary>
        /// <param name="TypeID">STK_PRODIN入库通知单,STK_RATOUT采购入库退货单,SAL_RETURN销退单,STK_STKID,STK_PP</param>
        /// <returns></returns>
        /// <remarks>
        /// 4、条码打印模板权限
        /// </remarks>
        public ResponsePacket GetPrintStyles(string TypeID, string flag = "3")
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("");
            request.Action = ("PrintAction.GetPrintStyleList");
            request.Version = 3;
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("TypeID", TypeID);
            // flag defaults to "3" and is sent as text.
            request.SetParameter("flag", flag);
            var response = client.Entrance(request);
            return response;
        }

        public ResponsePacket PrintStyleOperation(string action, string typeid, string printerNamer, string rdlcid, string reportname, string rguid, byte[] filedata, int isdefault, string isview = "")
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("");
            request.Action = ("PrintAction.PrintStyleOperation");
            request.Version = 3;
            request.SetParameter("operation", action);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("userid", AppUtil.CurrentUserCode);
            request.SetParameter("isview", isview);
            //新增
            if ("add".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                request.SetParameter("flagid", typeid);
                // Apostrophes are removed from the name, so "O'Neil" is sent as "ONeil".
                // reportname must not be null in the add, edit, rename, setdefault and copyadd
                // branches.
                request.SetParameter("reportname", reportname.Trim().Replace("'", ""));
                // Only add and edit decode filedata, as UTF-8 text. For other actions it may be
                // null, but for these two a null throws before the request is sent.
                request.SetParameter("filedata", Encoding.UTF8.GetString(filedata));
                request.SetParameter("rguid", rguid.Trim());
            }
            //删除
            if ("delete".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                request.SetParameter("rdlcid", rdlcid);

            }
            //编辑
            else if ("edit".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                request.SetParameter("rdlcid", rdlcid);
                request.SetParameter("flagid", typeid);
                request.SetParameter("filedata", Encoding.UTF8.GetString(filedata));
                request.SetParameter("reportname", reportname.Trim().Replace("'", ""));
            }
            //条码名称
            else if ("rename".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase) || "setdefault".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase) || "copyadd".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                request.SetParameter("rdlcid", rdlcid);
                request.SetParameter("flagid", typeid);
                request.SetParameter("reportname", reportname.Trim().Replace("'", ""));
                // The printer name is sent only for rename, setdefault and copyadd.
                request.SetParameter("printername", printerNamer);
                // setdefault always sends "1" and ignores isdefault. rename and copyadd pass
                // isdefault through as text.
                if ("setdefault".Equals(action.Trim(), StringComparison.CurrentCultureIgnoreCase))
                {
                    request.SetParameter("setdefault", "1");
                }
                else
                {
                    request.SetParameter("setdefault", isdefault.ToString());
                }
            }
            var response = client.Entrance(request);
            return response;
        }

        public void BriraTorTruckJob()
        {
            var start = DateTime.Now;
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);

            var request = new RequestPacket("BriraTorTruckAction.MaterialInterface");
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            // The second request runs whatever the first returned. Both reuse one client, and each
            // is logged with its own start and end time.
            var response = client.Entrance(request);
            JLogger.Current.Info("BriraTorTruckJob>BriraTorTruckAction.MaterialInterface", string.Format("start:{0}, end:{1}, request:{2}, response:{3}"
                , start, DateTime.Now, JsonUtil.ObjectToJson(request), JsonUtil.ObjectToJson(response)));

            // start is reset so the second log entry times only the second request.
            start = DateTime.Now;

            var request2 = new RequestPacket("BriraTorTruckAction.GetXpartsidByJHRentid");
            request2.SetParameter("rentid", AppUtil.CurrentRentId);
            request2.SetParameter("chainid", AppUtil.CurrentChainId);
            var response2 = client.Entrance(request2);
            JLogger.Current.Info("BriraTorTruckJob>BriraTorTruckAction.GetXpartsidByJHRentid", string.Format("start:{0}, end:{1}, request:{2}, response:{3}"
                , start, DateTime.Now, JsonUtil.ObjectToJson(request2), JsonUtil.ObjectToJson(response2)));
        }

        public int UpdatePrintNumByST(string details, string jsonBatchCode)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.UpdatePrintNumByST");
            request.Version = 3;
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("details", details);
            request.SetParameter("jsonBatchCode", jsonBatchCode);
            var response = client.Entrance(request);
            return response.State;
        }

        public string GetImportMenus()
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("ImporterAction.MenuList");
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            var response = client.Entrance(request);
            // A failure throws, carrying the server message. On success a missing "menus" item
            // would throw on ToString.
            if (response.State != 1)
            {
                throw new Exception("获取导入菜单异常->" + response.Message);
            }
            return response.GetResultItemValue("menus").ToString();
        }

        public string GetImportFileds(string action)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("ImporterAction.FiledList");
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("action", action);
            var response = client.Entrance(request);
            // A failure throws with the server message, and a missing "columns" item throws on
            // ToString.
            if (response.State != 1)
            {
                throw new Exception("获取导入数据列校验规则异常->" + response.Message);
            }
            return response.GetResultItemValue("columns").ToString();
        }
        #region 销售退货入库
        /// <summary>
        /// 更新源单关联，标记已打印
        /// </summary>
        /// <param name="detailIds"></param>
        /// <returns></returns>
        public string UpdateRefStkid(string detailIds)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("SalReturnAction.UpdateRefStkid");
            request.SetParameter("rentid", AppUtil.CurrentRentId);
            request.SetParameter("chainid", AppUtil.CurrentChainId);
            request.SetParameter("detailIds", detailIds);
            var response = client.Entrance(request);
            // This returns the response Message, not State, so callers must read success from that
            // text.
            return response.Message;

        }
        #endregion

        #region 样式模板
        /// <summary>
        /// 模板权限控制
        /// </summary>
        /// <returns></returns>
        public int BarCodeStyleUpState()
        {
            var clientInfo = new ClientInfo();
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyleUpState");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            // The MAC address and generated machine id go with each style request, alongside the
            // user id.
            request.SetParameter("mac", clientInfo.GetMacAddress());
            request.SetParameter("uuid", clientInfo.GenerateMachineId());
            var response = client.Entrance(request);
            return response.State;
        }

        /// <summary>
        /// 按类型获取自定义的条码样式
        /// </summary>
        /// <param name="billType">单据类型</param>
        /// <returns></returns>
        public DataTable BarCodeStyles(string billType, int state = 1)
        {
            // typeno is derived from billType before the request is built, and is sent next to the
            // raw billType.
            var typeno = AppUtil.CheckTypeno(billType);
            var clientInfo = new ClientInfo();
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyles");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("mac", clientInfo.GetMacAddress());
            // state defaults to 1, which is also what BarCodeStyleBind always passes.
            request.SetParameter("state", state);
            request.SetParameter("uuid", clientInfo.GenerateMachineId());

            request.SetParameter("typeno", typeno);

            AppUtil.ReplaceParameter(request, "billtype", billType);
            // The sort is pinned to 1 for every style list.
            AppUtil.ReplaceParameter(request, "sort", 1);


            var response = client.Entrance(request);
            if (response.State == 1)
            {
                return response.GetResultItemValue("table") as DataTable;
            }
            else
                return null;
        }

        /// <summary>
        /// 按类型获取自定义的条码样式
        /// </summary>
        /// <param name="billType">单据类型</param>
        /// <returns></returns>
        public DataTable BarCodeStylesNew(string billType)
        {
            var typeno = AppUtil.CheckTypeno(billType);
            var clientInfo = new ClientInfo();
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStylesNew");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("mac", clientInfo.GetMacAddress());
            request.SetParameter("uuid", clientInfo.GenerateMachineId());

            request.SetParameter("typeno", typeno);

            AppUtil.ReplaceParameter(request, "billtype", billType);

            var response = client.Entrance(request);
            if (response.State == 1)
            {
                return response.GetResultItemValue("table") as DataTable;
            }
            else
                return null;
        }

        /// <summary>
        /// 获取条码自定义打印样式信息
        /// </summary>
        /// <param name="id">R_PRINTSTYLE_ID</param>
        /// <returns></returns>
        public DataTable BarCodeStyleInfo(int id)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyleInfo");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("mid", id);
            var response = client.Entrance(request);
            if (response.State == 1)
            {
                return response.GetResultItemValue("table") as DataTable;
            }
            else
                return null;
        }

        /// <summary>
        /// 保存条码自定义打印样式
        /// </summary>
        /// <param name="id">id大于0时为更新，等于0为新增</param>
        /// <param name="content">样式内容</param>
        /// <returns></returns>
        public ResponsePacket BarCodeStyleSync(int id, string name, string fullname, string content, int typeno, int flag, string billType, StyleInfo info)
        {
            var clientInfo = new ClientInfo();
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyleSave");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("mac", clientInfo.GetMacAddress());
            request.SetParameter("uuid", clientInfo.GenerateMachineId());
            request.SetParameter("flag", flag);

            AppUtil.ReplaceParameter(request, "name", name);
            AppUtil.ReplaceParameter(request, "fullname", fullname);
            AppUtil.ReplaceParameter(request, "content", content);
            AppUtil.ReplaceParameter(request, "billtype", billType);
            if (!string.IsNullOrEmpty(info.TypeFlag) && "ALL".Equals(info.TypeFlag, StringComparison.OrdinalIgnoreCase))
            {
                // When TypeFlag is "ALL" (any case), typeno is sent as its decimal text written
                // twice, as a string: 5 becomes "55" and 12 becomes "1212". Otherwise it is sent
                // as the int itself. info must not be null.
                AppUtil.ReplaceParameter(request, "typeno", typeno.ToString() + typeno.ToString());
            }
            else
            {
                AppUtil.ReplaceParameter(request, "typeno", typeno);
            }
            // mid carries the id whose meaning the parameter comment gives: 0 for new, above 0 for
            // update.
            AppUtil.ReplaceParameter(request, "mid", id);

            AppUtil.ReplaceParameter(request, "columns", info.Columns);
            AppUtil.ReplaceParameter(request, "columnspace", info.ColumnSpace);
            AppUtil.ReplaceParameter(request, "width", info.Width);
            AppUtil.ReplaceParameter(request, "height", info.Height);


            var response = client.Entrance(request);
            return response;
        }


        /// <summary>
        /// 保存条码自定义打印样式
        /// </summary>
        /// <param name="id">id大于0时为更新，等于0为新增</param>
        /// <returns></returns>
        public ResponsePacket BarCodeStyleSyncNew(int id, string name, string fullname, int typeno, int flag, string billType, StyleInfo info)
        {
            var clientInfo = new ClientInfo();
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyleSaveNew");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("mac", clientInfo.GetMacAddress());
            request.SetParameter("uuid", clientInfo.GenerateMachineId());
            request.SetParameter("flag", flag);

            AppUtil.ReplaceParameter(request, "name", name);
            AppUtil.ReplaceParameter(request, "fullname", fullname);
            AppUtil.ReplaceParameter(request, "billtype", billType);
            if (!string.IsNullOrEmpty(info.TypeFlag) && "ALL".Equals(info.TypeFlag, StringComparison.OrdinalIgnoreCase))
            {
                // Same doubling rule as BarCodeStyleSync: typeno 3 with TypeFlag "all" sends "33".
                AppUtil.ReplaceParameter(request, "typeno", typeno.ToString() + typeno.ToString());
            }
            else
            {
                AppUtil.ReplaceParameter(request, "typeno", typeno);
            }
            AppUtil.ReplaceParameter(request, "mid", id);
            // ReportContent is decoded as UTF-8 text before it is sent. A null ReportContent
            // throws before any request is made.
            AppUtil.ReplaceParameter(request, "content", Encoding.UTF8.GetString(info.ReportContent));
            AppUtil.ReplaceParameter(request, "columns", info.Columns);
            AppUtil.ReplaceParameter(request, "columnspace", info.ColumnSpace);
            AppUtil.ReplaceParameter(request, "width", info.Width);
            AppUtil.ReplaceParameter(request, "height", info.Height);
            // Unlike BarCodeStyleSync, this also sends the default and enabled flags from info.
            AppUtil.ReplaceParameter(request, "isdefault", info.IsDefault);
            AppUtil.ReplaceParameter(request, "state", info.Enabled);

            var response = client.Entrance(request);
            return response;
        }

        /// <summary>
        /// 删除条码打印样式内容
        /// </summary>
        /// <returns></returns>
        public ResponsePacket BarCodeStyleDelete(int id)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyleDelete");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            // Deletion is by style id alone, together with the rent, chain and user ids.
            request.SetParameter("id", id);
            var response = client.Entrance(request);
            return response;
        }

        /// <summary>
        /// 修改条码样式名称
        /// </summary>
        /// <param name="id">条码打印样式编号</param>
        /// <param name="name">条码打印样式名称</param>
        /// <returns></returns>
        public ResponsePacket BarCodeStyleRename(int id, string name)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyleRename");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("id", id);
            // The name is sent as given, with no trimming or apostrophe removal, unlike
            // PrintStyleOperation.
            request.SetParameter("name", name);
            var response = client.Entrance(request);
            return response;
        }

        /// <summary>
        /// 设置条码样式为默认模板，每种类型只能有一个默认模板
        /// </summary>
        /// <param name="id">条码打印样式编号</param>
        /// <param name="isdefault">不为0默认模板，等于0不是默认模板</param>
        /// <param name="billtype">材质类型</param>
        /// <returns></returns>
        public ResponsePacket BarCodeStyleDefault(int id, int isdefault, string billtype)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyleDefault");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("id", id);
            // isdefault is sent as the raw int, so any non-zero value counts as default.
            request.SetParameter("isdefault", isdefault);
            request.SetParameter("billtype", billtype);
            var response = client.Entrance(request);
            return response;
        }


        /// <summary>
        /// 分享
        /// </summary>
        /// <param name="id">条码打印样式编号</param>
        /// <param name="isshare">0：未分享，1：已分享</param>
        /// <param name="typeno">标签类型</param>
        /// <param name="billtype"></param>
        /// <returns></returns>
        public ResponsePacket BarCodeStyleShare(int id, int isshare, int typeno, string billtype)
        {
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyleShare");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("id", id);
            // isshare is passed through unchanged; only 0 and 1 are described.
            request.SetParameter("isshare", isshare);
            request.SetParameter("typeno", typeno);
            request.SetParameter("billtype", billtype);
            var response = client.Entrance(request);
            return response;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="id">条码打印样式编号</param>
        /// <returns></returns>
        public ResponsePacket BarCodeStyleCopy(int id)
        {
            var clientInfo = new ClientInfo();
            var client = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var request = new RequestPacket("PrintAction.BarCodeStyleCopy");
            request.SetParameter("rentId", AppUtil.CurrentRentId);
            request.SetParameter("chainId", AppUtil.CurrentChainId);
            request.SetParameter("userId", AppUtil.CurrentUserId);
            request.SetParameter("id", id);
            // A copy is tagged with this machine's MAC address and id, as a new style is.
            request.SetParameter("mac", clientInfo.GetMacAddress());
            request.SetParameter("uuid", clientInfo.GenerateMachineId());
            var response = client.Entrance(request);
            return response;
        }

        /// <summary>
        /// 绑定条码打印样式
        /// </summary>
        /// <param name="cbx"></param>
        /// <param name="billType">单据类型</param>
        public void BarCodeStyleBind(ComboBox cbx, string billType)
        {
            // Items are only appended and the list is never cleared, so calling this twice lists
            // each style twice. A null or empty result leaves the box unchanged.
            var styles = BarCodeStyles(billType, 1);
            if (styles != null && styles.Rows.Count > 0)
            {
                foreach (DataRow row in styles.Rows)
                {
                    // Display text comes from REPORTNAME, and ID is stored as a string value.
                    cbx.Items.Add(new ComboxItem { Text = _c.IfNull(row["REPORTNAME"]), Value = _c.IfNull(row["ID"]) });
                }
            }
        }
        #endregion
    }
}
