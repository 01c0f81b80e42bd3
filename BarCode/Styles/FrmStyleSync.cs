namespace BarCode.Styles
{
    /// <summary>
    /// 启动时服务器样式已修改的提示：下载本公司样式（即FrmSyncRentStyle）
    /// </summary>
    public class FrmStyleSync : FrmSyncRentStyle
    {
    }
}
