// Stand-in for the maker's ERP SOA and data-centre servers: sign-in actions (accounts, tokens).
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // Data centre: account + DES/Base64 password -> table "key" (soa2, id, logintoken, rentid).
        [Action("GetShardsInFo")]
        private static ResponsePacket GetShardsInFo(RequestPacket request, int rentId)
        {
            var table = Query(
                "SELECT c.soa_url AS soa2, u.id, u.logintoken, u.rentid FROM dc_users u"
                + " JOIN companies c ON c.rentid = u.rentid WHERE u.code = @p0 AND u.pwd = @p1",
                Str(request, "code"), Str(request, "pwd"));
            if (table.Rows.Count == 0)
            {
                return new ResponsePacket(0, "用户名或密码错误！");
            }
            return Ok("key", table);
        }

        // ERP of the caller's rent: account + plain password -> table "table" (rentid, chainid, userid).
        [Action("GetLoginCheck")]
        private static ResponsePacket GetLoginCheck(RequestPacket request, int rentId)
        {
            var table = Query(
                "SELECT rentid, chainid, userid, code, username FROM erp_users"
                + " WHERE code = @p0 AND password = md5(@p1) AND (rentid = @p2 OR @p2 = 0) ORDER BY rentid",
                Str(request, "username"), Str(request, "userpasscode"), rentId);
            if (table.Rows.Count == 0)
            {
                return new ResponsePacket(0, "用户名或密码错误！");
            }
            return Ok("table", table);
        }

        // Data centre: token -> rentid, id, code, soa_url of the account's own rent.
        [Action("GetLoginedUserByTokenForPrint")]
        private static ResponsePacket GetLoginedUserByTokenForPrint(RequestPacket request, int rentId)
        {
            var table = Query(
                "SELECT u.rentid, u.id, u.code, c.soa_url FROM dc_users u"
                + " JOIN companies c ON c.rentid = u.rentid WHERE u.logintoken = @p0",
                Str(request, "token"));
            return RowItems(table, "登录信息无效！");
        }

        // Data centre: token + rentid + chainid -> rentid, id, code, soa_url, when the account has joined that rent's
        // company and the chain belongs to it.
        [Action("GetLoginedUserByTokenForBarCode")]
        private static ResponsePacket GetLoginedUserByTokenForBarCode(RequestPacket request, int rentId)
        {
            var table = Query(
                "SELECT c.rentid, u.id, u.code, c.soa_url FROM dc_users u"
                + " JOIN dc_user_companies uc ON uc.userid = u.id"
                + " JOIN companies c ON c.companyid = uc.companyid"
                + " JOIN chains ch ON ch.rentid = c.rentid"
                + " WHERE u.logintoken = @p0 AND c.rentid = @p1 AND ch.chainid = @p2",
                Str(request, "token"), Int(request, "rentid"), Int(request, "chainid"));
            return RowItems(table, "登录信息无效！");
        }

        // Data centre: token + company id (xid) -> rentid, soa_url, chainid of a company the account has joined.
        [Action("UserCrenterAction.GetLoginedCompanyInfoWithToken")]
        private static ResponsePacket GetLoginedCompanyInfoWithToken(RequestPacket request, int rentId)
        {
            var table = Query(
                "SELECT c.rentid, c.soa_url, uc.chainid, c.companyid, c.companyname FROM dc_users u"
                + " JOIN dc_user_companies uc ON uc.userid = u.id"
                + " JOIN companies c ON c.companyid = uc.companyid"
                + " WHERE u.logintoken = @p0 AND uc.companyid = @p1",
                Str(request, "token"), Int(request, "xid"));
            return RowItems(table, "登录信息无效或未加入该公司！");
        }
    }
}
