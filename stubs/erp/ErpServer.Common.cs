// Stand-in for the maker's ERP SOA and EPC servers: system and user parameters, client logs.
using System.Linq;
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // ERP: a system parameter of the chain, else of the rent -> parameterValue.
        [Action("CommonAction.GetUserParameter")]
        private static ResponsePacket GetUserParameter(RequestPacket request, int rentId)
        {
            var table = Query(
                "SELECT value FROM sys_parameters WHERE rentid = @p0 AND chainid IN (0, @p1) AND lower(keyword) = lower(@p2)"
                + " ORDER BY chainid DESC LIMIT 1",
                Int(request, "rentid"), Int(request, "chainid"), Str(request, "keyword"));
            if (table.Rows.Count == 0)
            {
                return new ResponsePacket(0, "参数不存在: " + Str(request, "keyword"));
            }
            return Ok("parameterValue", table.Rows[0]["value"]);
        }

        // ERP: the user's rights among the asked keys (comma list, any case) that are on -> "dt" (key, value).
        [Action("CommonAction.GetUserParameterBarCode")]
        private static ResponsePacket GetUserParameterBarCode(RequestPacket request, int rentId)
        {
            var keys = Str(request, "keys").Split(',').Select(k => k.Trim().ToUpperInvariant()).ToArray();
            return Ok("dt", Query(
                "SELECT key, value FROM user_parameters WHERE rentid = @p0 AND userid = @p1 AND value = '1'"
                + " AND upper(key) = ANY(@p2) ORDER BY key",
                Int(request, "rentid"), Int(request, "userId"), keys));
        }

        // EPC: stores one client log row.
        [Action("LogManageAction.AddClientLog")]
        private static ResponsePacket AddClientLog(RequestPacket request, int rentId)
        {
            Execute("INSERT INTO client_logs (log, actionname, logex) VALUES (@p0, @p1, @p2)",
                Str(request, "log"), Str(request, "actionname"), Str(request, "logex"));
            return new ResponsePacket(1, "操作成功");
        }
    }
}
