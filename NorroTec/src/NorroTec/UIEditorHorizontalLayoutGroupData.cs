/*
 * Horizontal layout data; it adds nothing and inherits spacing and the base layout properties.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("HorizontalLayoutGroup布局属性")]
    public class UIEditorHorizontalLayoutGroupData : UIEditorHorizontalOrVerticalLayoutGroupData
    {  
           

     

    };
}
