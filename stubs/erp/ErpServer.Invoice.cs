// Stand-in for the maker's ERP SOA server: invoicing (开票) actions — lookups, the documents to invoice, their
// lines, the invoiced marks and the ticket numbers synced back from the tax system.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // Payment types of the rent and delivery routes of the chain (03_labels.sql) -> "payment" and "route" (id, name).
        [Action("BarCodeAction.GetPaymentAndRoute")]
        private static ResponsePacket GetPaymentAndRoute(RequestPacket request, int rentId)
        {
            var response = Ok("payment", Query("SELECT id, name FROM payment_types WHERE rentid = @p0 ORDER BY id",
                Int(request, "rentid")));
            response.SetResultItem("route", Query("SELECT id, name FROM routes WHERE rentid = @p0 AND chainid = @p1 ORDER BY id",
                Int(request, "rentid"), Int(request, "chainid")));
            return response;
        }

        // Delivery types of the rent -> "DiliverType" (id, name).
        [Action("BarCodeAction.GetDiliverType")]
        private static ResponsePacket GetDiliverType(RequestPacket request, int rentId)
        {
            return Ok("DiliverType", Query("SELECT id, name FROM deliver_types WHERE rentid = @p0 ORDER BY id",
                Int(request, "rentid")));
        }

        // Departments of the rent -> "Department" (menuid, menuname).
        [Action("BarCodeAction.GetDepartment")]
        private static ResponsePacket GetDepartment(RequestPacket request, int rentId)
        {
            return Ok("Department", Query("SELECT menuid, menuname FROM departments WHERE rentid = @p0 ORDER BY menuid",
                Int(request, "rentid")));
        }

        // One page of the chain's audited documents matching the conditions of dataJson, sorted by orderBy (a
        // column of the list, as given) -> "rcount" and "EnsureTheDocking": table 0 the page, table 1 the totals
        // (tlamt, tlfamt, autamt) of every match. Conditions: begin/endt (audit dates), dnotype (index of the type),
        // docno, invoiceunit, empname, custname (ischeck 1 = exact), deliverid, departmentid, paymentid,
        // hastax, remarks, ishistory (1 = the history archive).
        [Action("BarCodeAction.GetEnsureOrderNew")]
        private static ResponsePacket GetEnsureOrderNew(RequestPacket request, int rentId)
        {
            var conditions = JsonConvert.DeserializeObject<Dictionary<string, string>>(Str(request, "dataJson"))
                ?? new Dictionary<string, string>();
            var args = new List<object> { Int(request, "rentid"), Int(request, "chainid") };
            var where = "d.rentid = @p0 AND d.chainid = @p1";
            Action<string, string, Func<string, object>> filter = (key, clause, value) =>
            {
                string text;
                if (conditions.TryGetValue(key, out text) && !string.IsNullOrWhiteSpace(text))
                {
                    where += " AND " + clause.Replace("@v", "@p" + args.Count);
                    args.Add(value(text.Trim()));
                }
            };
            Func<string, object> date = s => DateTime.Parse(s).Date;
            Func<string, object> number = s => int.Parse(s);
            Func<string, object> like = s => "%" + s + "%";
            Func<string, object> same = s => s;
            filter("begin", "d.auditdate >= @v", date);
            filter("endt", "d.auditdate < @v + interval '1 day'", date);
            filter("dnotype", "t.idx = @v", number);
            filter("docno", "d.docno ILIKE @v", like);
            filter("invoiceunit", "c.invoiceunit ILIKE @v", like);
            filter("empname", "d.empname ILIKE @v", like);
            string exact;
            conditions.TryGetValue("ischeck", out exact);
            filter("custname", exact == "1" ? "c.custname = @v" : "c.custname ILIKE @v", exact == "1" ? same : like);
            filter("deliverid", "d.delivertypeid = @v", number);
            filter("departmentid", "d.departmentid = @v", number);
            filter("paymentid", "d.paymentid = @v", number);
            filter("hastax", "d.hastax = @v", number);
            filter("remarks", "d.remarks ILIKE @v", like);
            string history;
            conditions.TryGetValue("ishistory", out history);
            where += history == "1" ? " AND d.ishistory" : " AND NOT d.ishistory";

            var from = " FROM ensure_docs d JOIN ensure_doc_types t ON t.code = d.doctype"
                + " JOIN ensure_customers c ON c.customerid = d.customerid"
                + " JOIN deliver_types dt ON dt.id = d.delivertypeid"
                + " JOIN payment_types p ON p.id = d.paymentid WHERE " + where;
            var orderBy = Str(request, "orderBy").Trim();
            var page = QueryPage(
                "SELECT d.id, t.name AS type, t.code AS dnotype, d.docno, d.customerid, c.customercode, c.custname,"
                + " dt.name AS mdelivename, d.createrdate, d.auditdate, p.name AS mpaymentname, d.tlamt, d.decamt,"
                + " d.autamt, d.tlfamt, d.empname, d.remarks, c.taxpayerno, c.invoiceunit, c.invoice_addr,"
                + " c.invoice_tel, c.finance_tel, c.invoice_bank, c.invoice_bankno, d.rentid, d.chainid" + from
                + " ORDER BY " + (orderBy == "" ? "auditdate DESC, id" : orderBy + ", id"),
                request.Pager, args.ToArray());
            var totals = Query("SELECT count(*) AS rcount, coalesce(sum(d.tlamt), 0) AS tlamt,"
                + " coalesce(sum(d.tlfamt), 0) AS tlfamt, coalesce(sum(d.autamt), 0) AS autamt" + from, args.ToArray());
            var data = new DataSet();
            data.Tables.Add(page);
            data.Tables.Add(totals);
            var response = Ok("EnsureTheDocking", data);
            response.SetResultItem("rcount", Convert.ToInt32(totals.Rows[0]["rcount"]));
            return response;
        }

        // Lines of a document (mid, bill code bt, ishistory 1 = from the history archive) with the tax split of the
        // amount charged -> "GetEnsureTheDetail".
        [Action("BarCodeAction.GetEnsureTheDetail")]
        private static ResponsePacket GetEnsureTheDetail(RequestPacket request, int rentId)
        {
            return Ok("GetEnsureTheDetail", Query(
                "SELECT l.id, l.mid, l.prodid, l.prodcode, l.prodname, l.unitname, l.cpy, l.qty, l.orprice, l.taxprice,"
                + " round(l.qty * l.taxprice, 2) AS taxamt, round(l.qty * l.taxprice / (1 + l.tax), 2) AS notaxamt,"
                + " round(l.qty * l.taxprice, 2) - round(l.qty * l.taxprice / (1 + l.tax), 2) AS amountoftax,"
                + " l.tax, l.tax_categorycode, l.packnumber, d.rentid, d.chainid, d.doctype"
                + " FROM ensure_doc_lines l JOIN ensure_docs d ON d.id = l.mid"
                + " WHERE d.rentid = @p0 AND d.chainid = @p1 AND d.id = @p2 AND d.doctype = @p3 AND d.ishistory = @p4"
                + " ORDER BY l.id",
                Int(request, "rentid"), Int(request, "chainid"), Int(request, "mid"), Str(request, "bt"),
                Int(request, "ishistory") == 1));
        }

        // The documents of bills ([{id, bt}]) are invoiced.
        [Action("BarCodeAction.UpdateEnsureThe")]
        private static ResponsePacket UpdateEnsureThe(RequestPacket request, int rentId)
        {
            return MarkDocs(request, 1);
        }

        // The documents of bills ([{id, bt}]) are pushed to the tax system.
        [Action("BarCodeAction.UpdateEnsureThe1")]
        private static ResponsePacket UpdateEnsureThe1(RequestPacket request, int rentId)
        {
            return MarkDocs(request, 3);
        }

        private static ResponsePacket MarkDocs(RequestPacket request, int hastax)
        {
            var count = 0;
            foreach (var bill in JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(Str(request, "bills")))
            {
                count += Execute("UPDATE ensure_docs SET hastax = @p0 WHERE rentid = @p1 AND chainid = @p2 AND id = @p3"
                    + " AND doctype = @p4",
                    hastax, Int(request, "rentid"), Int(request, "chainid"), int.Parse(bill["id"]), bill["bt"]);
            }
            return Ok("count", count);
        }

        // Ticket numbers of whole documents (bills: [{docno, ordertype, custcode, ticketno, invoiceamt, billdate}],
        // an empty billdate meaning today): each is kept and its document is invoiced.
        [Action("BarCodeAction.UpdateSaleTicketno")]
        private static ResponsePacket UpdateSaleTicketno(RequestPacket request, int rentId)
        {
            var count = 0;
            foreach (var bill in JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(Str(request, "bills")))
            {
                Execute("INSERT INTO ensure_tickets (rentid, chainid, docno, docid, ticketno, invoiceamt, billdate,"
                    + " usercode) SELECT @p0, @p1, @p2,"
                    + " coalesce((SELECT id FROM ensure_docs WHERE rentid = @p0 AND docno = @p2), 0), @p3, @p4, @p5, @p6",
                    Int(request, "rentid"), Int(request, "chainid"), bill["docno"], bill["ticketno"],
                    decimal.Parse(bill["invoiceamt"]), BillDate(bill["billdate"]), Str(request, "usercode"));
                count += Execute("UPDATE ensure_docs SET hastax = 1 WHERE rentid = @p0 AND docno = @p1",
                    Int(request, "rentid"), bill["docno"]);
            }
            return Ok("count", count);
        }

        // Ticket numbers of lines (bills: tab_taxbill rows of the tax numbers in taxNumbers): each line is kept, and
        // each document becomes invoiced when all its lines have a ticket, else partly invoiced.
        [Action("BarCodeAction.CreateSaleTicketno")]
        private static ResponsePacket CreateSaleTicketno(RequestPacket request, int rentId)
        {
            var bills = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(Str(request, "bills"));
            foreach (var bill in bills)
            {
                Execute("INSERT INTO ensure_tickets (rentid, chainid, docno, docid, detailid, ticketno, invoiceamt,"
                    + " billdate, usercode) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                    Int(request, "rentid"), Int(request, "chainid"), bill["xsdh"], int.Parse(bill["docid"]),
                    int.Parse(bill["docdetailid"]), bill["tax_number"], decimal.Parse(bill["tlamt"]),
                    BillDate(bill["billdate"]), Str(request, "usercode"));
            }
            var docIds = bills.Select(b => int.Parse(b["docid"])).Distinct().ToArray();
            var count = Execute("UPDATE ensure_docs d SET hastax = CASE WHEN EXISTS (SELECT 1 FROM ensure_doc_lines l"
                + " WHERE l.mid = d.id AND NOT EXISTS (SELECT 1 FROM ensure_tickets k WHERE k.docid = d.id"
                + " AND k.detailid = l.id)) THEN 2 ELSE 1 END WHERE d.rentid = @p0 AND d.id = ANY(@p1)",
                Int(request, "rentid"), docIds);
            return Ok("count", count);
        }

        // The invoice date the tax system gave; none means today.
        private static DateTime BillDate(string text)
        {
            return text == "" ? DateTime.Now : DateTime.Parse(text);
        }
    }
}
