/*
 * Produces a machine identifier by hashing a combination of hardware values with MD5.
 * GenerateMachineId takes the board serial, processor identifier and first MAC address from their
 * getters and uses the first usable combination, falling back to the computer name. Each getter
 * tries its sources in turn and returns an empty string instead of throwing. The board and
 * processor getters read the raw SMBIOS firmware table through GetSystemFirmwareTable. Two parsers
 * then walk that table, sharing the same way of stepping from one structure to the next.
 */
using System;
using System.Net.NetworkInformation; // MAC address
using System.Security.Cryptography;
using System.Text;

namespace BarCode.Util
{
    /// <summary>
    /// ClientInfo 用于在客户机上生成唯一机器码。
    /// 优先使用 Mainboard + CPU ID 组合；若无法获得，则用 CPU/MAC/系统标识备选。
    /// </summary>
    public class ClientInfo
    {
        /// <summary>
        /// 获取计算机唯一码（推荐使用主板序列号 + CPU序列号 的组合）        
        /// 返回组合标识的 MD5 值（32 位小写十六进制字符串）
        /// </summary>
        public string GenerateMachineId()
        {
            // GetMainboardSerial can fall back to the C: volume serial and GetCpuId to the
            // processor name, so mb and cpu are often both set even without SMBIOS data.
            string mb = GetMainboardSerial();
            string cpu = GetCpuId();
            string mac = GetMacAddress();
            string raw;

            // 最优先使用 mainboard + cpu
            if (!string.IsNullOrEmpty(mb) && !string.IsNullOrEmpty(cpu))
            {
                raw = $"{mb}-{cpu}";
            }
            // 其次使用 cpu + mac
            else if (!string.IsNullOrEmpty(cpu) && !string.IsNullOrEmpty(mac))
            {
                raw = $"{cpu}-{mac}";
            }
            // 再次使用 mac
            else if (!string.IsNullOrEmpty(mac))
            {
                raw = mac;
            }
            // 最后使用计算机名称（环境变量）作为兜底
            else
            {
                raw = Environment.MachineName ?? string.Empty;
            }

            // The 16-byte hash prints as dash-separated pairs, so removing the dashes and
            // lowercasing gives a 32-character hex string. The same raw text always gives the same
            // id.
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(raw));
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }
        #region 获取主板序列号
        /// <summary>
        /// Provider signature passed to GetSystemFirmwareTable to request the raw SMBIOS table.
        /// </summary>
        private const uint RSMB = 0x52534D42; // ASCII 'RSMB'
        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        private static extern uint GetSystemFirmwareTable(uint FirmwareTableProviderSignature, uint FirmwareTableID, IntPtr pFirmwareTableBuffer, uint BufferSize);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool GetVolumeInformation(string lpRootPathName, System.Text.StringBuilder lpVolumeNameBuffer, int nVolumeNameSize, out uint lpVolumeSerialNumber, out uint lpMaximumComponentLength, out uint lpFileSystemFlags, System.Text.StringBuilder lpFileSystemNameBuffer, int nFileSystemNameSize);

        /// <summary>
        /// 获取主板序列号（SMBIOS Type 2 的 SerialNumber 字段）
        /// 返回 empty 表示无法获取。
        /// </summary>
        public string GetMainboardSerial()
        {
            // Sources are tried in order: the SMBIOS type 2 structure, then the registry, then the
            // C: volume serial. Any exception skips the remaining sources and yields an empty
            // string.
            try
            {
                // 优先尝试从 RSMB 中解析 Baseboard Serial（Type 2）
                var table = GetSmbiosTable();
                if (table != null)
                {
                    var serial = ParseSmbiosStringField(table, 2, 7); // Type=2, SerialNumber offset=7
                    if (!string.IsNullOrEmpty(serial)) return serial.Trim();
                }

                // 退而求其次：尝试读注册表（部分系统保存了 BIOS Base Board 的信息）
                var fromReg = ReadRegistryString(@"HARDWARE\DESCRIPTION\System\BIOS", "BaseBoardSerialNumber") ??
                              ReadRegistryString(@"HARDWARE\DESCRIPTION\System\BIOS", "BaseBoardProduct");
                // ReadRegistryString returns null only when the value is missing or unreadable, so
                // only then does the ?? move on to BaseBoardProduct. An empty string falls through
                // to the volume serial.
                if (!string.IsNullOrEmpty(fromReg)) return fromReg.Trim();

                // 最后尝试使用系统卷序列号（作为稳定性补充）
                var volSerial = GetVolumeSerial("C");
                if (!string.IsNullOrEmpty(volSerial)) return volSerial;
            }
            catch { /* 忽略错误，返回空 */ }

            return string.Empty;
        }
        #endregion
        #region 获取CPUID
        /// <summary>
        /// 获取 CPU 的稳定标识：
        /// 优先从 SMBIOS Type 4 结构中提取（十六进制字符串）；
        /// 否则使用注册表中 ProcessorNameString（去除空白）作为备选。
        /// </summary>
        public string GetCpuId()
        {
            // As with the board serial, an exception at any step returns an empty string.
            try
            {
                var table = GetSmbiosTable();
                if (table != null)
                {
                    // Type 4 = Processor Information; 从结构偏移 16 处读取 8 bytes
                    var procId = ParseProcessorIdFromSmbios(table, 4, 16, 8);
                    if (!string.IsNullOrEmpty(procId)) return procId;
                }

                // 备选：注册表中 ProcessorNameString
                var name = ReadRegistryString(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString");
                if (!string.IsNullOrEmpty(name)) return name.Trim();
            }
            catch { }

            return string.Empty;
        }
        #endregion
        #region 获取网卡Mac
        /// <summary>
        /// 获取第一个物理地址非空的网络接口的物理地址（MAC）
        /// </summary>
        public string GetMacAddress()
        {
            try
            {
                var nics = NetworkInterface.GetAllNetworkInterfaces();
                // The first interface in enumeration order whose address gives a non-empty string
                // wins. An interface with no address bytes gives "" from BitConverter.ToString and
                // is skipped. The result keeps BitConverter's uppercase dashed form, for example
                // 00-1A-2B-3C-4D-5E.
                foreach (var nic in nics)
                {
                    var phy = nic.GetPhysicalAddress();
                    var bytes = phy.GetAddressBytes();
                    if (bytes != null)
                    {
                        var hex = BitConverter.ToString(bytes).Trim();
                        if (!string.IsNullOrEmpty(hex))
                        {
                            return hex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console; the caller just sees an empty string.
                Console.WriteLine("获取 MAC 地址时出错: " + ex.Message);
            }

            return string.Empty;
        }
        #endregion

        #region 通用辅助方法

        /// <summary>
        /// 获取计算机名称
        /// </summary>
        public string GetComputerName()
        {
            return Environment.MachineName;
        }
        /// <summary>
        /// 读取原始 SMBIOS 固件表（RSMB），失败时返回 null
        /// </summary>
        private byte[] GetSmbiosTable()
        {
            // Uses a two-call pattern. A call with a null buffer and size 0 returns the needed
            // size, then a second call fills a buffer of that size. A zero or different byte count
            // from the second call returns null.
            try
            {
                // 先获取长度
                uint size = GetSystemFirmwareTable(RSMB, 0, IntPtr.Zero, 0);
                if (size == 0) return null;

                IntPtr buf = IntPtr.Zero;
                // The finally frees the unmanaged buffer whether the copy succeeds or an early
                // return happens.
                try
                {
                    buf = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)size);
                    uint ret = GetSystemFirmwareTable(RSMB, 0, buf, size);
                    if (ret == 0 || ret != size) return null;

                    var data = new byte[size];
                    System.Runtime.InteropServices.Marshal.Copy(buf, data, 0, (int)size);
                    return data;
                }
                finally
                {
                    if (buf != IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(buf);
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 解析 SMBIOS 表中某类型结构的字符串字段
        /// 结构布局相是对固定的： struct header + fixed fields + strings (\0 terminated) + double-\0
        /// typeWanted: 目标 type (如 2 = Baseboard)
        /// offsetIndex: 结构内固定字段的偏移（从 struct 开始计数）
        /// 返回解码后的字符串，或 null
        /// </summary>
        private string ParseSmbiosStringField(byte[] table, byte typeWanted, int offsetIndex)
        {
            // Each structure starts with its type byte and its formatted length byte, and fields
            // at offsets below that length are fixed. Its strings follow right after, each ending
            // in a zero, with the set ended by two zeros. The walk stops at a zero length, at type
            // 127, or when no double zero is found.
            if (table == null || table.Length < 4) return null;

            int idx = 0;
            while (idx + 4 < table.Length)
            {
                byte type = table[idx];
                byte length = table[idx + 1];
                if (length == 0) break;
                // 检查 type
                if (type == 127) break; // end-of-table

                if (type == typeWanted)
                {
                    // ensure offset within structure
                    if ((idx + offsetIndex) < table.Length && offsetIndex < length)
                    {
                        // Checking offsetIndex < length keeps the read inside the formatted area.
                        // The byte found there is a 1-based string number, and 0 means the field
                        // has no string.
                        byte strIndex = table[idx + offsetIndex];
                        if (strIndex != 0)
                        {
                            // 字符串表的起始位置 = idx + length (structure 长度)
                            int strTableStart = idx + length;
                            if (strTableStart >= table.Length) return null;

                            // 读取从 strTableStart 开始直到双 \0 的所有 null-terminated 字符串
                            var strings = new System.Collections.Generic.List<string>();
                            int p = strTableStart;
                            // Collects the strings of this structure in order: a single zero
                            // between strings is skipped, and a double zero ends the set.
                            while (p < table.Length)
                            {
                                // 读到双零结束（即 \0 后再 \0）则停止
                                if (table[p] == 0)
                                {
                                    // if next byte is also 0 => end
                                    if ((p + 1) < table.Length && table[p + 1] == 0) { break; }
                                    p++;
                                    continue;
                                }

                                // read a null-terminated ASCII string
                                int start = p;
                                while (p < table.Length && table[p] != 0) p++;
                                int len = p - start;
                                if (len > 0)
                                {
                                    string s = Encoding.ASCII.GetString(table, start, len);
                                    strings.Add(s);
                                }
                                p++; // skip the terminating zero
                            }

                            // strIndex 是 1-based
                            int si = (int)strIndex;
                            // For example, strings "Maker\0Board\0\0" with strIndex 2 return
                            // "Board". An index beyond the collected count falls through, and the
                            // walk goes on to later structures of the same type.
                            if (si >= 1 && si <= strings.Count)
                            {
                                return strings[si - 1];
                            }
                        }
                    }
                }

                // 移动到下一个结构（跳过字符串表直到双 \0）
                int next = idx + length;
                if (next >= table.Length) break;

                // 找下一个双零结尾（标志本结构的字符串表结束）
                int scan = next;
                // The next structure begins two bytes after the first double zero at or beyond idx
                // + length, which skips the current string set.
                bool found = false;
                while (scan + 1 < table.Length)
                {
                    if (table[scan] == 0 && table[scan + 1] == 0)
                    {
                        next = scan + 2;
                        found = true;
                        break;
                    }
                    scan++;
                }
                if (!found) break;
                idx = next;
            }

            return null;
        }

        /// <summary>
        /// 从 SMBIOS 指定类型结构里按偏移+长度读取字节并转十六进制
        /// </summary>
        private string ParseProcessorIdFromSmbios(byte[] table, byte typeWanted, int offsetInStruct, int lengthBytes)
        {
            // Walks the table the same way as ParseSmbiosStringField, but returns raw bytes of the
            // first matching structure as hex instead of following a string number.
            if (table == null || table.Length < 4) return null;

            int i = 0;
            while (i + 4 < table.Length)
            {
                byte type = table[i];
                byte length = table[i + 1];
                if (length == 0) break;
                if (type == 127) break; // end of table

                if (type == typeWanted)
                {
                    int ptr = i + offsetInStruct;
                    if ((ptr + lengthBytes) <= table.Length && offsetInStruct < length)
                    {
                        // The copy is cut to what the structure's formatted area holds. With
                        // length 26, offset 16 and 8 bytes requested, all 8 are copied; with
                        // length 20 only 4 are, giving 8 hex characters.
                        int actualLen = Math.Min(lengthBytes, length - offsetInStruct);
                        if (actualLen <= 0) return null;
                        var bytes = new byte[actualLen];
                        Array.Copy(table, ptr, bytes, 0, actualLen);
                        // 转成小写十六进制
                        var sb = new StringBuilder();
                        for (int k = 0; k < bytes.Length; k++)
                        {
                            // Bytes are written in table order, two lowercase hex digits each.
                            sb.AppendFormat("{0:x2}", bytes[k]);
                        }
                        return sb.ToString();
                    }
                }

                // 移动到下一个结构
                int next = i + length;
                if (next >= table.Length) break;
                int scan = next;
                bool found = false;
                while (scan + 1 < table.Length)
                {
                    if (table[scan] == 0 && table[scan + 1] == 0)
                    {
                        next = scan + 2;
                        found = true;
                        break;
                    }
                    scan++;
                }
                if (!found) break;
                i = next;
            }

            return null;
        }
        /// <summary>
        /// Reads from HKEY_LOCAL_MACHINE and returns the value as text, or null if the key or value
        /// is absent or reading throws.
        /// </summary>
        private string ReadRegistryString(string keyPath, string valueName)
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath))
                {
                    if (key != null)
                    {
                        var v = key.GetValue(valueName);
                        if (v != null) return v.ToString();
                    }
                }
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Queries the root of the given drive letter and returns the volume serial as 8 uppercase
        /// hex digits; for example, 0x1234ABCD gives "1234ABCD". Returns null on failure. The
        /// 261-character buffers receive the volume and file system names, which are not used.
        /// </summary>
        private string GetVolumeSerial(string driveLetter)
        {
            try
            {
                if (string.IsNullOrEmpty(driveLetter)) return null;
                string root = driveLetter + ":\\";
                uint serial = 0, maxlen = 0, flags = 0;
                var volName = new System.Text.StringBuilder(261);
                var fsName = new System.Text.StringBuilder(261);
                bool ok = GetVolumeInformation(root, volName, volName.Capacity, out serial, out maxlen, out flags, fsName, fsName.Capacity);
                if (ok)
                {
                    return serial.ToString("X8");
                }
            }
            catch { }
            return null;
        }
        #endregion
    }
}
