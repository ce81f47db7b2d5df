/*
 * Static helpers that parse text and fall back to a given default instead of throwing, plus plain
 * string concatenation.
 */
using System.Text;

namespace NorroTec
{
    /// <summary>
    /// 文本解析工具，解析失败时返回给定的默认值
    /// </summary>
    public class JsonParseUtil
    {
        public static bool IsNullOrEmpty(string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static bool TryGetBool(string str, bool defaultValue)
        {
            bool value;
            // bool.TryParse accepts "true" or "false" in any case; null, "" or "1" give the
            // default.
            return bool.TryParse(str, out value) ? value : defaultValue;
        }

        public static float FloatTryParse(string str, float defaultValue)
        {
            float value;
            // float.TryParse uses the current culture, so which decimal separator is accepted
            // depends on it.
            return float.TryParse(str, out value) ? value : defaultValue;
        }

        public static int TryGetInt(string str, int defaultValue)
        {
            int value;
            // "3.0", null or a value beyond the int range give the default.
            return int.TryParse(str, out value) ? value : defaultValue;
        }

        public static int IntTryParse(string str, int defaultValue)
        {
            // Same result as TryGetInt.
            return TryGetInt(str, defaultValue);
        }

        /// <summary>
        /// 依次拼接：FormatMore("[", new object[]{ name, "]" }) 得到 "[name]"
        /// </summary>
        public static string FormatMore(string str, object[] args)
        {
            StringBuilder builder = new StringBuilder(str);
            foreach (object arg in args)
            {
                // Append(object) appends nothing for a null argument.
                builder.Append(arg);
            }
            return builder.ToString();
        }
    }
}
