// Stand-in for the maker's data-centre and ERP SOA servers: label-template sync (PlatformConfigAction) and bill print templates (PrintAction.PrintStyleOperation).
using System.Collections.Generic;
using System.Text;
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // Data centre: the platform's templates -> table "table" (id, groupkey, groupname, stylename, stylecontent).
        [Action("PlatformConfigAction.GetSystemPrintStyles")]
        private static ResponsePacket GetSystemPrintStyles(RequestPacket request, int rentId)
        {
            return Ok("table", Query("SELECT id, groupkey, groupname, stylename, stylecontent FROM system_print_styles"
                + " ORDER BY groupkey, id"));
        }

        // Data centre: deletes the platform templates of "ids" ("3,7,12").
        [Action("PlatformConfigAction.DeleteSystemPrintStyles")]
        private static ResponsePacket DeleteSystemPrintStyles(RequestPacket request, int rentId)
        {
            int count = Execute("DELETE FROM system_print_styles WHERE id = ANY(@p0)", Ids(request));
            return Ok("count", count);
        }

        // Data centre: adds a platform template, or replaces the one of the same group and name.
        [Action("PlatformConfigAction.SyncSystemPrintStyles")]
        private static ResponsePacket SyncSystemPrintStyles(RequestPacket request, int rentId)
        {
            Execute("INSERT INTO system_print_styles (groupkey, groupname, stylename, stylecontent) VALUES (@p0, @p1, @p2, @p3)"
                + " ON CONFLICT (groupkey, stylename) DO UPDATE SET groupname = @p1, stylecontent = @p3",
                Str(request, "groupkey"), Str(request, "groupname"), Str(request, "stylename"),
                Encoding.UTF8.GetBytes(Str(request, "stylecontext")));
            return new ResponsePacket(1, "操作成功");
        }

        // Data centre: the templates of the caller's rent -> table "table" (id, groupkey, groupname, stylename,
        // stylecontent).
        [Action("PlatformConfigAction.GetRentPrintStyles")]
        private static ResponsePacket GetRentPrintStyles(RequestPacket request, int rentId)
        {
            return Ok("table", Query("SELECT id, groupkey, groupname, stylename, stylecontent FROM rent_print_styles"
                + " WHERE rentid = @p0 ORDER BY groupkey, id", Int(request, "rentid")));
        }

        // Data centre: deletes the templates of "ids" that belong to the caller's rent.
        [Action("PlatformConfigAction.DeleteRentPrintStyles")]
        private static ResponsePacket DeleteRentPrintStyles(RequestPacket request, int rentId)
        {
            int count = Execute("DELETE FROM rent_print_styles WHERE id = ANY(@p0) AND rentid = @p1",
                Ids(request), Int(request, "rentid"));
            return Ok("count", count);
        }

        // Data centre: adds a template of the caller's rent, or replaces the one of the same group and name.
        [Action("PlatformConfigAction.SyncRentPrintStyles")]
        private static ResponsePacket SyncRentPrintStyles(RequestPacket request, int rentId)
        {
            Execute("INSERT INTO rent_print_styles (rentid, chainid, userid, groupkey, groupname, stylename, stylecontent)"
                + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6) ON CONFLICT (rentid, groupkey, stylename)"
                + " DO UPDATE SET chainid = @p1, userid = @p2, groupname = @p4, stylecontent = @p6",
                Int(request, "rentid"), Int(request, "chainid"), Int(request, "userid"), Str(request, "groupkey"),
                Str(request, "groupname"), Str(request, "stylename"), Encoding.UTF8.GetBytes(Str(request, "stylecontext")));
            return new ResponsePacket(1, "操作成功");
        }

        // ERP: adds a bill print template ("add": result "1:<new id>") or saves an existing one ("edit", rdlcid).
        [Action("PrintAction.PrintStyleOperation")]
        private static ResponsePacket PrintStyleOperation(RequestPacket request, int rentId)
        {
            byte[] reports = Encoding.UTF8.GetBytes(Str(request, "filedata"));
            switch (Str(request, "operation").Trim().ToLower())
            {
                case "add":
                    object id = Query("INSERT INTO rdlc_styles (rentid, chainid, flagid, reportname, reports, rguid, isview, usercode)"
                        + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7) RETURNING id",
                        Int(request, "rentid"), Int(request, "chainid"), Str(request, "flagid"), Str(request, "reportname"),
                        reports, Str(request, "rguid"), Str(request, "isview"), Str(request, "userid")).Rows[0]["id"];
                    var response = new ResponsePacket(1, "保存成功");
                    response.SetResultItem("result", "1:" + id);
                    return response;
                case "edit":
                    int count = Execute("UPDATE rdlc_styles SET flagid = @p0, reportname = @p1, reports = @p2, usercode = @p3,"
                        + " editdate = now() WHERE id = @p4 AND rentid = @p5",
                        Str(request, "flagid"), Str(request, "reportname"), reports, Str(request, "userid"),
                        Int(request, "rdlcid"), Int(request, "rentid"));
                    return count > 0 ? new ResponsePacket(1, "保存成功") : new ResponsePacket(0, "打印模板不存在！");
                default:
                    return new ResponsePacket(0, "未知操作: " + Str(request, "operation"));
            }
        }

        // The "ids" parameter ("3,7,12") as an int array.
        private static int[] Ids(RequestPacket request)
        {
            var ids = new List<int>();
            foreach (string part in Str(request, "ids").Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                {
                    ids.Add(id);
                }
            }
            return ids.ToArray();
        }
    }
}
