/*
 * Holds a text component's color, outline settings, font size, line spacing, content and alignment
 * for the property grid. The text getter can fall back to the hidden showText, and
 * SetPropertyState shows the outline settings only when the component has an outline.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace NorroTec
{
    [Serializable(), DisplayName("文本属性")]
    public class UIEditorTextData : UIEditorComponentData
    {
        [Browsable(false)]
        public String showText;
        /// <summary>
        /// Public, so it can be set without the text property; the setter stores values unchanged,
        /// including the placeholder string.
        /// </summary>
        public String _text;

        [DisplayName("颜色"), Description("文本显示的颜色"), PropertyOrder(1)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.COLOR, "")]
        public Color color { set; get; }

        [DisplayName("是否显示描边"), PropertyOrder(3)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.ISGRAY, "")]
        public Boolean showOutline { set; get; }

        /// <summary>
        /// Hidden flag set from outside; when false both outline properties are hidden whatever
        /// showOutline holds.
        /// </summary>
        [Browsable(false)]
        public Boolean hasOutline { set; get; }

        [DefaultValue(0.0f), DisplayName("描边宽度"), PropertyOrder(4), Description("-1禁用")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.OUTLINE_WIDTH, "")]
        public Single outlineWidth { set; get; }

        [DisplayName("字号"), PropertyOrder(5), Description("文本字号大小，大于0的整数")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FONTSIZE, "")]
        public int fontSize { set; get; }

        [DefaultValue(1.0f), DisplayName("行间距"), PropertyOrder(6), Description("文本两行之间的距离")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.LINE_SPACING, "")]
        public Single lineSpacing { set; get; }

        [DisplayName("文本内容"), PropertyOrder(7)]
        [Editor(typeof(StringEditor), typeof(UITypeEditor))]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.TEXT, "", ControlType.StringText, "showText")]
        public String text
        {
            // The literal string "null" is a placeholder meaning use showText. A true null _text
            // reads as null.
            get { if ("null".Equals(_text))
            {
                return showText;
            }else
                return this._text; }
            set { this._text = value; }
        }

        [DisplayName("文本对齐方式"), PropertyOrder(8)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.TEXT_ALIGN, "")]
        public TextAlign textAlign{set;get;}

        public override void SetPropertyState()
        {
            PropertyUtils.SetPropertyBrowsable(this, "showOutline", this.hasOutline);
            // outlineWidth needs both flags: hasOutline true with showOutline false shows the
            // checkbox but hides the width.
            PropertyUtils.SetPropertyBrowsable(this, "outlineWidth", this.hasOutline && this.showOutline);
        }
    }
}
