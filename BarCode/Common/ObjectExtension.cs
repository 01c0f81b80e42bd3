namespace BarCode.Common.Util
{
    /// <summary>
    /// 对象转换扩展
    /// </summary>
    public static class ObjectExtension
    {
        /// <summary>
        /// 转为字符串，null/DBNull 为空字符串
        /// </summary>
        public static string ToStr(this object value)
        {
            return XFrame.Util._c.IfNull(value);
        }
    }
}
