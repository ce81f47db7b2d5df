/*
 * Editor data for a button's command list: one string array shown in the property grid and tagged
 * with CommandDataChanged.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("按钮命令属性")]
    public class UIEditorCommandButtonData : UIEditorComponentData
    {
        string[] _dataStr;

        
        [DisplayName("命令内容")]
        [PropertyOrder(1), Description("命令:image 关联对象Id 图片key 原始尺寸1 ,image 0 a 0\nstartclick 初始化执行点击\nsetmodelid 写入临时变量,setmodelid -1 0\nactive 关联对象Id 0|1\nactivegroup 关联对象Id"), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.CommandDataChanged)]
        public string[] dataStr { 
           get{
                // A null array, including one assigned through the setter, is replaced by an empty
                // one on read, so callers never see null.
                if (_dataStr == null)
                {
                    _dataStr = new string[0];
                }
                return _dataStr; }
           set{ _dataStr = value; } 


        }



      

    };
}
