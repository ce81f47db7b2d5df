/*
 * Image command list for the editor, held as a string array, shown first in the grid and tagged
 * with CommandDataChanged.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("图片命令属性")]
    public class UIEditorCommandImageData : UIEditorComponentData
    {
        string[] _dataStr;


        [DisplayName("命令内容")]
        [PropertyOrder(1), Description("命令:image 图片key 是否原始尺寸1 image usetable,model_id2,getmodelid 1\nimage usetable,model_id2,1 1"),Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.CommandDataChanged)]
        public string[] dataStr { 
           get{
                // The getter lazily creates an empty array, so it never returns null, even after
                // null is set.
                if (_dataStr == null)
                {
                    _dataStr = new string[0];
                }
                return _dataStr; }
           set{ _dataStr = value; } 

        }

    };
}
