/*
 * Represents one node in a tree of UI objects, with an instance id, a name, child nodes and the
 * component data attached to it. Both GetComponent methods scan componentsDataList for the first
 * entry whose type matches, by generic type or by type name, using each component's EqualsType,
 * and return no component when the list is null or empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace NorroTec
{
    [Serializable(), TypeConverter(typeof(PropertySorter))]
    public class UIEditorTGameObjectNode
    {
        public int instanceId;
        public string name;

        [DefaultValue(null)]
        public List<UIEditorTGameObjectNode> childNodeList;
        
        [DefaultValue(null), DisplayName("组件列表集合"), Description("当前节点所包含的所有组件列表")]
        [ReadOnly(true), TypeConverter(typeof(ComponentDataArrayConverter))]
        public UIEditorComponentData[] componentsDataList
        {
            set;get;
        }

        public virtual T GetComponent<T>()
        {
            if (componentsDataList != null && componentsDataList.Length > 0)
            {
                // Find returns the first match or null; null fails the is T test, so default(T) is
                // returned when nothing matches.
                object tmp = componentsDataList.ToList().Find(x => x.EqualsType(x.GetType(), typeof(T)));
                if (tmp is T)
                {
                    return (T)tmp;
                }
            }

            return default(T);
        }

        public virtual UIEditorComponentData GetComponent(string typeName)
        {
            UIEditorComponentData item = null;

            if (componentsDataList != null && componentsDataList.Length > 0)
            {
                // Only the first matching component is returned; null comes back when nothing
                // matches.
                item = componentsDataList.ToList().Find(x => x.EqualsType(x.GetType(), typeName));
                if (item != null)
                {
                    return item;
                }
            }

            return item;
        }
    }
}
