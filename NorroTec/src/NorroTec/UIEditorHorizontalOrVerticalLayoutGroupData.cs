/*
 * Shared base for horizontal and vertical layout data that adds one spacing value at order 6.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("HorizontalOrVerticalLayoutGroup布局属性")]
    public class UIEditorHorizontalOrVerticalLayoutGroupData : UIEditorLayoutGroupData
    {
      

        private float _spacing;

        /// <summary>
        /// Tagged verticalSpacing even though the horizontal subclass inherits it, so both
        /// directions carry that one code.
        /// </summary>
        [DisplayName("间隔")]
        [PropertyOrder(6), Browsable(true), ReadOnly(false), DataTag(UIEditorEventCode.verticalSpacing)]
        public float spacing
        {
            get {
                return _spacing;
            }
            set
            {
                _spacing = value;  
            
            ;}
        }

    };
}
