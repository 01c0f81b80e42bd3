// Stand-in for the maker's ERP SOA server: label printing (bill lists and label rows, stores, routes, print counts,
// suggestions) and the label styles (PrintAction).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // Bill code (typeid) -> the bill list view the client's strwhere/orderBy refer to as "v".
        private static readonly Dictionary<string, string> MasterViews = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "PP", "bc_master_bill" }, { "PO", "bc_master_bill" }, { "PT", "bc_master_bill" }, { "SK", "bc_master_bill" },
            { "SE", "bc_master_bill" }, { "SQ", "bc_master_bill" }, { "SO", "bc_master_bill" }, { "SS", "bc_master_bill" },
            { "OI", "bc_master_bill" }, { "OO", "bc_master_bill" }, { "PD", "bc_master_bill" }, { "SM", "bc_master_bill" },
            { "SL", "bc_master_bill" }, { "MP", "bc_master_bill" }, { "ET", "bc_master_bill" }, { "PK", "bc_master_pk" },
            { "ST", "bc_master_st" }, { "PST", "bc_master_st" }, { "TP", "bc_master_st" }, { "SD", "bc_master_sd" }
        };

        // Label kind (typeid) -> the label row view: bill details, batches (PPYC), stock (KC), part archive (PA).
        private static readonly Dictionary<string, string> DetailViews = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "PP", "bc_detail_bill" }, { "PO", "bc_detail_bill" }, { "PT", "bc_detail_bill" }, { "SK", "bc_detail_bill" },
            { "SE", "bc_detail_bill" }, { "SQ", "bc_detail_bill" }, { "SO", "bc_detail_bill" }, { "SS", "bc_detail_bill" },
            { "OI", "bc_detail_bill" }, { "OO", "bc_detail_bill" }, { "PD", "bc_detail_bill" }, { "PK", "bc_detail_bill" },
            { "SM", "bc_detail_bill" }, { "SL", "bc_detail_bill" }, { "MP", "bc_detail_bill" }, { "ET", "bc_detail_bill" },
            { "PPYC", "bc_detail_ppyc" }, { "ST", "bc_detail_st" }, { "PST", "bc_detail_st" }, { "TP", "bc_detail_st" },
            { "SD", "bc_detail_sd" }, { "KC", "bc_detail_kc" }, { "PA", "bc_detail_pa" }
        };

        // Suggestion kind (filed of GetSuggestData) -> its names, as column "name", of rent @p0.
        private static readonly Dictionary<string, string> SuggestSources = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "suggestsupplyname", "SELECT DISTINCT supplier AS name FROM products WHERE rentid = @p0" },
            { "suggestcustomername", "SELECT DISTINCT customer AS name FROM label_bills WHERE rentid = @p0" },
            { "suggestaddressname", "SELECT DISTINCT origin AS name FROM products WHERE rentid = @p0" },
            { "suggestproductname", "SELECT DISTINCT name FROM products WHERE rentid = @p0" },
            { "suggestfitcarname", "SELECT DISTINCT fitcar AS name FROM products WHERE rentid = @p0" },
            { "suggestusersname", "SELECT DISTINCT username AS name FROM erp_users WHERE rentid = @p0" }
        };

        // Columns of bc_print_products the print search may look in (filed of SearchProductsForPrint).
        private static readonly string[] ProductSearchFields = { "name", "code", "supplyname", "addressname", "drawingno", "fitcarname" };

        // One page of the bills of a code -> "ds": Tables[0] the bills, Tables[1].cn the count (also "rcount").
        [Action("GetBarCodeMaster")]
        private static ResponsePacket GetBarCodeMaster(RequestPacket request, int rentId)
        {
            string view;
            if (!MasterViews.TryGetValue(Str(request, "typeid"), out view))
            {
                return new ResponsePacket(0, "不支持的单据类型: " + Str(request, "typeid"));
            }
            return LabelRows(request, "SELECT * FROM " + view + " v WHERE v.typeid = @p0 ", "v.id DESC", Str(request, "typeid"));
        }

        // One page of label rows -> "ds" as GetBarCodeMaster.
        [Action("GetBarCodeDetail")]
        private static ResponsePacket GetBarCodeDetail(RequestPacket request, int rentId)
        {
            string view;
            if (!DetailViews.TryGetValue(Str(request, "typeid"), out view))
            {
                return new ResponsePacket(0, "不支持的标签类型: " + Str(request, "typeid"));
            }
            return LabelRows(request, "SELECT * FROM " + view + " v WHERE 1 = 1 ", "1", null);
        }

        // Runs the client's strwhere and orderBy on the query, one page of it, and counts all its rows.
        private static ResponsePacket LabelRows(RequestPacket request, string query, string defaultOrder, string typeId)
        {
            object[] args = typeId == null ? new object[0] : new object[] { typeId };
            string where = query + Str(request, "strwhere");
            string orderBy = Str(request, "orderBy").Trim();
            DataTable rows = QueryPage(where + " ORDER BY " + (orderBy.Length == 0 ? defaultOrder : orderBy), request.Pager, args);
            DataTable count = Query("SELECT count(*) AS cn FROM (" + where + ") c", args);
            rows.TableName = "table";
            count.TableName = "count";
            DataSet ds = new DataSet();
            ds.Tables.Add(rows);
            ds.Tables.Add(count);
            ResponsePacket response = Ok("ds", ds);
            response.SetResultItem("rcount", Convert.ToInt32(count.Rows[0]["cn"]));
            return response;
        }

        [Action("GetAllStore")]
        private static ResponsePacket GetAllStore(RequestPacket request, int rentId)
        {
            return Ok("StoreTable", Query("SELECT name AS \"Name\", whid AS \"Id\" FROM warehouses WHERE rentid = @p0 AND chainid = @p1"
                + " ORDER BY whid", Int(request, "rentid"), Int(request, "chainid")));
        }

        [Action("GetRoute")]
        private static ResponsePacket GetRoute(RequestPacket request, int rentId)
        {
            return Ok("RouteTable", Query("SELECT name AS \"Name\", id AS \"Id\" FROM routes WHERE rentid = @p0 AND chainid = @p1"
                + " ORDER BY id", Int(request, "rentid"), Int(request, "chainid")));
        }

        // Adds printed labels to bill details: details = JSON [{id, num, billid}] or "id_num,id_num,".
        [Action("PrintAction.UpdatePrintNum")]
        private static ResponsePacket UpdatePrintNum(RequestPacket request, int rentId)
        {
            string details = Str(request, "details").Trim();
            List<int[]> counts = details.StartsWith("[")
                ? JArray.Parse(details).Select(t => new[] { (int)t["id"], (int)t["num"] }).ToList()
                : Pairs(details);
            return AddPrintCounts(request, counts);
        }

        // Adds printed labels to return details: details = "detailId_count,".
        [Action("PrintAction.UpdatePrintNumByST")]
        private static ResponsePacket UpdatePrintNumByST(RequestPacket request, int rentId)
        {
            return AddPrintCounts(request, Pairs(Str(request, "details")));
        }

        private static ResponsePacket AddPrintCounts(RequestPacket request, List<int[]> counts)
        {
            int changed = 0;
            foreach (int[] count in counts)
            {
                changed += Execute("UPDATE label_bill_details d SET printnum = printnum + @p2 FROM label_bills b"
                    + " WHERE b.id = d.mid AND b.rentid = @p0 AND b.chainid = @p1 AND d.detailid = @p3",
                    Int(request, "rentId"), Int(request, "chainId"), count[1], count[0]);
            }
            return changed == 0 ? new ResponsePacket(0, "没有要更新的明细") : new ResponsePacket(1, "已更新" + changed + "条明细的打印张数");
        }

        // Marks the stock of printed products as re-printed: details = "prodid_whid,".
        [Action("PrintAction.UpdateIsReplay")]
        private static ResponsePacket UpdateIsReplay(RequestPacket request, int rentId)
        {
            List<int[]> pairs = Pairs(Str(request, "details"));
            int changed = Execute("UPDATE stock SET isreplay = 1 WHERE rentid = @p0 AND chainid = @p1"
                + " AND (prodid, whid) IN (SELECT * FROM unnest(@p2, @p3))",
                Int(request, "rentId"), Int(request, "chainId"), pairs.Select(p => p[0]).ToArray(), pairs.Select(p => p[1]).ToArray());
            return new ResponsePacket(1, "已标记" + changed + "个库存配件为已重打");
        }

        // "a_b,c_d," -> [a, b], [c, d]
        private static List<int[]> Pairs(string list)
        {
            return list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split('_'))
                .Where(p => p.Length == 2)
                .Select(p => new[] { ToInt(p[0]), ToInt(p[1]) })
                .ToList();
        }

        private static int ToInt(string text)
        {
            int value;
            int.TryParse(text.Trim(), out value);
            return value;
        }

        // Sales returns: each detail's source-chain shelf (来源连锁货架位) from the stock of the bill's source chain.
        [Action("SalReturnAction.UpdateRefStkid")]
        private static ResponsePacket UpdateRefStkid(RequestPacket request, int rentId)
        {
            int[] ids = Str(request, "detailIds").Split(',').Select(ToInt).Where(i => i > 0).ToArray();
            int changed = Execute("UPDATE label_bill_details d SET refstkid = (SELECT min(s.stkid) FROM stock s"
                + " WHERE s.chainid = b.refchainid AND s.prodid = d.prodid) FROM label_bills b"
                + " WHERE b.id = d.mid AND b.rentid = @p0 AND b.chainid = @p1 AND d.detailid = ANY(@p2)",
                Int(request, "rentid"), Int(request, "chainid"), ids);
            return new ResponsePacket(1, "已获取" + changed + "条明细的来源连锁货架位");
        }

        // Products whose filed column contains the keyword -> "table", ordered by sortProp.
        [Action("ProductsAction.SearchProductsForPrint")]
        private static ResponsePacket SearchProductsForPrint(RequestPacket request, int rentId)
        {
            string field = ProductSearchFields.FirstOrDefault(f => f.Equals(Str(request, "filed"), StringComparison.OrdinalIgnoreCase));
            if (field == null)
            {
                return new ResponsePacket(0, "不支持的查询字段: " + Str(request, "filed"));
            }
            return Ok("table", QueryPage("SELECT * FROM bc_print_products p WHERE p.rentid = @p0 AND upper(p." + field + ")"
                + " LIKE '%' || upper(@p1) || '%' ORDER BY " + SortProp(request) + ", p." + field, request.Pager,
                Int(request, "rentid"), Str(request, "keyword")));
        }

        // Names of a suggestion kind containing the keyword -> "table" (name), page pageIndex.
        [Action("ProductsAction.GetSuggestData")]
        private static ResponsePacket GetSuggestData(RequestPacket request, int rentId)
        {
            string source;
            if (!SuggestSources.TryGetValue(Str(request, "filed"), out source))
            {
                return new ResponsePacket(0, "不支持的提示类型: " + Str(request, "filed"));
            }
            Pager pager = new Pager { PageIndex = Math.Max(1, Int(request, "pageIndex")), PageSize = request.Pager.PageSize };
            return Ok("table", QueryPage("SELECT name FROM (" + source + ") s WHERE upper(name) LIKE '%' || upper(@p1) || '%'"
                + " ORDER BY " + SortProp(request) + ", name", pager, Int(request, "rentid"), Str(request, "keyword")));
        }

        // The rent's product brands containing the name -> "table" (name).
        [Action("ProductsAction.GetProductMyBrands")]
        private static ResponsePacket GetProductMyBrands(RequestPacket request, int rentId)
        {
            return Ok("table", QueryPage("SELECT name FROM (SELECT DISTINCT brand AS name FROM products WHERE rentid = @p0) s"
                + " WHERE upper(name) LIKE '%' || upper(@p1) || '%' ORDER BY " + SortProp(request) + ", name", request.Pager,
                Int(request, "rentid"), Str(request, "name")));
        }

        private static string SortProp(RequestPacket request)
        {
            string sort = Str(request, "sortProp").Trim();
            return sort.Length == 0 ? "1" : sort;
        }

        // Label-style edit rights of the user: prodCount (part labels) and stkidCount (shelf labels), "1" or "0".
        [Action("PrintAction.BarCodeStylePopedom")]
        private static ResponsePacket BarCodeStylePopedom(RequestPacket request, int rentId)
        {
            return RowItems(Query("SELECT count(*) FILTER (WHERE key = 'BarCodeStyleProd')::text AS \"prodCount\","
                + " count(*) FILTER (WHERE key = 'BarCodeStyleStk')::text AS \"stkidCount\" FROM user_parameters"
                + " WHERE rentid = @p0 AND userid = @p1 AND value = '1'", Int(request, "rentId"), Int(request, "userId")), "");
        }

        // Styles of a bill code (its own and the shared ones of its typeno) in state `state`, default first -> "table".
        [Action("PrintAction.BarCodeStyles")]
        private static ResponsePacket BarCodeStyles(RequestPacket request, int rentId)
        {
            return Ok("table", Query("SELECT id AS \"ID\", reportname AS \"REPORTNAME\", to_char(creatdate, 'yyyy-mm-dd hh24:mi') AS \"CREATDATE\","
                + " CASE WHEN sysflag = 1 THEN '系统样式' WHEN billtype = 'ALL' THEN '公用' ELSE '私有' END AS typename,"
                + " fullname AS \"FULLNAME\", mac AS \"MAC\", billtype AS \"BILLTYPE\","
                + " CASE WHEN isdefault = 1 THEN '是' ELSE '否' END AS isdefault, uuid AS \"UUID\""
                + " FROM label_styles WHERE rentid = @p0 AND typeno = @p1 AND billtype IN (@p2, 'ALL') AND state = @p3"
                + " ORDER BY isdefault DESC, id",
                Int(request, "rentId"), Int(request, "typeno"), Str(request, "billtype"), Int(request, "state")));
        }

        // Every style of a bill code with its settings and template (the style cards) -> "table".
        [Action("PrintAction.BarCodeStylesNew")]
        private static ResponsePacket BarCodeStylesNew(RequestPacket request, int rentId)
        {
            return Ok("table", Query("SELECT id, reportname, typeno, columns, columnspace, width, height, isdefault, sysflag, state,"
                + " billtype, reports FROM label_styles WHERE rentid = @p0 AND typeno = @p1 AND billtype IN (@p2, 'ALL')"
                + " ORDER BY sysflag DESC, id", Int(request, "rentId"), Int(request, "typeno"), Str(request, "billtype")));
        }

        // One style with its template -> "table" (ID, REPORTNAME, REPORTS, ...).
        [Action("PrintAction.BarCodeStyleInfo")]
        private static ResponsePacket BarCodeStyleInfo(RequestPacket request, int rentId)
        {
            DataTable table = StyleRow(Int(request, "rentId"), Int(request, "mid"));
            return table.Rows.Count == 0 ? new ResponsePacket(0, "打印样式不存在") : Ok("table", table);
        }

        private static DataTable StyleRow(int rent, int id)
        {
            return Query("SELECT id AS \"ID\", reportname AS \"REPORTNAME\", reports AS \"REPORTS\", billtype AS \"BILLTYPE\","
                + " typeno AS \"TYPENO\", columns AS \"COLUMNS\", columnspace AS \"COLUMNSPACE\", width AS \"WIDTH\","
                + " height AS \"HEIGHT\", isdefault AS \"ISDEFAULT\", state AS \"STATE\" FROM label_styles"
                + " WHERE rentid = @p0 AND id = @p1", rent, id);
        }

        // Online print styles of a bill code -> "report_style" (id, reportname).
        [Action("PrintAction.GetPrintStyle")]
        private static ResponsePacket GetPrintStyle(RequestPacket request, int rentId)
        {
            return Ok("report_style", Query("SELECT id, reportname FROM label_styles WHERE rentid = @p0 AND state = 1"
                + " AND billtype IN (@p1, 'ALL') ORDER BY isdefault DESC, id", Int(request, "rentid"), Str(request, "bill_type")));
        }

        // One online print style -> "report_style" (id, reportname, reports).
        [Action("PrintAction.GetPrintStyleDetail")]
        private static ResponsePacket GetPrintStyleDetail(RequestPacket request, int rentId)
        {
            DataTable table = Query("SELECT id, reportname, reports FROM label_styles WHERE rentid = @p0 AND id = @p1",
                Int(request, "rentid"), Int(request, "rdlc_id"));
            return table.Rows.Count == 0 ? new ResponsePacket(0, "打印模板不存在") : Ok("report_style", table);
        }

        // Saves a style from the template designer (mid 0 = new) -> the saved row as "table" and its id as "mid".
        [Action("PrintAction.BarCodeStyleSave")]
        private static ResponsePacket BarCodeStyleSave(RequestPacket request, int rentId)
        {
            int id = SaveStyle(request, false);
            ResponsePacket response = Ok("table", StyleRow(Int(request, "rentId"), id));
            response.SetResultItem("mid", id);
            response.Message = "保存成功";
            return response;
        }

        // Saves a style card (mid 0 = new), with its default and enabled flags -> "mid".
        [Action("PrintAction.BarCodeStyleSaveNew")]
        private static ResponsePacket BarCodeStyleSaveNew(RequestPacket request, int rentId)
        {
            ResponsePacket response = Ok("mid", SaveStyle(request, true));
            response.Message = "保存成功";
            return response;
        }

        // Inserts or updates a style; typeno given twice ("22") makes it shared by all bill codes ('ALL').
        private static int SaveStyle(RequestPacket request, bool flags)
        {
            int rent = Int(request, "rentId");
            int typeno = Int(request, "typeno");
            string billType = typeno > 10 ? "ALL" : Str(request, "billtype");
            int id = Int(request, "mid");
            object[] args =
            {
                rent, Int(request, "chainId"), Int(request, "userId"), Str(request, "name"), Str(request, "fullname"), typeno % 10,
                billType, Int(request, "columns"), Num(request, "columnspace"), Num(request, "width"), Num(request, "height"),
                Encoding.UTF8.GetBytes(Str(request, "content")), Str(request, "mac"), Str(request, "uuid"), id,
                flags ? Int(request, "isdefault") : 0, flags ? Int(request, "state") : 1
            };
            if (id > 0)
            {
                Execute("UPDATE label_styles SET reportname = @p3, fullname = @p4, typeno = @p5, billtype = @p6, columns = @p7,"
                    + " columnspace = @p8, width = @p9, height = @p10, reports = @p11"
                    + (flags ? ", isdefault = @p15, state = @p16" : "") + " WHERE rentid = @p0 AND id = @p14", args);
            }
            else
            {
                id = (int)Query("INSERT INTO label_styles (rentid, chainid, userid, reportname, fullname, typeno, billtype, columns,"
                    + " columnspace, width, height, reports, mac, uuid, isdefault, state) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6,"
                    + " @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p15, @p16) RETURNING id", args).Rows[0]["id"];
            }
            if (flags && Int(request, "isdefault") == 1)
            {
                Execute("UPDATE label_styles SET isdefault = 0 WHERE rentid = @p0 AND billtype = @p1 AND id <> @p2", rent, billType, id);
            }
            StylesChanged(request);
            return id;
        }

        private static decimal Num(RequestPacket request, string key)
        {
            decimal value;
            decimal.TryParse(Str(request, key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
            return value;
        }

        // Deletes a style of the rent; system styles stay.
        [Action("PrintAction.BarCodeStyleDelete")]
        private static ResponsePacket BarCodeStyleDelete(RequestPacket request, int rentId)
        {
            if (Execute("DELETE FROM label_styles WHERE rentid = @p0 AND id = @p1 AND sysflag = 0", Int(request, "rentId"), Int(request, "id")) == 0)
            {
                return new ResponsePacket(0, "系统样式或不存在的样式不能删除");
            }
            StylesChanged(request);
            return new ResponsePacket(1, "删除成功");
        }

        [Action("PrintAction.BarCodeStyleRename")]
        private static ResponsePacket BarCodeStyleRename(RequestPacket request, int rentId)
        {
            if (Execute("UPDATE label_styles SET reportname = @p2 WHERE rentid = @p0 AND id = @p1", Int(request, "rentId"),
                Int(request, "id"), Str(request, "name")) == 0)
            {
                return new ResponsePacket(0, "样式不存在");
            }
            StylesChanged(request);
            return new ResponsePacket(1, "修改成功");
        }

        // Copies a style as a private, non-default style of this machine -> "mid" (the copy's id).
        [Action("PrintAction.BarCodeStyleCopy")]
        private static ResponsePacket BarCodeStyleCopy(RequestPacket request, int rentId)
        {
            DataTable copy = Query("INSERT INTO label_styles (rentid, chainid, userid, reportname, fullname, typeno, billtype, columns,"
                + " columnspace, width, height, reports, mac, uuid, isdefault, sysflag, state) SELECT rentid, @p2, @p3,"
                + " reportname || '【复制】', fullname, typeno, billtype, columns, columnspace, width, height, reports, @p4, @p5, 0, 0, state"
                + " FROM label_styles WHERE rentid = @p0 AND id = @p1 RETURNING id", Int(request, "rentId"), Int(request, "id"),
                Int(request, "chainId"), Int(request, "userId"), Str(request, "mac"), Str(request, "uuid"));
            if (copy.Rows.Count == 0)
            {
                return new ResponsePacket(0, "样式不存在");
            }
            StylesChanged(request);
            ResponsePacket response = Ok("mid", copy.Rows[0]["id"]);
            response.Message = "复制成功";
            return response;
        }

        // Sets (isdefault 1) or clears a style as the default; one default per bill code.
        [Action("PrintAction.BarCodeStyleDefault")]
        private static ResponsePacket BarCodeStyleDefault(RequestPacket request, int rentId)
        {
            int rent = Int(request, "rentId");
            int isDefault = Int(request, "isdefault") == 0 ? 0 : 1;
            if (Execute("UPDATE label_styles SET isdefault = @p2 WHERE rentid = @p0 AND id = @p1", rent, Int(request, "id"), isDefault) == 0)
            {
                return new ResponsePacket(0, "样式不存在");
            }
            if (isDefault == 1)
            {
                Execute("UPDATE label_styles SET isdefault = 0 WHERE rentid = @p0 AND billtype = @p1 AND id <> @p2", rent,
                    Str(request, "billtype"), Int(request, "id"));
            }
            StylesChanged(request);
            return new ResponsePacket(1, isDefault == 1 ? "已设为默认样式" : "已取消默认样式");
        }

        // Shares a style with every bill code of its typeno (billtype 'ALL'), or gives it back to the bill code.
        [Action("PrintAction.BarCodeStyleShare")]
        private static ResponsePacket BarCodeStyleShare(RequestPacket request, int rentId)
        {
            bool share = Int(request, "isshare") == 1;
            if (Execute("UPDATE label_styles SET billtype = @p2, typeno = @p3 WHERE rentid = @p0 AND id = @p1 AND sysflag = 0",
                Int(request, "rentId"), Int(request, "id"), share ? "ALL" : Str(request, "billtype"), Int(request, "typeno")) == 0)
            {
                return new ResponsePacket(0, "系统样式或不存在的样式不能修改");
            }
            StylesChanged(request);
            return new ResponsePacket(1, share ? "已设为公用样式" : "已取消公用样式");
        }

        // A style change on the server: the other machines of the rent must fetch the styles again (style_sync 1).
        private static void StylesChanged(RequestPacket request)
        {
            Execute("UPDATE style_sync SET state = 1 WHERE rentid = @p0 AND NOT (mac = @p1 AND uuid = @p2)",
                Int(request, "rentId"), Str(request, "mac"), Str(request, "uuid"));
        }
    }
}
