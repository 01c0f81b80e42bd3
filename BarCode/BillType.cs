namespace BarCode
{
    /// <summary>
    /// 单据类型：编码、标题与指定单据id
    /// </summary>
    public class BillType
    {
        /// <summary>
        /// All three are plain settable strings; each stays null until assigned.
        /// </summary>
        public string Code { get; set; }

        public string Title { get; set; }

        public string Mid { get; set; }
    }
}
