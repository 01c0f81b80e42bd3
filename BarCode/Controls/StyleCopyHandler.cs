namespace BarCode.Controls
{
    /// <summary>
    /// 样式复制回调
    /// </summary>
    public delegate void StyleCopyHandler(StyleInfo info);
}
