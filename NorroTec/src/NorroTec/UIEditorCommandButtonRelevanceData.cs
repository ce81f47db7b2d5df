/*
 * Same shape as the button command data: a string array property, ordered first and tagged
 * CommandDataChanged, with no description text.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("关联属性")]
    public class UIEditorCommandButtonRelevanceData : UIEditorComponentData
    {
        string[] _dataStr;

        [DisplayName("命令内容")]
        [PropertyOrder(1),Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.CommandDataChanged)]
        public string[] dataStr { 
           get{
                // Null becomes a stored empty array on the first read.
                if (_dataStr == null)
                {
                    _dataStr = new string[0];
                }
                return _dataStr; }
           set{ _dataStr = value; } 
        }


    };
}
