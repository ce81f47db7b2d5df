/*
 * Currency panel data with a bag-setting flag and an add-item row that only offers an ellipsis
 * button; the row itself holds no state.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("货币属性")]
    public class UIEditorComp_Money_DarkData : UIEditorComponentData
    {
        private bool _useBagSet;

        /// <summary>
        /// DefaultValue(true) only tells the grid which value counts as the default; the field
        /// itself starts false, so a new instance holds false.
        /// </summary>
        [DisplayName("使用背包配置")]
        [PropertyOrder(1), Browsable(true), ReadOnly(false),DefaultValue(true),DataTag(UIEditorEventCode.useBagSetCheckedChanged)]
        public bool useBagSet
        {
            get {
                return _useBagSet; 
            }
            set 
            { _useBagSet = value; }
        }

        /// <summary>
        /// ReadOnly text plus StringEditor makes the ellipsis button the only way to act.
        /// DataTag(UIEditorEventCode.AddItem,"501") identifies that action.
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        [DisplayName("添加货币节点")]
        [PropertyOrder(2), Editor(typeof(StringEditor), typeof(System.Drawing.Design.UITypeEditor)), Browsable(true), ReadOnly(true), DataTag(UIEditorEventCode.AddItem,"501")]
        public string addItem
        {
            get
            {
                // Fixed prompt text; the getter never reflects anything that was assigned.
                return "点击右侧按钮添加";
            }
            set
            {
               // The assigned value is discarded, and only a console line is written.
               Console.WriteLine("点击右侧按钮,添加货币Item");
            }
        }
     
    };
}
