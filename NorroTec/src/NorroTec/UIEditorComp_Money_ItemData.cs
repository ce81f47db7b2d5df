/*
 * Currency item data whose MoneyType row the grid shows or hides according to the hidden isShow
 * flag.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("货币Item属性")]
    public class UIEditorComp_Money_ItemData : UIEditorComponentData
    {
        private MoneyType _moneyType;

        [DisplayName("货币类型")]
        [PropertyOrder(1), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.moneyTypeChange)]
        public MoneyType MoneyType
        {
            get {
                return _moneyType;
            }
            set
            {
                _moneyType = value;
            }
        }

        [Browsable(false)]
        public bool isShow { get; set; }

        public override void SetPropertyState()
        {
            // The string must match the property name exactly; the row is shown only while isShow
            // is true, and isShow itself is kept out of the grid.
            PropertyUtils.SetPropertyBrowsable(this, "MoneyType", isShow);
        }

     
    };
}
