namespace BarCode.Report
{
    /// <summary>
    /// 客户开票信息（单据推送开票 EnsureTheDocking1 用）：与 EnsureCustomer 相同
    /// </summary>
    public class EnsureCustomer1 : EnsureCustomer
    {
    }
}
