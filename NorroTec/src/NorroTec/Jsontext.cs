/*
 * Serializes any object to JSON text through JsonFx's JsonWriter, disposing the writer before
 * returning the filled builder.
 */
using System.Text;
using JsonFx.Json;

namespace NorroTec
{
    public class Jsontext
    {
        /// <summary>
        /// 把对象写成JSON文本
        /// </summary>
        public static StringBuilder WriteData(object data)
        {
            StringBuilder output = new StringBuilder();
            using (JsonWriter writer = new JsonWriter(output))
            {
                writer.Write(data);
            }
            return output;
        }
    }
}
