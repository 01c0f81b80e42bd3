// Stand-in for the maker's ERP SOA server: the actions of the other label forms (purchase batch print counts, return
// labels, shipping areas, task code plates, shelf positions).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // One page of a query, ordered by the client's orderBy fragment as given (else by id) -> result item "item",
        // with the row count of the whole query as "rcount".
        private static ResponsePacket OtherLabelsPage(string item, string sql, string orderBy, Pager pager, params object[] args)
        {
            var count = Query("SELECT count(*) FROM (" + sql + ") v", args).Rows[0][0];
            var response = Ok(item, QueryPage("SELECT * FROM (" + sql + ") v ORDER BY "
                + (string.IsNullOrWhiteSpace(orderBy) ? "id" : orderBy), pager, args));
            response.SetResultItem("rcount", count);
            return response;
        }

        // Purchase labels printed. With jsonBatchCodeforProduct (JSON [{prodtocod, barcode, printnum, truetime,
        // prodtorowid}]) the batch labels are recorded; otherwise details ("detailId_count,") adds the counts to the
        // bill details (jsonBatchCode lists the batch codes of those details). State 1 when something changed.
        [Action("PrintAction.UpdatePrintNumByPP")]
        private static ResponsePacket UpdatePrintNumByPP(RequestPacket request, int rentId)
        {
            int changed = 0;
            string batches = Str(request, "jsonBatchCodeforProduct");
            if (batches.Length > 0)
            {
                foreach (JToken batch in JArray.Parse(batches))
                {
                    changed += Execute("INSERT INTO batch_label_prints (rentid, chainid, detailid, barcode, batchdate, printnum, rowflagid)"
                        + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", Int(request, "rentId"), Int(request, "chainId"),
                        (int)batch["prodtocod"], (string)batch["barcode"], (DateTime)batch["truetime"], (int)batch["printnum"],
                        (int)batch["prodtorowid"]);
                }
            }
            else
            {
                foreach (string pair in Str(request, "details").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = pair.Split('_');
                    changed += Execute("UPDATE label_bill_details d SET printnum = printnum + @p2 FROM label_bills b"
                        + " WHERE b.id = d.mid AND b.rentid = @p0 AND b.chainid = @p1 AND d.detailid = @p3",
                        Int(request, "rentId"), Int(request, "chainId"), int.Parse(parts[1]), int.Parse(parts[0]));
                }
            }
            return changed == 0 ? new ResponsePacket(0, "没有要更新的明细") : new ResponsePacket(1, "已更新" + changed + "条打印记录");
        }

        // Sales-return labels (ST) of the chain: return date from begindate to before enddate, customer name
        // (customerid, contains), bill number (contains), route id, warehouses (store: ids "3,7") -> "ReturnInfo",
        // "rcount".
        [Action("BarCodeAction.GetReturnInfoNew")]
        private static ResponsePacket GetReturnInfoNew(RequestPacket request, int rentId)
        {
            return ReturnInfo(request, "ST");
        }

        // Platform-return labels (PST), as GetReturnInfoNew.
        [Action("BarCodeAction.GetReturnInfoNewPlate")]
        private static ResponsePacket GetReturnInfoNewPlate(RequestPacket request, int rentId)
        {
            return ReturnInfo(request, "PST");
        }

        private static ResponsePacket ReturnInfo(RequestPacket request, string typeId)
        {
            int[] stores = Str(request, "store").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            return OtherLabelsPage("ReturnInfo",
                "SELECT b.docno AS 单号, b.billdate AS 退货日期, b.customer AS 客户名称, b.route AS 线路, d.*, d.\"detailId\" AS id"
                + " FROM bc_detail_st d JOIN label_bills b ON b.id = d.mid LEFT JOIN routes r ON r.chainid = b.chainid AND r.name = b.route"
                + " WHERE b.typeid = @p0 AND b.rentid = @p1 AND b.chainid = @p2 AND b.billdate >= @p3::date AND b.billdate < @p4::date"
                + " AND coalesce(b.customer, '') LIKE '%' || @p5 || '%' AND upper(b.docno) LIKE '%' || upper(@p6) || '%'"
                + " AND (@p7 = 0 OR r.id = @p7) AND (cardinality(@p8) = 0 OR d.whid = ANY(@p8))",
                Str(request, "orderBy"), request.Pager,
                typeId, Int(request, "rentid"), Int(request, "chainid"), Str(request, "begindate"), Str(request, "enddate"),
                Str(request, "customerid"), Str(request, "docno"), Int(request, "routeid"), stores);
        }

        // Logistics areas of the chain -> "LogisticsArea" (Name, Id).
        [Action("BarCodeAction.GetLogisticsArea")]
        private static ResponsePacket GetLogisticsArea(RequestPacket request, int rentId)
        {
            return Ok("LogisticsArea", Query(
                "SELECT name AS \"Name\", id AS \"Id\" FROM logistics_areas WHERE rentid = @p0 AND chainid = @p1 ORDER BY id",
                Int(request, "rentid"), Int(request, "chainid")));
        }

        // Shipping-area labels: ship area text (contains), optional logistics area, delivery type, bill type,
        // warehouse and status -> "table", "rcount".
        [Action("BarCodeAction.GetLogisticsList")]
        private static ResponsePacket GetLogisticsList(RequestPacket request, int rentId)
        {
            return OtherLabelsPage("table",
                "SELECT s.id, s.shiparea AS 发货区, a.name AS 物流区, t.name AS 送货方式,"
                + " CASE s.billtype WHEN 1 THEN '销售出库' WHEN 2 THEN '采购退货' WHEN 3 THEN '其他出库' ELSE '套件组装' END AS 单据类型,"
                + " w.name AS 仓库, CASE s.status WHEN 0 THEN '正常分配' ELSE '暂停分配' END AS 状态, s.printcount AS 打印张数,"
                + " s.logisticsareaid, s.deliverytypeid, s.billtype, s.whid"
                + " FROM ship_area_lines s LEFT JOIN logistics_areas a ON a.id = s.logisticsareaid"
                + " LEFT JOIN deliver_types t ON t.id = s.deliverytypeid LEFT JOIN warehouses w ON w.whid = s.whid"
                + " WHERE s.rentid = @p0 AND s.chainid = @p1 AND s.shiparea LIKE '%' || @p2 || '%'"
                + " AND (@p3 = 0 OR s.logisticsareaid = @p3) AND (@p4 = 0 OR s.deliverytypeid = @p4)"
                + " AND (@p5 = 0 OR s.billtype = @p5) AND (@p6 = 0 OR s.whid = @p6) AND (@p7 < 0 OR s.status = @p7)",
                Str(request, "orderBy"), request.Pager,
                Int(request, "rentid"), Int(request, "chainid"), Str(request, "shiparea"), Int(request, "logisticsareaid"),
                Int(request, "deliverytypeid"), Int(request, "billtype"), Int(request, "warehouseid"),
                request.GetParameter("status") == null ? -1 : Int(request, "status"));
        }

        // Task code plates: tag name (contains), optional logistics area -> "table", "rcount".
        [Action("BarCodeAction.GetTaskTagList")]
        private static ResponsePacket GetTaskTagList(RequestPacket request, int rentId)
        {
            return OtherLabelsPage("table",
                "SELECT t.id, t.tagname AS 码牌名称, a.name AS 物流区, t.printcount AS 打印张数, t.logisticsareaid"
                + " FROM task_tags t LEFT JOIN logistics_areas a ON a.id = t.logisticsareaid"
                + " WHERE t.rentid = @p0 AND t.chainid = @p1 AND t.tagname LIKE '%' || @p2 || '%'"
                + " AND (@p3 = 0 OR t.logisticsareaid = @p3)",
                Str(request, "orderBy"), request.Pager,
                Int(request, "rentid"), Int(request, "chainid"), Str(request, "tagname"), Int(request, "logisticsareaid"));
        }

        // Shelf positions: shelf code matched by the rule's text (全模糊, 左匹配, 右匹配, 精确), warehouse by id or by
        // name (contains) -> "table", "rcount".
        [Action("BarCodeAction.GetStockStkCode")]
        private static ResponsePacket GetStockStkCode(RequestPacket request, int rentId)
        {
            string stkid = Str(request, "stkid");
            string rule = Str(request, "matchrule");
            string pattern = rule == "精确" ? stkid : rule == "左匹配" ? stkid + "%" : rule == "右匹配" ? "%" + stkid : "%" + stkid + "%";
            return OtherLabelsPage("table",
                "SELECT s.id, s.stkid AS 仓位, w.name AS 仓库, 1 AS 打印张数, s.stkid, s.whid"
                + " FROM shelf_positions s JOIN warehouses w ON w.whid = s.whid"
                + " WHERE s.rentid = @p0 AND s.chainid = @p1 AND s.stkid LIKE @p2"
                + " AND (@p3 = 0 OR s.whid = @p3) AND w.name LIKE '%' || @p4 || '%'",
                Str(request, "orderBy"), request.Pager,
                Int(request, "rentid"), Int(request, "chainid"), pattern, Int(request, "whid"), Str(request, "whname"));
        }

        // 提取配件库存货架: adds the shelves of the chain's part stock that are not shelf positions yet -> State 1 and
        // "count" (shelves added).
        [Action("BarCodeAction.PickShelf")]
        private static ResponsePacket PickShelf(RequestPacket request, int rentId)
        {
            return Ok("count", Execute(
                "INSERT INTO shelf_positions (rentid, chainid, whid, stkid)"
                + " SELECT DISTINCT p.rentid, p.chainid, p.whid, p.stkid FROM stock p"
                + " WHERE p.rentid = @p0 AND p.chainid = @p1 AND coalesce(p.stkid, '') <> '' AND NOT EXISTS (SELECT 1"
                + " FROM shelf_positions s WHERE s.rentid = p.rentid AND s.chainid = p.chainid AND s.whid = p.whid AND s.stkid = p.stkid)",
                Int(request, "rentid"), Int(request, "chainid")));
        }
    }
}
