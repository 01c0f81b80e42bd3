namespace BarCode
{
    /// <summary>
    /// 样式重命名（即样式名称窗体）
    /// </summary>
    public class StyleCodeName : StyleName
    {
    }
}
