namespace Client.BELROBEX
{
    /// <summary>
    /// 日志（即BarCode.LogHelper）
    /// </summary>
    public class Loger : BarCode.LogHelper
    {
    }
}
