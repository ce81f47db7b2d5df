/*
 * Parses one component definition record, already split into at least five string fields, into
 * read-only id, name, path type, prefab, classify and parent name values.
 */
using System;
using System.Windows.Forms;

namespace NorroTec
{
    public class ComponentDefine
    {
        private int compId;
        private string compName;
        private string m_compPrefab;
        private string m_parentName;
        private int pathType;
        private string classify;
        public int PathType
        {
            get { return pathType; }
        }
        public string Classify
        {
            get
            {
                return classify;
            }
        }
        public int CompType
        {
            get
            {
                return compId;
            }
        }
        public string compPrefab
        {
            get
            {
                return m_compPrefab;
            }
        }
        public string ParentName
        {
            get
            {
                return m_parentName;
            }
        }
        public ComponentDefine(string[] fields)
        {
            // A non-integer id throws. Fewer than five fields throws, and fields after index 4 are
            // ignored.
            compId = int.Parse(fields[0]);
            if (!string.IsNullOrEmpty(fields[1]))
            {
                // The second field has the form name|type, so "Icon|1" gives name "Icon" and path
                // type 1. A missing type gives 0, and 0 is also the fallback passed for an
                // unparsable type. An empty field leaves the name null and the path type 0.
                string[] tempArr = fields[1].Split('|');
                compName = tempArr[0];
                //1 图片2文本
                if (tempArr.Length > 1)
                {
                    pathType = JsonParseUtil.IntTryParse(tempArr[1], 0);
                }
                else
                {
                    pathType = 0;
                }

            }
            m_compPrefab = fields[2];
            classify = fields[3];
            m_parentName = fields[4];
        }

        public override string ToString()
        {
            return compName;
        }
    }
}
