namespace BarCode
{
    /// <summary>
    /// 平台样式删除、上传前的登录确认（即登录窗体）
    /// </summary>
    public class FrmLogin4Sync : FrmLogin
    {
    }
}
