/*
 * Holds an input field's text, character limit and content type as property-grid rows. Each row
 * carries a DataTag that ties it to an export tag or an editor event code.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    /// <summary>
    /// Property-grid model for an input field component.
    /// </summary>
    [Serializable(), DisplayName("输入框属性")]
    public class UIEditorInputFieldData : UIEditorComponentData
    {
        string _text;
        int _characterLimit;

        /// <summary>
        /// This row's tag is an editor event code, InputFieldContentChanged, rather than an XML
        /// property tag like the other two rows.
        /// </summary>
        [DisplayName("输入框文本"), PropertyOrder(1)]
        [Description("输入框文本内容")]
        [Browsable(true), ReadOnly(false), DataTag(UIEditorEventCode.InputFieldContentChanged, "")]
        public string text
        {
            set { _text = value; }
            get { return _text; }
        }

        /// <summary>
        /// A value of 0 means no limit on input length.
        /// </summary>
        [DisplayName("输入字数限制"), PropertyOrder(2)]
        [Description("输入字数限制(0为不限制字数)")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.CHARACTER_LIMIT, "")]
        public int characterLimit
        {
            set { _characterLimit = value; }
            get { return _characterLimit; }
        }

        /// <summary>
        /// Unlike the two rows above, this is an auto-property with no explicit backing field.
        /// </summary>
        [DisplayName("输入框文本类型"), PropertyOrder(3)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.INPUTCONTENTTYPE, "")]
        public InputContentType inputContentType
        {
            set;get;
        }
    }
}
