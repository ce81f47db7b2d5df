/*
 * Toggle group data: single or multiple choice, a switch for group colours, and the group's
 * default and selected colours, all as plain auto-properties.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("勾选框组属性")]
    public class UIEditorGUIToggleGroupData : UIEditorComponentData
    {
        [DisplayName("单选多选")]
        [PropertyOrder(1), Browsable(true), ReadOnly(false), DataTag(UIEditorEventCode.TypeChange)]
        public ToggleGroupType toggleGroupType { get; set; }


        [DisplayName("使用组颜色")]
        [PropertyOrder(2), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.useGroupColor)]
        public bool UseGroupColor { get; set; }

        /// <summary>
        /// As with a single toggle, one event code covers both colours, split by cmd "0" for
        /// default and "1" for selected.
        /// </summary>
        [DisplayName("默认颜色")]
        [PropertyOrder(3), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.GroupNormalOrSelectColorChanged,"0")]
        public System.Drawing.Color defaultColor { get; set; }

        [DisplayName("选中颜色")]
        [PropertyOrder(4), Browsable(true), ReadOnly(false), DataTag(UIEditorEventCode.GroupNormalOrSelectColorChanged, "1")]
        public System.Drawing.Color selectColor { get; set; }

    };
}
