/*
 * Holds a layout element's preferred width and height for the property grid, each a float field
 * behind a plain property and tagged for XML by DataTag. The DefaultValue of -1 is only grid
 * metadata; a new instance's fields start at 0.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable(), DisplayName("LayoutElement布局属性")]
    public class UIEditorLayoutElementData : UIEditorComponentData
    {
        private float _preferredWidth;
        private float _preferredHeight;

        [DisplayName("元素宽"), PropertyOrder(1)]
        [Browsable(true), ReadOnly(false), DefaultValue(-1.0f), DataTag(UIXmlPropertyTags.PREFERREDWIDTH, "")]
        public float preferredWidth
        {
            get { return _preferredWidth; }
            set { _preferredWidth = value; }
        }

        [DisplayName("元素高"), PropertyOrder(2)]
        [Browsable(true), ReadOnly(false), DefaultValue(-1.0f), DataTag(UIXmlPropertyTags.PREFERREDHEIGHT, "")]
        public float preferredHeight
        {
            get { return _preferredHeight; }
            set { _preferredHeight = value; }
        }
    }
}
