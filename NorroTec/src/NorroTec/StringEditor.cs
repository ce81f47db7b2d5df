/*
 * Property-grid editor that shows an ellipsis button on the rows that use it. On a click it leaves
 * the value unchanged and raises the Dispatch event instead. The event carries the property's
 * DataTag, with the edited object written into it, plus the data key of the row's parent group
 * from PropertyName.dataNameMap.
 */
using System;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace NorroTec
{
    public class StringEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,object value)
        {
            // Mono's PropertyGrid offers no GridItem service but passes the row itself as context.
            GridItem gridItem = (GridItem)provider.GetService(typeof(GridItem)) ?? context as GridItem;
            if (gridItem!=null)
            {
                DataTag tag = null;
                // If the property has no DataTag attribute, nothing is sent.
                Attribute attr = context.PropertyDescriptor.Attributes[typeof(DataTag)];
                if (attr!=null)
                {
                    tag = (DataTag)attr;
                }
                string propertyName = context.PropertyDescriptor.DisplayName;
                if (!JsonParseUtil.IsNullOrEmpty(propertyName))
                {
                    if (tag!=null)
                    {
                        tag.classType = context.Instance;
                        string ParentLabel = gridItem.Parent.Label;
                        Console.WriteLine("StringEditor 按钮 value == " + value + " ParentLabel ==" + ParentLabel + " disName == " + propertyName);
                        // A parent label that is missing from dataNameMap sends an empty key
                        // instead of throwing.
                        UIEditorEventManager.SendEvent(UIEditorEventCode.Dispatch, tag, PropertyName.dataNameMap.ContainsKey(ParentLabel) ? PropertyName.dataNameMap[ParentLabel] : "");
                    }
                }
            }
            // The incoming value is always returned, so the grid records no change from this
            // editor itself.
            return value;
        }
    }
}
