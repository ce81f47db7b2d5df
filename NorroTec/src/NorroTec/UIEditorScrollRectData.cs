/*
 * Holds a scroll view's scroll direction for the property grid as a FormAxis value in a private
 * field, tagged FORM_AXIS for XML.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable(), DisplayName("ScrollRect属性")]
    public class UIEditorScrollRectData : UIEditorComponentData
    {
        private FormAxis _formAxis;

        [DisplayName("滑动方向"), PropertyOrder(2)]
        [Description("ScrollRect排列方向:横向 纵向")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FORM_AXIS, "")]
        public FormAxis formAxis
        {
            get { return _formAxis; }
            set { _formAxis = value; }
        }
    }
}
