namespace BarCode.Entity
{
    using System;

    /// <summary>
    /// 列编辑类
    /// </summary>
    [Serializable]
    public class ColumnItem
    {
        /// <summary>
        /// 显示位置
        /// </summary>
        public int DisplayIndex { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public string Name { get; set; }

    }
}
