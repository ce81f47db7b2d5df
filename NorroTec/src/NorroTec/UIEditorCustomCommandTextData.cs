/*
 * Text command data: a string array whose description shows <$name> placeholders, tagged with
 * CommandDataChanged.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("文本命令属性")]
    public class UIEditorCustomCommandTextData : UIEditorComponentData
    {
        string[] _dataStr;


        [DisplayName("命令内容")]
        [PropertyOrder(1),Description("例子:我是<$userName>,行会<$guildName>"),Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.CommandDataChanged)]
        public string[] dataStr { 
           get{
                // A null array is swapped for an empty one on read, so the getter never yields
                // null.
                if (_dataStr == null)
                {
                    _dataStr = new string[0];
                }
                return _dataStr; }
           set{ _dataStr = value; } }
      

    

    };
}
