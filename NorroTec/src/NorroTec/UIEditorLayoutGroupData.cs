/*
 * Holds a layout group's enable flag and four padding values for the property grid. left, right,
 * top and bottom all carry the same PADDING tag and differ only in the tag's second argument, so
 * code that reads these tags must use that argument to tell the sides apart.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable(), DisplayName("LayoutGroupData")]
    public class UIEditorLayoutGroupData : UIEditorComponentData
    {
        /// <summary>
        /// Public unlike the padding fields, so it can be read or written directly as well as
        /// through enable, with the same effect.
        /// </summary>
        public bool _enable;

        private int _left;
        private int _right;
        private int _top;
        private int _bottom;

        //False禁用 True启用
        [DisplayName("启用或禁用组件"), PropertyOrder(1)]
        [Description("启用或禁用组件(True为启用，False为禁用)")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.ENABLE, "")]
        public bool enable
        {
            set { this._enable = value; }
            get { return this._enable; }
        }

        [DisplayName("左边间距"), PropertyOrder(2)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.PADDING, "左")]
        public int left
        {
            get { return _left; }
            set { _left = value; }
        }

        [DisplayName("右边间距"), PropertyOrder(3)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.PADDING, "右")]
        public int right
        {
            get { return _right; }
            set { _right = value; }
        }

        [DisplayName("顶部间距"), PropertyOrder(4)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.PADDING, "上")]
        public int top
        {
            get { return _top; }
            set { _top = value; }
        }

        [DisplayName("底部间距"), PropertyOrder(5)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.PADDING, "下")]
        public int bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }
    }
}
