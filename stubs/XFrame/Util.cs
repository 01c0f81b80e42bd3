// Stand-in for the XFrame application framework (the maker's library): conversion, validation, file and JSON helpers the code calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace XFrame.Util
{
    /// <summary>
    /// Lenient conversions: null, DBNull and text that does not convert give 0, "", false or DateTime.MinValue.
    /// Several members are called as extensions (x.ToInt(), row["id"].IfNull(), file.XmlFile2Object&lt;T&gt;()).
    /// </summary>
    public static class _c
    {
        public static string IfNull(this object o)
        {
            return o == null || o is DBNull ? "" : o.ToString();
        }

        public static string ToString(object o)
        {
            return IfNull(o);
        }

        public static decimal ToDecimal(this object o)
        {
            if (o == null || o is DBNull)
            {
                return 0m;
            }
            if (!(o is string) && o is IConvertible)
            {
                try
                {
                    return Convert.ToDecimal(o, CultureInfo.InvariantCulture);
                }
                catch (Exception ex) when (ex is InvalidCastException || ex is OverflowException || ex is FormatException)
                {
                    return 0m;
                }
            }
            decimal d;
            string s = o.ToString().Trim();
            if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                || decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
            {
                return d;
            }
            return 0m;
        }

        /// <summary>Whole part of the value (1.6 gives 1); out of the int range gives 0.</summary>
        public static int ToInt(this object o)
        {
            decimal d = ToDecimal(o);
            return d > int.MaxValue || d < int.MinValue ? 0 : (int)d;
        }

        public static double ToDouble(object o)
        {
            if (o == null || o is DBNull)
            {
                return 0d;
            }
            if (!(o is string) && o is IConvertible)
            {
                try
                {
                    return Convert.ToDouble(o, CultureInfo.InvariantCulture);
                }
                catch (Exception ex) when (ex is InvalidCastException || ex is OverflowException || ex is FormatException)
                {
                    return 0d;
                }
            }
            double d;
            string s = o.ToString().Trim();
            if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                || double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
            {
                return d;
            }
            return 0d;
        }

        /// <summary>true for true, "true", "True" and any non-zero number; everything else is false.</summary>
        public static bool ToBoolean(this object o)
        {
            if (o is bool)
            {
                return (bool)o;
            }
            bool b;
            if (bool.TryParse(IfNull(o).Trim(), out b))
            {
                return b;
            }
            return ToDecimal(o) != 0m;
        }

        public static DateTime ToDate(object o)
        {
            if (o is DateTime)
            {
                return (DateTime)o;
            }
            DateTime d;
            string s = IfNull(o).Trim();
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            return DateTime.MinValue;
        }

        /// <summary>The date read in the given format, or any date normalised to it ("yyyy-MM-dd" drops the time).</summary>
        public static DateTime ToDate(object o, string format)
        {
            DateTime d;
            if (DateTime.TryParseExact(IfNull(o).Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            DateTime value = ToDate(o);
            string text = value.ToString(format, CultureInfo.InvariantCulture);
            return DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : value;
        }

        /// <summary>Doubles single quotes for a SQL string literal.</summary>
        public static string ConvertQuotation(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>Reads an XML-serialized object from a file; a missing file gives default(T).</summary>
        public static T XmlFile2Object<T>(this string path)
        {
            if (!File.Exists(path))
            {
                return default(T);
            }
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>Writes the object XML-serialized to the file (its folder is created if missing).</summary>
        public static bool Object2XmlFile(this object o, string path)
        {
            if (o == null)
            {
                return false;
            }
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(o.GetType()).Serialize(stream, o);
            }
            return true;
        }

        public static T XmlString2Object<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }

    /// <summary>Validation helpers.</summary>
    public static class _v
    {
        public static bool IsNull(object o)
        {
            return o == null || o is DBNull;
        }

        public static bool IsEmpty(object o)
        {
            return IsNull(o) || o.ToString().Trim().Length == 0;
        }

        public static bool IsNotEmpty(object o)
        {
            return !IsEmpty(o);
        }

        public static bool IsNumeric(object o)
        {
            decimal d;
            return decimal.TryParse(_c.IfNull(o).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d);
        }

        public static bool IsDate(object o)
        {
            DateTime d;
            string s = _c.IfNull(o).Trim();
            return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }
    }

    /// <summary>
    /// The framework's cipher for launch ids (chain id, rent id) and the "r" field of MQ messages is not known.
    /// This stand-in reads Base64 of UTF-8 text: Decrypt is a Base64 decode, and invalid input gives "".
    /// </summary>
    public static class Coder
    {
        public static string Decrypt(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? ""));
            }
            catch (FormatException)
            {
                return "";
            }
        }
    }

    public static class FileUtil
    {
        /// <summary>Path.Combine that accepts relative parts written with '/' or '\' ("config/x.config").</summary>
        public static string CombinePath(string folder, string part)
        {
            char sep = Path.DirectorySeparatorChar;
            string relative = (part ?? "").Replace('/', sep).Replace('\\', sep).TrimStart(sep);
            return Path.Combine(folder ?? "", relative);
        }

        /// <summary>The files matching the pattern; a missing folder gives an empty list.</summary>
        public static List<FileInfo> FindFiles(string folder, string pattern, bool recursive)
        {
            if (!Directory.Exists(folder))
            {
                return new List<FileInfo>();
            }
            SearchOption option = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            return new DirectoryInfo(folder).GetFiles(pattern, option).ToList();
        }

        public static bool ExistsFolder(string folder)
        {
            return Directory.Exists(folder);
        }

        public static void CreateFolder(string folder)
        {
            Directory.CreateDirectory(folder);
        }
    }

    public static class EnvironmentUtil
    {
        /// <summary>The application's folder (config files, styles and the menu file live below it).</summary>
        public static string FolderPath4App
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }

    public static class Utils
    {
        public static int ToInt(object o)
        {
            return _c.ToInt(o);
        }

        public static string ToStr(object o)
        {
            return _c.IfNull(o);
        }
    }
}

namespace XFrame.Json
{
    public static class JsonUtil
    {
        public static string ObjectToJson(this object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        public static T JsonToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
