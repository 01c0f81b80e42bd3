using System.Collections.Generic;
using XFrame.Util;

namespace Client.BELROBEX.Common
{
    /// <summary>
    /// 租户上下文：租户、连锁、ERP用户
    /// </summary>
    public class TenantContext
    {
        public int RentId { get; set; }

        public int ChainId { get; set; }

        public int ErpUserId { get; set; }

        /// <summary>
        /// 由启动参数生成（rentid、chainid、userid）
        /// </summary>
        public static TenantContext FromFrmArgs(FrmArgs args)
        {
            // KeyValues ignores key case, so "ChainId" or "USERID" match too; a null args throws
            // here.
            Dictionary<string, string> values = args.KeyValues;
            string chainId, userId;
            // A missing chainid or userid leaves null, which goes to _c.ToInt as is.
            values.TryGetValue("chainid", out chainId);
            values.TryGetValue("userid", out userId);
            return new TenantContext() { RentId = args.CurrentRentId, ChainId = _c.ToInt(chainId), ErpUserId = _c.ToInt(userId) };
        }
    }
}
