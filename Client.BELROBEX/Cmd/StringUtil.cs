namespace Client.BELROBEX.Cmd
{
    /// <summary>
    /// 字符串辅助
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// 去掉前 start 个字符，余下部分加上 endWith（如 StringTruncat("SS20240012", 6, "") 为 "0012"）
        /// </summary>
        public static string StringTruncat(string str, int start, string endWith)
        {
            if (string.IsNullOrEmpty(str) || start <= 0)
            {
                return str + endWith;
            }
            return (start >= str.Length ? string.Empty : str.Substring(start)) + endWith;
        }
    }
}
