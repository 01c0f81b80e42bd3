namespace BarCode
{
    /// <summary>
    /// 列值校验规则
    /// </summary>
    public enum ColumnRuleCode
    {
        /// <summary>
        /// 整数
        /// </summary>
        Integer = 0,

        /// <summary>
        /// 数字
        /// </summary>
        Number = 1,

        /// <summary>
        /// 字符串
        /// </summary>
        String = 2,

        /// <summary>
        /// 日期
        /// </summary>
        Dates = 3,
    }
}
