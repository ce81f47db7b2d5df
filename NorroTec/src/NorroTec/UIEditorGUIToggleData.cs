/*
 * Toggle data with an on flag and two colours whose rows appear only when the toggle uses its own
 * colours rather than its group's.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace NorroTec
{
    [Serializable]
    [DisplayName("勾选框属性")]
    public class UIEditorGUIToggleData : UIEditorComponentData
    {
        public bool _isOn;
        /// <summary>
        /// These flags are set from code and read by SetPropertyState.
        /// </summary>
        [Browsable(false)]
        public bool useGroupColor;
        [Browsable(false)]
        public bool useColor;

        [DisplayName("是否选中")]
        [PropertyOrder(1), Browsable(true), ReadOnly(false), DefaultValue(false),DataTag(UIEditorEventCode.toggleIsOn)]
        public bool isOn
        {
            get
            {
                return _isOn;
            }
            set
            {
                _isOn = value;
            }
        }

        /// <summary>
        /// Both colours share one event code; cmd "0" marks the default colour and "1" the selected
        /// one.
        /// </summary>
        [DisplayName("默认颜色")]
        [PropertyOrder(2), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.ToggleNormalOrSelectColorChanged,"0")]
        public System.Drawing.Color defaultColor { get; set; }

        [DisplayName("选中颜色")]
        [PropertyOrder(3), Browsable(true), ReadOnly(false), DataTag(UIEditorEventCode.ToggleNormalOrSelectColorChanged, "1")]
        public System.Drawing.Color selectColor { get; set; }

        public override void SetPropertyState()
        {
            // The rows are visible only when useColor is true and useGroupColor is false; e.g.
            // useColor true with useGroupColor true hides both rows.
            PropertyUtils.SetPropertyBrowsable(this, "selectColor", !useGroupColor && useColor);
            PropertyUtils.SetPropertyBrowsable(this, "defaultColor", !useGroupColor && useColor);
        }

    };
}
