// Stand-in for the maker's ERP SOA server: label-style (PrintAction) actions.
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // Sync state of this machine's label styles, returned as State: 1 changed on the server, 0 changed on the
        // client, 2 in step. A machine seen for the first time is registered as in step.
        [Action("PrintAction.BarCodeStyleUpState")]
        private static ResponsePacket BarCodeStyleUpState(RequestPacket request, int rentId)
        {
            var args = new object[]
            {
                Int(request, "rentId"), Int(request, "chainId"), Int(request, "userId"), Str(request, "mac"), Str(request, "uuid")
            };
            Execute("INSERT INTO style_sync (rentid, chainid, userid, mac, uuid) VALUES (@p0, @p1, @p2, @p3, @p4)"
                + " ON CONFLICT DO NOTHING", args);
            var state = (int)Query("SELECT state FROM style_sync WHERE rentid = @p0 AND chainid = @p1 AND userid = @p2"
                + " AND mac = @p3 AND uuid = @p4", args).Rows[0]["state"];
            return new ResponsePacket(state, state == 1 ? "服务器样式已修改" : state == 0 ? "客户端样式已修改" : "样式已同步");
        }
    }
}
