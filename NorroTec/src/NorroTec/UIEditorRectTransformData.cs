/*
 * Holds a UI node's active flag, position, size, offsets, rotation, flip and alignment for the
 * property grid, along with hidden anchor and pivot values. Most grid properties write straight to
 * public backing fields. Hidden public flags (text-box enables, full-screen, child control,
 * anchorBrow, haveAnimator, parentHasLayout) are set from outside and read by SetPropertyState,
 * which turns them into read-only and visibility states; the anchor fields decide whether offsetX
 * and offsetY appear.
 */
using System;
using System.ComponentModel;

namespace NorroTec
{
    [Serializable(), DisplayName("基本属性")]
    public class UIEditorRectTransformData : UIEditorComponentData
    {
        /// <summary>
        /// Public backing fields, so writing _x, _y, _width or _height directly has the same effect
        /// as writing the matching property.
        /// </summary>
        public float _x, _y;

        public float _width;

        public float _height;

        public float _offsetX;

        public float _offsetY;

        /// <summary>
        /// The anchor fields are compared only for equality in SetPropertyState. DefaultValue 0.5
        /// is grid metadata, and a new instance starts at 0 until they are set.
        /// </summary>
        [DefaultValue(0.5f), Browsable(false)]
        public float anchorMinX;

        [DefaultValue(0.5f), Browsable(false)]
        public float anchorMinY;

        [DefaultValue(0.5f), Browsable(false)]
        public float anchorMaxX;

        [DefaultValue(0.5f), Browsable(false)]
        public float anchorMaxY;

        [DefaultValue(0.5f), Browsable(false)]
        public float pivotX;

        [DefaultValue(0.5f)]
        public float pivotY;

        /// <summary>
        /// Each of the four enables is inverted into the read-only state of x, y, width or height
        /// respectively.
        /// </summary>
        [Browsable(false)]
        public bool XValueTextBoxEnabled;
        [Browsable(false)]
        public bool YValueTextBoxEnabled;
        [Browsable(false)]
        public bool widthValueTextBoxEnabled;
        [Browsable(false)]
        public bool heightValueTextBoxEnabled;

        [DefaultValue(true), DisplayName("是否显示"), PropertyOrder(1)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.ACTIVE, "")]
        public bool active { set; get; }

        [DisplayName("坐标x"), PropertyOrder(2)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.X, "")]
        public float x
        {
            set { this._x = value; }
            get { return this._x; }
        }

        [DisplayName("坐标y"), PropertyOrder(3)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.Y, "")]
        public float y
        {
            set { this._y = value; }
            get { return this._y; }
        }

        [DisplayName("宽"), PropertyOrder(4)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.WIDTH, "")]
        public float width
        {
            set { this._width = value; }
            get { return this._width; }
        }

        [DisplayName("高"), PropertyOrder(5)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.HEIGHT, "")]
        public float height
        {
            set { this._height = value; }
            get { return this._height; }
        }

        [Browsable(false)]
        public float horRotate { set; get; }

        [DisplayName("水平翻转"), PropertyOrder(6)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.ISHOR, "")]
        public bool isHor { set; get; }

        [Browsable(false)]
        public bool anchorBrow;

        [Browsable(false)]
        public bool haveAnimator;

        /// <summary>
        /// Treated as a flag: any nonzero value makes align read-only.
        /// </summary>
        [Browsable(false)]
        public int parentHasLayout;

        [DisplayName("间距X"), PropertyOrder(7), Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.OFFSET_X, "")]
        public float offsetX
        {
            set { this._offsetX = value; }
            get { return this._offsetX; }
        }

        [DisplayName("间距Y"), PropertyOrder(8), Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.OFFSET_Y, "")]
        public float offsetY
        {
            set { this._offsetY = value; }
            get { return this._offsetY; }
        }

        [DisplayName("旋转"), PropertyOrder(9)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.ROTATEZ, "")]
        public float rotateZ { set; get; }

        [DisplayName("对齐方式"), PropertyOrder(10)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.RECT_ANCHOR, "")]
        public RectAnchor align { set; get; }

        /// <summary>
        /// XisFull hides width and YisFull hides height, and either one hides align.
        /// </summary>
        [Browsable(false)]
        public Boolean XisFull;

        [Browsable(false)]
        public Boolean YisFull;

        /// <summary>
        /// When true, width or height is read-only even if its text-box enable is set.
        /// </summary>
        [Browsable(false)]
        public Boolean childControlWidth;
        [Browsable(false)]
        public Boolean childControlHeight;

        public override void SetPropertyState()
        {
            PropertyUtils.SetPropertyReadOnly(this, "x", !XValueTextBoxEnabled);
            PropertyUtils.SetPropertyReadOnly(this, "y", !YValueTextBoxEnabled);
            // Example: widthValueTextBoxEnabled true with childControlWidth true still gives a
            // read-only width; width is editable only when enabled and not child-controlled.
            PropertyUtils.SetPropertyReadOnly(this, "width", !widthValueTextBoxEnabled || childControlWidth);
            PropertyUtils.SetPropertyReadOnly(this, "height", !heightValueTextBoxEnabled || childControlHeight);

            // Visibility and read-only state of align are set separately, so with no anchorBrow or
            // full flags but an animator or parent layout it is shown yet locked.
            PropertyUtils.SetPropertyBrowsable(this, "align",
                                          !anchorBrow && !XisFull && !YisFull);
            PropertyUtils.SetPropertyReadOnly(this, "align",
                                          haveAnimator || parentHasLayout != 0);

            // An offset shows only when its anchors differ: anchorMinX 0 and anchorMaxX 1 show
            // offsetX, while both at 0.5 hide it. The comparison is exact float equality.
            PropertyUtils.SetPropertyBrowsable(this, "offsetX", !(this.anchorMinX == this.anchorMaxX));
            PropertyUtils.SetPropertyBrowsable(this, "offsetY", !(this.anchorMinY == this.anchorMaxY));

            //横向或竖向全屏时就不显示宽和高属性
            PropertyUtils.SetPropertyBrowsable(this, "width", !this.XisFull);
            PropertyUtils.SetPropertyBrowsable(this, "height", !this.YisFull);
        }
    }
}
