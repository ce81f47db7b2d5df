/*
 * Declares a vertical layout group data type that adds nothing to its base class.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable(), DisplayName("VerticalLayoutGroup布局属性")]
    public class UIEditorVerticalLayoutGroupData : UIEditorHorizontalOrVerticalLayoutGroupData
    {
    }
}
