/*
 * Base of the editor data classes: a name, inheritance checks, a no-op visibility hook for
 * subclasses and empty ToString text.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [TypeConverter(typeof(PropertySorter))]
    public class UIEditorComponentData
    {
        public string name;

        /// <summary>
        /// Walks the BaseType chain comparing simple names; e.g. type
        /// UIEditorHorizontalLayoutGroupData with name UIEditorHorizontalOrVerticalLayoutGroupData
        /// fails once and then matches on the base. Past object the type is null, which gives
        /// false.
        /// </summary>
        public bool EqualsType(Type type, string name)
        {
            if (type == null)
            {
                return false;
            }
            if (type.Name.Equals(name))
            {
                return true;
            }
            return EqualsType(type.BaseType, name);
        }

        public bool EqualsType(Type selfType, Type targetType)
        {
            if (selfType == null)
            {
                return false;
            }
            if (selfType == targetType)
            {
                return true;
            }
            return EqualsType(selfType.BaseType, targetType);
        }

        public virtual void SetPropertyState()
        {
        }

        public override string ToString()
        {
            return "";
        }
    };
}
