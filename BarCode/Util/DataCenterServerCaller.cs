namespace BarCode.Util
{
    /// <summary>
    /// 用于调用数据中心SOA服务（分片1，地址LorsaNex.SOA.URL）
    /// </summary>
    public class DataCenterServerCaller : QPYunERPServerCaller
    {
        /// <summary>
        /// The base always receives 1 and AppUtil.LorsaNexSoaUrl.
        /// </summary>
        public DataCenterServerCaller()
            : base(1, AppUtil.LorsaNexSoaUrl)
        {
        }
    }
}
