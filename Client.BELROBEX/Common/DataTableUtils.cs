using System.Data;

namespace Client.BELROBEX.Common
{
    /// <summary>
    /// DataTable/DataSet 辅助
    /// </summary>
    public class DataTableUtils
    {
        /// <summary>
        /// 数据集不为空且至少有一个表
        /// </summary>
        public static bool HasTables(DataSet ds)
        {
            return ds != null && ds.Tables.Count > 0;
        }
    }
}
