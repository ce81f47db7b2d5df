/*
 * Attribute placed on editor properties that records an event code in id, a string argument in
 * cmd, a control type in type and a field name in setValue.
 */
using System;

namespace NorroTec
{
    public class DataTag : Attribute
    {
        public int id;
        public string cmd;
        public int type;
        public object classType;
        public string setValue;

        public DataTag(int recId = 0, string reccmd = "", int type = 0, string setValue = null)
        {
            id = recId;
            cmd = reccmd;
            this.type = type;
            this.setValue = setValue;
        }
    };
}
