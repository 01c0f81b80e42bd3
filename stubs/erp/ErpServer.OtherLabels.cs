// Stand-in for the maker's ERP SOA server: the actions of the other label forms (shipping areas, task code plates, shelf positions).
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // One page of a query, ordered by the client's orderBy fragment as given (else by id) -> "table", with the
        // row count of the whole query as "rcount".
        private static ResponsePacket OtherLabelsPage(string sql, string orderBy, Pager pager, params object[] args)
        {
            var count = Query("SELECT count(*) FROM (" + sql + ") v", args).Rows[0][0];
            var response = Ok("table", QueryPage("SELECT * FROM (" + sql + ") v ORDER BY "
                + (string.IsNullOrWhiteSpace(orderBy) ? "id" : orderBy), pager, args));
            response.SetResultItem("rcount", count);
            return response;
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
            return OtherLabelsPage(
                "SELECT s.id, s.shiparea AS 发货区, a.name AS 物流区, s.logisticsareaid, s.deliverytypeid, s.billtype,"
                + " CASE s.billtype WHEN 1 THEN '销售出库' WHEN 2 THEN '采购退货' WHEN 3 THEN '其他出库' ELSE '套件组装' END AS 单据类型,"
                + " s.whid, CASE s.status WHEN 0 THEN '正常分配' ELSE '暂停分配' END AS 状态, s.printcount AS 打印张数"
                + " FROM ship_area_lines s LEFT JOIN logistics_areas a ON a.id = s.logisticsareaid"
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
            return OtherLabelsPage(
                "SELECT t.id, t.tagname AS 码牌名称, a.name AS 物流区, t.logisticsareaid, t.printcount AS 打印张数"
                + " FROM task_tags t LEFT JOIN logistics_areas a ON a.id = t.logisticsareaid"
                + " WHERE t.rentid = @p0 AND t.chainid = @p1 AND t.tagname LIKE '%' || @p2 || '%'"
                + " AND (@p3 = 0 OR t.logisticsareaid = @p3)",
                Str(request, "orderBy"), request.Pager,
                Int(request, "rentid"), Int(request, "chainid"), Str(request, "tagname"), Int(request, "logisticsareaid"));
        }

        // Shelf positions: shelf code matched by the rule's text (全模糊, 左匹配, 右匹配, 精确), warehouse by id or
        // by name (contains) -> "table", "rcount".
        [Action("BarCodeAction.GetStockStkCode")]
        private static ResponsePacket GetStockStkCode(RequestPacket request, int rentId)
        {
            string stkid = Str(request, "stkid");
            string rule = Str(request, "matchrule");
            string pattern = rule == "精确" ? stkid : rule == "左匹配" ? stkid + "%" : rule == "右匹配" ? "%" + stkid : "%" + stkid + "%";
            return OtherLabelsPage(
                "SELECT s.id, s.stkid AS 仓位, s.whname AS 仓库, s.stkid, s.whid, 1 AS 打印张数 FROM shelf_positions s"
                + " WHERE s.rentid = @p0 AND s.chainid = @p1 AND s.stkid LIKE @p2"
                + " AND (@p3 = 0 OR s.whid = @p3) AND s.whname LIKE '%' || @p4 || '%'",
                Str(request, "orderBy"), request.Pager,
                Int(request, "rentid"), Int(request, "chainid"), pattern, Int(request, "whid"), Str(request, "whname"));
        }

        // 提取配件库存货架: adds the shelves of the chain's part stock that are not shelf positions yet -> State 1
        // and "count" (shelves added).
        [Action("BarCodeAction.PickShelf")]
        private static ResponsePacket PickShelf(RequestPacket request, int rentId)
        {
            int added = Execute(
                "INSERT INTO shelf_positions (rentid, chainid, whid, whname, stkid)"
                + " SELECT DISTINCT p.rentid, p.chainid, p.whid, p.whname, p.stkid FROM part_stock_shelves p"
                + " WHERE p.rentid = @p0 AND p.chainid = @p1 AND p.stkid <> '' AND NOT EXISTS (SELECT 1 FROM shelf_positions s"
                + " WHERE s.rentid = p.rentid AND s.chainid = p.chainid AND s.whid = p.whid AND s.stkid = p.stkid)",
                Int(request, "rentid"), Int(request, "chainid"));
            return Ok("count", added);
        }
    }
}
