/*
 * Holds a named entry with a player name and a parameter dictionary, and exposes both names
 * wrapped in brackets plus the dictionary serialized through Jsontext.WriteData.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using JsonFx.Json;

namespace NorroTec
{
    public class HrefInfoData
    {
        private string name;
        private string playerName;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string ShowName
        {
            get
            {
                return JsonParseUtil.FormatMore("[", new object[] { Name, "]" });
            }
        }
        
        /// <summary>
        /// The setter stores the raw value, but the getter returns it wrapped in brackets.
        /// </summary>
        public string PlayerName
        {
            get
            {
                return JsonParseUtil.FormatMore("【", new object[] { playerName, "】" });
            }
            set
            {
                playerName = value;
            }
        }

        public string Parameters
        {
            get
            {
                // Serialized again on every read, so it reflects dic's current contents.
                return Jsontext.WriteData(dic).ToString();
            }
        }

        /// <summary>
        /// Public and mutable; callers fill it directly for Parameters.
        /// </summary>
        public Dictionary<string, object> dic = new Dictionary<string, object>();
    }
}
