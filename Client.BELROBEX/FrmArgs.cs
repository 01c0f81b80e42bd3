using System;
using System.Collections.Generic;
using XFrame.Util;

namespace Client.BELROBEX
{
    /// <summary>
    /// 窗体启动参数：key=value 参数表，及其中的 token 和 rentid
    /// </summary>
    public class FrmArgs
    {
        public FrmArgs(Dictionary<string, string> keyValues)
        {
            // A copy with case-insensitive keys, so later changes to the caller's dictionary don't
            // show here; a null keyValues throws.
            KeyValues = new Dictionary<string, string>(keyValues, StringComparer.OrdinalIgnoreCase);
        }

        public Dictionary<string, string> KeyValues { get; private set; }

        public string CurrentToken
        {
            get
            {
                string token;
                // A missing token gives an empty string.
                return KeyValues.TryGetValue("token", out token) ? token : "";
            }
        }

        public int CurrentRentId
        {
            get
            {
                string rentId;
                // A missing rentid gives 0.
                return KeyValues.TryGetValue("rentid", out rentId) ? _c.ToInt(rentId) : 0;
            }
        }
    }
}
