namespace BarCode.Util
{
    /// <summary>
    /// 用于调用ERP SOA服务（与QPYunERPServerCaller相同）
    /// </summary>
    public class BelreMexERPServerCaller : QPYunERPServerCaller
    {
        /// <summary>
        /// Both arguments go straight to the base class, and nothing is added.
        /// </summary>
        internal BelreMexERPServerCaller(int rentId, string url)
            : base(rentId, url)
        {
        }
    }
}
