// Stand-in for the maker's ERP SOA and data-centre servers: companies and chains.
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        // ERP: chains bound to the user with this code in the rent -> "dt" (chainid, chainname, userid), home chain first.
        [Action("XtChainAction.GetUserChains")]
        private static ResponsePacket GetUserChains(RequestPacket request, int rentId)
        {
            return Ok("dt", Query(
                "SELECT ch.chainid, ch.chainname, u.userid FROM erp_users u"
                + " JOIN erp_user_chains uc ON uc.userid = u.userid"
                + " JOIN chains ch ON ch.chainid = uc.chainid"
                + " WHERE u.rentid = @p0 AND u.code = @p1 ORDER BY ch.chainid = u.chainid DESC, ch.chainid",
                Int(request, "rentId"), Str(request, "code")));
        }

        // Data centre: companies the account has joined, except the one of noRentId -> "dt" (companyid, companyname ...).
        [Action("CompanyAction.GetMyCompanys")]
        private static ResponsePacket GetMyCompanys(RequestPacket request, int rentId)
        {
            return Ok("dt", QueryPage(
                "SELECT c.companyid, c.companyname, c.rentid, uc.chainid FROM dc_user_companies uc"
                + " JOIN companies c ON c.companyid = uc.companyid"
                + " WHERE uc.userid = @p0 AND c.rentid <> @p1 ORDER BY c.companyid",
                request.Pager, Int(request, "dcUserId"), Int(request, "noRentId")));
        }

        // Data centre: company of the chain -> companyid, sld.
        [Action("CompanyAction.GetCompanyInfoByChainId")]
        private static ResponsePacket GetCompanyInfoByChainId(RequestPacket request, int rentId)
        {
            var table = Query(
                "SELECT c.companyid, c.sld FROM companies c JOIN chains ch ON ch.rentid = c.rentid"
                + " WHERE ch.chainid = @p0 AND c.rentid = @p1",
                Int(request, "chainid"), Int(request, "rentid"));
            return RowItems(table, "连锁所属公司不存在！");
        }
    }
}
