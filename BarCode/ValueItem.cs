namespace BarCode
{
    /// <summary>
    /// 下拉列表值对象
    /// </summary>
    public class ValueItem
    {
        /// <summary>
        /// 显示文本
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// 实际的值
        /// </summary>
        public object ObjValue { get; set; }
    }
}
