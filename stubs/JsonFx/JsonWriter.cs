// Stand-in for the JsonFx library's JsonWriter, which no package registry here serves: only the
// members that NorroTec's Jsontext calls, handing the writing on to Newtonsoft.Json.
using System;
using System.Text;
using Newtonsoft.Json;

namespace JsonFx.Json
{
    public class JsonWriter : IDisposable
    {
        private readonly StringBuilder output;

        public JsonWriter(StringBuilder output)
        {
            this.output = output;
        }

        public void Write(object value)
        {
            output.Append(JsonConvert.SerializeObject(value));
        }

        public void Dispose()
        {
        }
    }
}
