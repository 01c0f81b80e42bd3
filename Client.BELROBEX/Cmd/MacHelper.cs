using BarCode.Util;

namespace Client.BELROBEX.Cmd
{
    /// <summary>
    /// 本机MAC地址（BarCode.Util.ClientInfo 的网卡查找）
    /// </summary>
    public class MacHelper
    {
        /// <summary>
        /// 第一个物理地址非空的网卡的MAC（如 00-1A-2B-3C-4D-5E），取不到为空串
        /// </summary>
        public string GetFirstMacAddress()
        {
            return new ClientInfo().GetMacAddress();
        }
    }
}
