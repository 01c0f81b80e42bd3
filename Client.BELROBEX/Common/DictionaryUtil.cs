using System.Collections.Generic;

namespace Client.BELROBEX.Common
{
    /// <summary>
    /// 字典辅助
    /// </summary>
    public class DictionaryUtil
    {
        /// <summary>
        /// 取键对应的值，键不存在返回默认值
        /// </summary>
        public static T Get<T>(Dictionary<string, T> dic, string key)
        {
            T value;
            // A null dictionary or a missing key gives default(T); a null key still throws.
            return dic != null && dic.TryGetValue(key, out value) ? value : default(T);
        }
    }
}
