// Stand-in for the maker's ERP SOA and data-centre servers: bill printing (PrintAction print data with the bill
// templates of rdlc_styles, print count, remote print), print hosts, rent label templates (rent_print_styles) and the
// bill-print token sign-in (003 Client.BELROBEX).
using System.Data;
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // Data centre: token (+ rentId of a company the account has joined, else its own rent) -> soa_url, erpurl,
        // print_url, printreport_url of that rent.
        [Action("GetLoginInfoByTokenForPrint")]
        private static ResponsePacket GetLoginInfoByTokenForPrint(RequestPacket request, int rentId)
        {
            var table = Query(
                "SELECT c.soa_url, c.soa_url AS erpurl, c.soa_url AS print_url, c.soa_url AS printreport_url FROM dc_users u"
                + " JOIN dc_user_companies uc ON uc.userid = u.id"
                + " JOIN companies c ON c.companyid = uc.companyid"
                + " WHERE u.logintoken = @p0 AND (c.rentid = @p1 OR (@p1 = 0 AND c.rentid = u.rentid))",
                Str(request, "token"), Int(request, "rentId"));
            return RowItems(table, "登录信息无效！");
        }

        // ERP: template rdlc_id + bill (flag_id = bill type, doc_id) -> report_style (reportname, reports, editdate),
        // main_name/main_data (header), body_name/body_data (lines) and the same two tables as "ds".
        [Action("PrintAction.GetPrintInfo")]
        private static ResponsePacket GetPrintInfo(RequestPacket request, int rentId)
        {
            ResponsePacket response = BillPrintData(Int(request, "rentid"), Str(request, "flag_id"), Int(request, "doc_id"), Int(request, "rdlc_id"));
            DataSet ds = response.GetResultItemValue("ds") as DataSet;
            if (ds != null)
            {
                response.SetResultItem("main_name", ds.Tables[0].TableName);
                response.SetResultItem("main_data", ds.Tables[0]);
                response.SetResultItem("body_name", ds.Tables[1].TableName);
                response.SetResultItem("body_data", ds.Tables[1]);
            }
            return response;
        }

        // ERP: print by module: moduleid = bill type, cid = bill id, reportid = template -> report_style and
        // dsReport (header "main" and lines "body").
        [Action("PrintAction.GetPrintInfoByNew")]
        private static ResponsePacket GetPrintInfoByNew(RequestPacket request, int rentId)
        {
            ResponsePacket response = BillPrintData(Int(request, "rentId"), Str(request, "moduleid"), Int(request, "cid"), Int(request, "reportid"));
            response.SetResultItem("dsReport", response.GetResultItemValue("ds"));
            return response;
        }

        // ERP: web preview print with the launch arguments (billtype, id, rdlcid) -> report_style and dsReport with
        // Table1 (header), Table (lines) and Style (headerdata, bodydata, childname: the names to register them under).
        [Action("PrintAction.GetPrintInfoByNewMethods")]
        private static ResponsePacket GetPrintInfoByNewMethods(RequestPacket request, int rentId)
        {
            ResponsePacket response = BillPrintData(Int(request, "rentId"), Str(request, "billtype"), Int(request, "id"), Int(request, "rdlcid"));
            DataSet ds = response.GetResultItemValue("ds") as DataSet;
            if (ds != null)
            {
                DataTable style = new DataTable("Style");
                style.Columns.Add("headerdata");
                style.Columns.Add("bodydata");
                style.Columns.Add("childname");
                style.Rows.Add(ds.Tables[0].TableName, ds.Tables[1].TableName, "");
                ds.Tables[0].TableName = "Table1";
                ds.Tables[1].TableName = "Table";
                ds.Tables.Add(style);
                response.SetResultItem("dsReport", ds);
            }
            return response;
        }

        // ERP: counts one confirmed print of the bill.
        [Action("PrintAction.UpdatePrintQty")]
        private static ResponsePacket UpdatePrintQty(RequestPacket request, int rentId)
        {
            int count = Execute("UPDATE bills SET print_qty = print_qty + 1 WHERE id = @p0 AND rentid = @p1 AND billtype = @p2",
                Int(request, "billId"), Int(request, "rentId"), Str(request, "billType"));
            return count == 1 ? new ResponsePacket(1, "操作成功") : new ResponsePacket(0, "单据不存在！");
        }

        // ERP: queues a remote print job for the chosen print host of the rent.
        [Action("PrintAction.PrinterForApp")]
        private static ResponsePacket PrinterForApp(RequestPacket request, int rentId)
        {
            var host = Query("SELECT hostname FROM bill_print_hosts WHERE rentid = @p0 AND mac = @p1",
                Int(request, "rentId"), Str(request, "mac"));
            if (host.Rows.Count == 0)
            {
                return new ResponsePacket(0, "打印主机不存在！");
            }
            Execute("INSERT INTO bill_remote_prints (rentid, chainid, userid, mac, num, rdlcid, billid, billtype, appcode)"
                + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                Int(request, "rentId"), Int(request, "chainId"), Int(request, "userId"), Str(request, "mac"), Int(request, "num"),
                Int(request, "rdlcid"), Str(request, "billId"), Str(request, "billType"), Str(request, "appcode"));
            return new ResponsePacket(1, "已发送到打印主机：" + host.Rows[0]["hostname"]);
        }

        // Data centre: the print hosts of the chain -> "table" (mac, hostname).
        [Action("CompanyAction.GetMacConfigInfoAll")]
        private static ResponsePacket GetMacConfigInfoAll(RequestPacket request, int rentId)
        {
            return Ok("table", Query("SELECT mac, hostname FROM bill_print_hosts WHERE rentid = @p0 AND chainid = @p1 ORDER BY mac",
                Int(request, "rentid"), Int(request, "chainid")));
        }

        // Data centre: one of the rent's label templates -> "table" (id, stylename, style_contrent: the template text).
        [Action("PlatformConfigAction.GetRentPrintStyleByStyleId")]
        private static ResponsePacket GetRentPrintStyleByStyleId(RequestPacket request, int rentId)
        {
            var table = Query("SELECT id, stylename, convert_from(stylecontent, 'UTF8') AS style_contrent FROM rent_print_styles"
                + " WHERE id = @p0 AND rentid = @p1",
                Int(request, "id"), Int(request, "rentid"));
            return table.Rows.Count == 0 ? new ResponsePacket(0, "打印样式不存在！") : Ok("table", table);
        }

        // The template and the bill of one print: report_style (no row for template id 0: a new template) and "ds"
        // (header "main", lines "body"); State 0 when the template or the bill is missing.
        private static ResponsePacket BillPrintData(int rentId, string billType, int billId, int rdlcId)
        {
            var style = Query("SELECT reportname, reports, editdate FROM rdlc_styles WHERE id = @p0 AND rentid = @p1", rdlcId, rentId);
            if (rdlcId > 0 && style.Rows.Count == 0)
            {
                return new ResponsePacket(0, "打印样式不存在！");
            }
            var header = Query("SELECT id, docno, to_char(billdate, 'YYYY-MM-DD') AS billdate, custname, amount FROM bills"
                + " WHERE id = @p0 AND rentid = @p1 AND billtype = @p2", billId, rentId, billType);
            if (header.Rows.Count == 0)
            {
                return new ResponsePacket(0, "单据不存在！");
            }
            var lines = Query("SELECT lineno, prodcode, prodname, qty, price, amount FROM bill_lines WHERE billid = @p0 ORDER BY lineno", billId);
            header.TableName = "main";
            lines.TableName = "body";
            var ds = new DataSet();
            ds.Tables.Add(header);
            ds.Tables.Add(lines);
            var response = Ok("report_style", style);
            response.SetResultItem("ds", ds);
            return response;
        }
    }
}
