namespace BarCode
{
    /// <summary>
    /// 选中值回调
    /// </summary>
    public delegate void ValueSelectedHandle(object sender, ValueItem item);
}
