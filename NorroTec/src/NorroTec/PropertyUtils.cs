using System;
using System.ComponentModel;
using System.Reflection;


namespace NorroTec
{
    public class PropertyUtils
    {
        /// <summary>
        /// Flips the private "browsable" field of the descriptor's BrowsableAttribute through
        /// reflection, or the field Mono names "&lt;Browsable&gt;k__BackingField". That attribute object
        /// comes from the type's descriptor, so other instances of the type can see the change. An
        /// unknown property name, or a property with no Browsable attribute of its own (whose
        /// lookup gives the shared default instance), throws.
        /// </summary>
        public static void SetPropertyBrowsable(object obj, string propertyName, bool browsable)
        {
            Type attributeType = typeof(BrowsableAttribute);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            AttributeCollection attributes = properties[propertyName].Attributes;
            FieldInfo field = attributeType.GetField("browsable", BindingFlags.Instance | BindingFlags.NonPublic)
                ?? attributeType.GetField("<Browsable>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);
            if (attributes[attributeType] == BrowsableAttribute.Default)
                throw new ArgumentException(propertyName + " has no Browsable attribute of its own");
            field.SetValue(attributes[attributeType], browsable);
        }
        /// <summary>
        /// Same reflection approach using ReadOnlyAttribute's private "isReadOnly" field, or Mono's
        /// "&lt;IsReadOnly&gt;k__BackingField". An unknown property name, or a property with no ReadOnly
        /// attribute of its own, throws.
        /// </summary>
        public static void SetPropertyReadOnly(object obj, string propertyName, bool readOnly)
        {
            Type attributeType = typeof(ReadOnlyAttribute);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            AttributeCollection attributes = properties[propertyName].Attributes;
            FieldInfo field = attributeType.GetField("isReadOnly", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance)
                ?? attributeType.GetField("<IsReadOnly>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);
            if (attributes[attributeType] == ReadOnlyAttribute.Default)
                throw new ArgumentException(propertyName + " has no ReadOnly attribute of its own");
            field.SetValue(attributes[attributeType], readOnly);
        }
    }
}
