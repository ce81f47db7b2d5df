/*
 * Bag panel data holding a single BagOpenType choice, shown first in the grid and tagged with the
 * bagOpenType event code.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("背包属性")]
    public class UIEditorComp_bag_DarkData : UIEditorComponentData
    {
        private BagOpenType _bagOpenType;

        [DisplayName("背包同时打开的界面")]
        [PropertyOrder(1), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.bagOpenType)]
        public BagOpenType bagOpenType
        {
            get {
                return _bagOpenType; 
            }
            set{ _bagOpenType = value; }
        }
    };
}
