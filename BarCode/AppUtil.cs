/*
 * Holds the barcode client's shared session state and helpers in one static class. Most values
 * (service URLs, login token, rent, chain, user id and code) are read from the running
 * executable's appSettings on every access, and written back through SaveConfig, which saves the
 * file and reloads the section so the next read sees the new value. The company id and mall domain
 * are instead cached in static fields, cleared and looked up again each time CurrentChainId is
 * assigned. GenBarCodePrintTable uses those cached values to fill link columns and to repeat rows
 * by their print count. Database settings and grid column layouts are kept as XML files under the
 * application folder. Remote lookups send request packets through the data centre or ERP callers,
 * and the user parameters and style permission are cached once a non-empty result arrives.
 */
namespace BarCode
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using BarCode.Entity;
    using BarCode.Util;

    using XFrame.Util;

    using Xparts.QPYun.Contract.Data;

    /// <summary>
    /// The app util.
    /// </summary>
    public static class AppUtil
    {
        /// <summary>
        /// The label model folder div.
        /// </summary>
        public const string LABEL_MODEL_FOLDER_DIV = "labelModel/div";

        /// <summary>
        /// The label model folder part.
        /// </summary>
        public const string LABEL_MODEL_FOLDER_PART = "labelModel/part";

        /// <summary>
        /// The label model folder compiled.
        /// </summary>
        public const string LABEL_MODEL_FOLDER_COMPILED = "CompiledReports";

        #region 单元格值校验正则

        /// <summary>
        /// Determines whether include chn.
        /// </summary>
        public static readonly System.Text.RegularExpressions.Regex REG_INCLUDE_CHN = new System.Text.RegularExpressions.Regex("[一-龥]+");

        #endregion

        /// <summary>
        /// The _user parameters.
        /// </summary>
        private static DataTable _userParameters;
        
        /// <summary>
        /// The _current zenberex id.
        /// </summary>
        private static int _currentZenberexId = 0;

        /// <summary>
        /// The _current mall domain.
        /// </summary>
        private static string _currentMallDomain = string.Empty;
        
        /// <summary>
        /// Gets the lorsanex soa url.
        /// </summary>
        public static string LorsaNexSoaUrl
        {
            // A missing key makes AppSettings return null rather than the fallback; the fixed
            // fallback address is returned only when reading the configuration itself throws.
            get
            {
                try
                {
                    string url = ConfigurationManager.AppSettings["LorsaNex.SOA.URL"];

                    return url;
                }
                catch
                {
                    return "http://dcs.vendorcloud.example/Hosting/SOADataGeter.svc";
                }
            }
        }

        /// <summary>
        /// Gets the bar code soa url.
        /// </summary>
        public static string BarCodeSoaUrl
        {
            // Returns BarCode.SOA.URL unless use.local converts to 1 and BarCode.SOA.URL.LOCAL is
            // non-empty, in which case the local URL wins; for example, use.local=1 with an empty
            // local entry still returns the configured URL, and any exception gives an empty
            // string.
            get
            {
                try
                {
                    // 正式
                    string url = ConfigurationManager.AppSettings["BarCode.SOA.URL"];

                    // 本地
                    if (ConfigurationManager.AppSettings["use.local"] .ToInt()== 1)
                    {
                        string localUrl = ConfigurationManager.AppSettings["BarCode.SOA.URL.LOCAL"].IfNull();
                        if (!string.IsNullOrEmpty(localUrl))
                        {
                            return localUrl;
                        }
                    }

                    return url;
                }
                catch
                {
                    return "";
                }
            }

            // Writes only BarCode.SOA.URL, so while the local override is active the getter keeps
            // returning the local URL instead of the value just set.
            set
            {
                SaveConfig("BarCode.SOA.URL", value);
            }
        }

        /// <summary>
        /// Gets or sets the print report soa url (003: printreport_url of the token login).
        /// </summary>
        public static string PrintReportSoaUrl { get; set; }

        /// <summary>
        /// Gets or sets whether the data centre's print cluster check failed (003: 1 = failed).
        /// </summary>
        public static int IsBak { get; set; }

        /// <summary>
        /// Gets the data centre soa url (003's name for LorsaNexSoaUrl).
        /// </summary>
        public static string XunPeiSoaUrl
        {
            get { return LorsaNexSoaUrl; }
        }

        /// <summary>
        /// Gets the login token (003's name for LocalToken).
        /// </summary>
        public static string Token
        {
            get { return LocalToken; }
        }

        /// <summary>
        /// Gets the epc soa url.
        /// </summary>
        public static string EpcSoaUrl
        {
            // As with the other URL getters, a missing key yields null; string.Empty is returned
            // only when reading the configuration throws.
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["EPC.SOA.URL"];
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the local token.
        /// </summary>
        public static string LocalToken
        {
            get
            {
                try
                {
                    string token = ConfigurationManager.AppSettings["LoginToken"];

                    return token;
                }
                catch
                {
                    return "";
                }
            }

            set
            {
                SaveConfig("LoginToken", value.ToString());
            }
        }

        /// <summary>
        /// Gets or sets the current rent id.
        /// </summary>
        public static int CurrentRentId
        {
            get
            {
                return ConfigurationManager.AppSettings["Rent"].ToInt();
            }

            set
            {
                SaveConfig("Rent", value.ToString());
            }
        }

        /// <summary>
        /// Gets or sets the current chain id.
        /// </summary>
        public static int CurrentChainId
        {
            get
            {
                int chainId = ConfigurationManager.AppSettings["Chain"].ToInt();

                return chainId;
            }

            set
            {
                // The cached company id and mall domain are cleared before saving, so if the
                // lookup below fails they stay at 0 and empty instead of still describing the
                // previous chain.
                _currentMallDomain = string.Empty;
                _currentZenberexId = 0;
                // Must come before the lookup: GetCompanyByCurrentChain reads CurrentChainId back
                // from AppSettings, which shows the new value only after SaveConfig has saved and
                // refreshed it; if SaveConfig fails, the lookup runs for the old chain.
                SaveConfig("Chain", value.ToString());
                GetCompanyByCurrentChain();
            }
        }

        /// <summary>
        /// Gets or sets the current user id.
        /// </summary>
        public static int CurrentUserId
        {
            get
            {
                return ConfigurationManager.AppSettings["User"].ToInt();
            }

            set
            {
                SaveConfig("User", value.ToString());
            }
        }

        /// <summary>
        /// Gets or sets the dcs user id.
        /// </summary>
        public static int DcsUserId { get; set; }

        /// <summary>
        /// Gets or sets the current user code.
        /// </summary>
        public static string CurrentUserCode
        {
            get
            {
                return ConfigurationManager.AppSettings["Code"].IfNull();
            }

            set
            {
                SaveConfig("Code", value.ToString());
            }
        }

        /// <summary>
        /// Gets the current zenberex id.
        /// </summary>
        public static int CurrentZenberexId
        {
            get
            {
                // Assigned only by GetCompanyByCurrentChain, which runs only from the
                // CurrentChainId setter, so it stays 0 in a run that never assigns the chain, even
                // when the saved configuration already holds one.
                return _currentZenberexId;
            }
        }

        /// <summary>
        /// Gets the current mall domain.
        /// </summary>
        public static string CurrentMallDomain
        {
            get
            {
                // Has the same lifetime as CurrentZenberexId: empty until a company lookup
                // succeeds after the chain is assigned.
                return _currentMallDomain;
            }
        }

        /// <summary>
        /// Gets or sets the ensurethe db setting.
        /// </summary>
        public static IDBSetting EnsuretheDBSetting
        {
            get
            {
                IDBSetting setting;

                try
                {
                    string file = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, "config/EnsuretheDBSetting.config");

                    // Any exception while reading or deserializing the file falls back to a new
                    // default MsSQLDBSetting, so the getter never throws.
                    setting = file.XmlFile2Object<MsSQLDBSetting>();
                }
                catch
                {
                    setting = new MsSQLDBSetting();
                }

                return setting;
            }

            set
            {
                // Only MsSQLDBSetting instances are written; null and any other IDBSetting,
                // MsSQLDBSetting1 included, are silently ignored.
                if (value is MsSQLDBSetting)
                {
                    string file = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, "config/EnsuretheDBSetting.config");

                    ((MsSQLDBSetting)value).Object2XmlFile(file);
                }
            }
        }

        /// <summary>
        /// Gets or sets the ensurethe db setting 1.
        /// </summary>
        public static MsSQLDBSetting1 EnsuretheDBSetting1
        {
            get
            {
                IDBSetting setting;

                try
                {
                    string file = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, "config/EnsuretheDBSetting1.config");

                    List<MsSQLDBSetting1> settingList = file.XmlFile2Object<List<MsSQLDBSetting1>>();
                    // Returns the first entry whose RentId and ChainId equal the current ones;
                    // both are read from AppSettings again on each comparison.
                    foreach (var item in settingList)
                    {
                        if (item.RentId == CurrentRentId && item.ChainId == CurrentChainId)
                        {
                            return item;
                        }
                    }
                }
                catch
                {
                    setting = new MsSQLDBSetting1();
                }

                // Reached when no entry matches or reading failed, a null list included, so
                // callers always get a non-null setting with empty strings and zero ids when
                // nothing is stored.
                return new MsSQLDBSetting1();
            }

            set
            {
                if (value != null)
                {
                    try
                    {
                        string file = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, "config/EnsuretheDBSetting1.config");

                        List<MsSQLDBSetting1> settingList = file.XmlFile2Object<List<MsSQLDBSetting1>>();

                        // A null or empty list is replaced by a new list holding only the given
                        // value.
                        if (settingList == null || settingList.Count == 0)
                        {
                            settingList = new List<MsSQLDBSetting1>();
                            settingList.Add(value);
                        }
                        else
                        {
                            bool addNew = false;
                            foreach (var item in settingList)
                            {
                                // Every entry matching the current rent and chain gets its
                                // connection fields overwritten; its RentId and ChainId are not
                                // taken from value.
                                if (item.RentId == CurrentRentId && item.ChainId == CurrentChainId)
                                {
                                    item.UserName = value.UserName;
                                    item.Passwrod = value.Passwrod;
                                    item.Database = value.Database;
                                    item.Provider = value.Provider;
                                    item.Server = value.Server;
                                    item.Title = value.Title;
                                    addNew = true;
                                }
                            }

                            // When nothing matched, value is appended with its own RentId and
                            // ChainId, which the getter finds only if they equal the current ones.
                            if (!addNew)
                            {
                                settingList.Add(value);
                            }
                        }

                        settingList.Object2XmlFile(file);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from reading or writing the file are passed on to the caller,
                        // unlike the getter, which swallows them.
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the user parameters.
        /// </summary>
        public static DataTable UserParameters
        {
            get
            {
                // Reloads when nothing is cached or the cached table has no rows, so a failed
                // fetch (an empty table) or a null result is retried on the next access.
                if (_userParameters == null || _userParameters.Rows.Count <= 0)
                {
                    _userParameters = GetUserParameters();
                }

                return _userParameters;
            }
        }

        /// <summary>
        /// The _popedom style.
        /// </summary>
        private static string _popedomStyle = string.Empty;

        /// <summary>
        /// Gets the style popedom.
        /// </summary>
        public static string StylePopedom
        {
            get
            {
                // An empty result from CheckPopedom is not cached, so the check repeats on every
                // access until it returns text.
                if (!string.IsNullOrEmpty(_popedomStyle))
                {
                    return _popedomStyle;
                }

                _popedomStyle = new BLLBarCode().CheckPopedom();

                return _popedomStyle;
            }
        }

        /// <summary>
        /// The check typeno.
        /// </summary>
        /// <param name="billType">
        /// The bill type.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public static int CheckTypeno(string billType)
        {
            // Null or empty gives 0; STK, XX or FH in any letter case give 1; any other code gives
            // 2. For example, stk returns 1 and ABC returns 2.
            int checktypeno = 0;

            if (!string.IsNullOrEmpty(billType))
            {
                if (billType.Equals("STK", StringComparison.OrdinalIgnoreCase) || 
                    billType.Equals("XX", StringComparison.OrdinalIgnoreCase) ||
                    billType.Equals("FH", StringComparison.OrdinalIgnoreCase))
                {
                    checktypeno = 1;
                }
                else
                {
                    checktypeno = 2;
                }
            }

            return checktypeno;
        }

        /// <summary>
        /// The get style save folder.
        /// </summary>
        /// <param name="bt">
        /// The bt.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string GetStyleSaveFolder(BillType bt)
        {
            string root = XFrame.Util.EnvironmentUtil.FolderPath4App;
            // This switch matches bt.Code exactly and case-sensitively, so a lower-case stk goes
            // to the part folder.
            switch (bt.Code)
            {
                case "XX":
                case "STK":
                case "FH":

                    // 1. div档次打印样式
                    root = FileUtil.CombinePath(root, LABEL_MODEL_FOLDER_DIV);
                    break;
                default:

                    // 2. part配件打印样式
                    root = FileUtil.CombinePath(root, LABEL_MODEL_FOLDER_PART);
                    break;
            }

            // Creates the folder when it is absent, before its path is returned.
            if (!FileUtil.ExistsFolder(root))
            {
                FileUtil.CreateFolder(root);
            }

            return root;
        }

        /// <summary>
        /// The get print styles.
        /// </summary>
        /// <param name="bt">
        /// The bt.
        /// </param>
        /// <returns>
        /// The <see cref="Dictionary"/>.
        /// </returns>
        public static Dictionary<int, string> GetPrintStyles(BillType bt)
        {
            Dictionary<int, string> styles = new Dictionary<int, string>();

            // Each row maps ID to REPORTNAME; a duplicate ID makes Dictionary.Add throw
            // ArgumentException, and a null or empty table gives an empty dictionary.
            System.Data.DataTable dt = new BLLBarCode().BarCodeStyles(bt.Code, 1);

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    styles.Add(dr["ID"].ToInt(), dr["REPORTNAME"].IfNull());
                }
            }

            return styles;
        }

        /// <summary>
        /// The save config.
        /// </summary>
        /// <param name="key">
        /// The key.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool SaveConfig(string key, string value)
        {
            try
            {
                // Opens the running executable's configuration, then adds the key if it is absent
                // or overwrites its value, and saves; every appSettings-backed setter in this
                // class goes through here.
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                KeyValueConfigurationElement element = config.AppSettings.Settings[key];
                if (element == null)
                {
                    config.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    element.Value = value;
                }

                config.Save();

                // The getters read AppSettings, so the settings are read again from the saved file. Mono
                // keeps the loaded settings read-only and ignores RefreshSection, so its cached
                // configuration is dropped as well.
                ConfigurationManager.RefreshSection("appSettings");
                object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
                configSystem?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(configSystem, null);

                return true;
            }
            catch (Exception)
            {
                // Any failure, whether in saving or refreshing, is reported only as false; the
                // property setters ignore this result.
                return false;
            }
        }

        /// <summary>
        /// The gen bar code print table.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="DataTable"/>.
        /// </returns>
        public static DataTable GenBarCodePrintTable(DataTable source)
        {
            string batchCode = string.Empty;

            if (source == null)
            {
                return null;
            }

            // Works on a copy, so the caller's table gains none of the columns or values added
            // below.
            source = source.Copy();

            bool hasPcdAndPid = false, hasWhAndStk = false;  // 是否有统一二维码和本店电商二维码

            // This flag only checks for prodcode; prodid is tested separately in hasPid.
            hasPcdAndPid = source.Columns.Contains("prodcode");
            var hasPid = source.Columns.Contains("prodid");
            hasWhAndStk = source.Columns.Contains("whid");
            var hasStk = source.Columns.Contains("stkid");

            if (hasPcdAndPid)
            {
                // Each link column is added only when absent, so an existing column of that name
                // is kept and overwritten row by row below.
                if (!source.Columns.Contains("汽配云统一二维码"))
                {
                    source.Columns.Add(new DataColumn("汽配云统一二维码", typeof(string)));
                }
            }

            if (hasPcdAndPid && hasPid != false)
            {
                if (!source.Columns.Contains("本店电商二维码"))
                {
                    source.Columns.Add(new DataColumn("本店电商二维码", typeof(string)));
                }
            }

            if (hasWhAndStk && hasStk != false)
            {
                if (!source.Columns.Contains("仓位统一二维码"))
                {
                    source.Columns.Add(new DataColumn("仓位统一二维码", typeof(string)));
                }
            }

            // This column needs only prodid, unlike the first two link columns.
            if (hasPid)
            {
                if (!source.Columns.Contains("小程序二维码"))
                {
                    source.Columns.Add(new DataColumn("小程序二维码", typeof(string)));
                }
            }

            // Compared below with the exact string true; any other value, null included, adds no
            // blank rows.
            var writeLine = ConfigurationManager.AppSettings["WriteLine"];

            // Clone copies the schema, added columns included, but no rows; rows enter only
            // through ImportRow.
            DataTable printer = source.Clone();

            foreach (DataRow dr in source.Rows)
            {
                if (hasPid && hasPcdAndPid)
                {
                    try
                    {
                        // The batch code is read only when both prodcode and prodid exist and
                        // persists across rows; a missing batch code column throws, is caught, and
                        // leaves the previous value, while DBNull gives an empty string.
                        batchCode = dr["批次条码"].ToString();
                    }
                    catch
                    {
                    }

                    // CurrentZenberexId is 0 until a chain has been set and the company lookup has
                    // succeeded.
                    dr["汽配云统一二维码"] = string.Format("https://r.vendorcloud.example?a=p&pcd={0}&pid={1}&x={2}", dr["prodcode"], dr["prodid"], CurrentZenberexId);
                    // A non-empty batch code switches to the variant that also carries it as
                    // batchcode.
                    if (!string.IsNullOrEmpty(batchCode))
                    {
                        dr["汽配云统一二维码"] = string.Format("https://r.vendorcloud.example?a=p&pcd={0}&pid={1}&x={2}&batchcode={3}", dr["prodcode"], dr["prodid"], CurrentZenberexId, batchCode);
                    }

                    // The host part comes from CurrentMallDomain, which stays empty until a
                    // company lookup succeeds.
                    dr["本店电商二维码"] = string.Format("http://{0}.vendorcloud.example?pcd={1}&pid={2}", CurrentMallDomain, dr["prodcode"], dr["prodid"]);
                }

                if (hasWhAndStk && hasStk)
                {
                    // Built from whid, stkid and the company id only; it does not depend on the
                    // product columns.
                    dr["仓位统一二维码"] = string.Format("https://r.vendorcloud.example?a=hj&id={0}&c={1}&x={2}", dr["whid"], dr["stkid"], CurrentZenberexId);
                }

                if (hasPid)
                {
                    // Uses CurrentZenberexId in the host; without prodcode the batch code is never
                    // read, so only the variant without batchcode is written.
                    dr["小程序二维码"] = string.Format("https://{0}.vendorcloud.example/weidian/Product/MiniProductDetailPage?pid={1}", CurrentZenberexId, dr["prodid"]);

                    if (!string.IsNullOrEmpty(batchCode))
                    {
                        dr["小程序二维码"] = string.Format("https://{0}.vendorcloud.example/weidian/Product/MiniProductDetailPage?pid={1}&batchcode={2}", CurrentZenberexId, dr["prodid"], batchCode);
                    }
                }

                // The count is rounded up, so 2.3 gives 3 copies; a zero or negative count skips
                // the row, leaving it out of the output.
                decimal dPrintCount = Math.Ceiling(dr["打印张数"].ToDecimal());
                if (dPrintCount <= 0)
                {
                    continue;
                }

                for (int i = 0; i < dPrintCount; i++)
                {
                    printer.ImportRow(dr);
                }

                // 匹配换行操作
                if (writeLine == "true" && (dPrintCount % 2) != 0)
                {
                    // With WriteLine set to true, an odd count gets one empty row after its
                    // copies, so 3 copies produce 4 rows and each source row's block has an even
                    // length.
                    printer.Rows.Add(printer.NewRow());
                }
            }

            // A table with rows but no positive print counts returns an empty table that still has
            // the full schema.
            return printer;
        }

        /// <summary>
        /// 根据链id获取厂商信息
        /// </summary>
        private static void GetCompanyByCurrentChain()
        {
            // 项目基础数据交互请求.
            var req = new RequestPacket("CompanyAction.GetCompanyInfoByChainId");

            // Reads chain and rent back from AppSettings, which is why the CurrentChainId setter
            // saves before calling this.
            req.SetParameter("chainid", AppUtil.CurrentChainId);
            req.SetParameter("rentid", AppUtil.CurrentRentId);

            var hCaller = new DataCenterServerCaller();
            var rep = hCaller.Entrance(req);

            // A non-positive state leaves the fields as the setter cleared them: 0 and empty.
            if (rep.State <= 0)
            {
                return;
            }

            AppUtil._currentZenberexId = rep.GetResultItemValue("companyid").ToInt();
            AppUtil._currentMallDomain = rep.GetResultItemValue("sld").IfNull();
        }

        /// <summary>
        /// The get user parameters.
        /// </summary>
        /// <returns>
        /// The <see cref="DataTable"/>.
        /// </returns>
        public static DataTable GetUserParameters()
        {
            var req = new RequestPacket("CommonAction.GetUserParameterBarCode");

            req.SetParameter("chainid", AppUtil.CurrentChainId);
            req.SetParameter("rentid", AppUtil.CurrentRentId);
            // Exactly these four keys are requested, sent as one comma-separated string.
            req.SetParameter("keys", "SALEVIEWFPRICE,VENDORSECRET,ISSELECTPURPRICE,PurchaseShowPriceLevel");
            req.SetParameter("userId", AppUtil.CurrentUserId);

            // Sent through the ERP caller at BarCodeSoaUrl, so the local override of that property
            // applies here too.
            var hCaller = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var rep = hCaller.Entrance(req);

            if (rep.State <= 0)
            {
                // A failed call gives an empty table rather than null, which makes UserParameters
                // retry on its next access.
                return new DataTable();
            }

            return rep.GetResultItemValue("dt") as DataTable;
        }

        /// <summary>
        /// 保存表格设置
        /// </summary>
        /// <param name="gv"></param>
        public static bool SaveDisplayConfig(DataGridView gv, string configName)
        {
            List<ColumnItem> colList = new List<ColumnItem>();
            for (int i = 0, j = gv.Columns.Count; i < j; i++)
            {
                // Stores Name, Width and DisplayIndex for each column, in grid column order.
                colList.Add(new ColumnItem { Name = gv.Columns[i].Name, Width = gv.Columns[i].Width, DisplayIndex = gv.Columns[i].DisplayIndex });
            }
            // The path is Config/<configName>.config under the application folder;
            // SetDisplayConfig must be given the same configName to read it back.
            string file = XFrame.Util.EnvironmentUtil.FolderPath4App + "/Config/" + configName + ".config";
            return colList.Object2XmlFile(file);
        }

        /// <summary>
        /// 设置表格设置
        /// </summary>
        /// <param name="gv"></param>
        public static void SetDisplayConfig(DataGridView gv, string configName)
        {
            string file = XFrame.Util.EnvironmentUtil.FolderPath4App + "/Config/" + configName + ".config";

            var list = file.XmlFile2Object<List<ColumnItem>>();

            // A file that yields nothing or an empty list leaves the grid untouched.
            if (list == null || list.Count == 0)
            {
                return;
            }

            ColumnItem temp;

            for (int i = 0, j = gv.Columns.Count; i < j; i++)
            {
                // Columns are matched by Name and the first match wins; grid columns missing from
                // the file keep their current layout.
                temp = MatchColumnItem(list, gv.Columns[i].Name);

                if (temp != null)
                {
                    // A failure on one column, such as a stored DisplayIndex out of range for this
                    // grid, is swallowed so the remaining columns are still applied.
                    try
                    {
                        gv.Columns[i].DisplayIndex = temp.DisplayIndex;
                        gv.Columns[i].Width = temp.Width;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 根据ColumnName 匹配对应的列
        /// </summary>
        private static ColumnItem MatchColumnItem(List<ColumnItem> listColumn, string name)
        {
            // Uses an exact, case-sensitive comparison and returns null when nothing matches.
            foreach (var item in listColumn)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        public static string GetSystemUerParamenters(string Id)
        {
            var req = new RequestPacket("CommonAction.GetUserParameter");

            req.SetParameter("chainid", AppUtil.CurrentChainId);
            req.SetParameter("rentid", AppUtil.CurrentRentId);
            req.SetParameter("keyword", Id);

            var hCaller = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            var rep = hCaller.Entrance(req);

            // A failed call returns the string 0, the same text a stored value of 0 would give.
            if (rep.State <= 0)
            {
                return "0";
            }

            return rep.GetResultItemValue("parameterValue").ToString();
        }

        /// <summary>
        /// 如果有值，是更新，如果没有值，新增
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public static void ReplaceParameter(this RequestPacket req, string key, object val)
        {
            bool isUpdate = false;
            foreach (var p in req.Parameteres)
            {
                // Keys match case-insensitively and every match is updated, so replacing ChainId
                // changes an existing chainid entry instead of adding a second one.
                if (p.Key.Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    p.Value = val;
                    isUpdate = true;
                }
            }
            // SetParameter runs only when no existing key matched.
            if (!isUpdate)
            {
                req.SetParameter(key, val);
            }
        }
    }
}
