/*
 * Custom button data holding one command string, tagged with buttonDataChanged.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("自定义按钮属性")]
    public class UIEditorCustomUIButtonData : UIEditorComponentData
    {
        string _dataStr;

        [DisplayName("命令内容")]
        [PropertyOrder(1),Description("格式:openSysUi 10 ,openSysUi 1 1\nclosesysui UI_Main_Dark"),Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.buttonDataChanged)]
        public string dataStr { 
           // Unlike the array-based command classes, there is no null guard here: this returns
           // null until a value is set.
           get{
               return _dataStr; }
           set{ _dataStr = value; } }


      

    };
}
