/*
 * Toggle command list held as one string array, shown first in the grid and tagged
 * CommandDataChanged.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("命令Toggle")]
    public class UIEditorCommandToggleData : UIEditorComponentData
    {
        string[] _dataStr;


        [DisplayName("命令内容")]
        [PropertyOrder(1),Description("命令内容"),Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.CommandDataChanged)]
        public string[] dataStr { 
           get{
                // Reading a null array stores and returns a fresh zero-length array.
                if (_dataStr == null)
                {
                    _dataStr = new string[0];
                }
                return _dataStr; }
           set{ _dataStr = value; } 
        }

        

    };

}
