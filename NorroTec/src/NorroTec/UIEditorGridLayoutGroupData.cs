/*
 * Grid layout data layered on the layout group base: cell size, spacing, start corner, fill axis,
 * child alignment, and a constraint with its count. Each property is a plain field-backed pair
 * carrying its own DataTag event code, with property orders running from 6 to 14.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable]
    [DisplayName("Grid排列属性")]
    public class UIEditorGridLayoutGroupData : UIEditorLayoutGroupData
    {
        /// <summary>
        /// The width is stored as given with no check, so zero or negative sizes pass through.
        /// </summary>
        private float _cellSizeX;

        [DisplayName("item宽")]
        [PropertyOrder(6), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.cellSizeXChange)]
        public float cellSizeX
        {
            get
            {
                return _cellSizeX;
            }
            set { _cellSizeX = value; }
        }

        /// <summary>
        /// The height pairs with cellSizeX, and each carries its own event code in its DataTag.
        /// </summary>
        private float _cellSizeY;

        [DisplayName("item高")]
        [PropertyOrder(7), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.cellSizeYChange)]
        public float cellSizeY
        {
            get {
                return _cellSizeY;
            }
            set { _cellSizeY = value; }
        }

        private float _spacingX;

        /// <summary>
        /// spacingX is labelled row spacing and spacingY column spacing; the DataTags GridSpacingX
        /// and GridSpacingY fix which is which.
        /// </summary>
        [DisplayName("Grid行间距")]
        [PropertyOrder(8), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.GridSpacingX)]
        public float spacingX
        {
            get {
                return _spacingX;
            }
            set { _spacingX = value; }
        }

        /// <summary>
        /// Pairs with spacingX under its own GridSpacingY code.
        /// </summary>
        private float _spacingY;

        [DisplayName("Grid列间距")]
        [PropertyOrder(9), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.GridSpacingY)]
        public float spacingY
        {
            get {
                return _spacingY;
            }
            set{ _spacingY = value; }
        }



        /// <summary>
        /// Start corner of the grid; the setter stores the value and does nothing else.
        /// </summary>
        private CornerType _cornerType;

        [DisplayName("Grid初始位置")]
        [PropertyOrder(10), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.GridstartCornerChange)]
        public CornerType cornerType
        {
            get {
                return _cornerType;
            }
            set
            {
                _cornerType = value;
       
            ;}
        }
     


        private FormAxis _formAxis;

        /// <summary>
        /// Fill direction of the grid; it is only stored here and has no effect on the other
        /// fields.
        /// </summary>
        [DisplayName("Grid排列方向")]
        [PropertyOrder(11), Description("Grid排列方向:横向 纵向"), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.GridLayoutGroupTypeChange)]
        public FormAxis formAxis
        {
            get {
                return _formAxis;
            }
            set{ _formAxis = value; }
        }


        private TextAlign _childAlignment;

        /// <summary>
        /// The alignment reuses the TextAlign enum for placing children.
        /// </summary>
        [DisplayName("对齐方式")]
        [PropertyOrder(12), Browsable(true), ReadOnly(false), DataTag(UIEditorEventCode.childAlignmentChanged)]
        public TextAlign childAlignment
        {
            get
            {
                return _childAlignment;
            }
            set { _childAlignment = value; }
        }



        private FormConstraint _formConstraint;

        /// <summary>
        /// formConstraint and constraintCount are stored independently; changing one does not touch
        /// the other.
        /// </summary>
        [DisplayName("Grid行列")]
        [PropertyOrder(13), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.GridConstraintChange)]
        public FormConstraint formConstraint
        {
            get {
                return _formConstraint;
            }
            set{ _formConstraint = value; }
        }

        private int _constraintCount;

        /// <summary>
        /// Any int is accepted, including zero or negative counts, since the setter has no range
        /// check.
        /// </summary>
        [DisplayName("Grid行列数")]
        [PropertyOrder(14), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.GridconstraintCountChange)]
        public int constraintCount
        {
            get {
                return _constraintCount;
            }
            set{ _constraintCount = value;   }
        }



    };

}
