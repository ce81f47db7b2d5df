/*
 * Holds an image component's editable properties for a property grid, where attributes supply
 * labels, order and XML tags through DataTag. Five origin properties share the single int
 * fillOrigin, each casting it to its own enum, and SetPropertyState shows only the one matching
 * fillMethod. SetPropertyState also shows or hides other properties from enable, imageType,
 * haveAnimator, nodeType and _imgPath; nothing in these properties calls it, so the visibility it
 * sets does not follow later changes on its own. The image getter loads a bitmap from a file under
 * the configured texture path when _imgPath is set, or otherwise decodes imageData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace NorroTec
{
    [Serializable(), DisplayName("图片属性")]
    public class UIEditorImageData : UIEditorComponentData
    {
        /// <summary>
        /// Relative path appended to ConfigUtils.GetDorriToUitexPath() when loading; null or empty
        /// makes imgPath report a built-in label and lets image fall back to imageData.
        /// </summary>
        public string _imgPath;

        /// <summary>
        /// Cache returned by image; it keeps its last value when neither source yields a new image.
        /// </summary>
        private Image _image;
        /// <summary>
        /// Read only by imgPath, to build its display text when _imgPath is empty.
        /// </summary>
        public string imgName;
        /// <summary>
        /// Only compared with zero, when deciding whether defaultImg is shown.
        /// </summary>
        public int nodeType;
        /// <summary>
        /// When true, shows animatorScale and hides defaultImg and defaultSize.
        /// </summary>
        public bool haveAnimator;
        /// <summary>
        /// Backing value shared by all five origin properties, so setting any one changes what the
        /// others read; storing 2 through origin90 makes originHorizontal read (OriginHorizontal)2.
        /// </summary>
        public int fillOrigin;

        //False禁用 True启用
        [DisplayName("启用或禁用组件"), PropertyOrder(1)]
        [Description("启用或禁用组件(True为启用，False为禁用)")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.ENABLE, "")]
        public bool enable { set; get; }

        [DisplayName("图片颜色透明度"), PropertyOrder(2)]
        [Description("图片颜色透明度(0-255的整数)")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.COLOR_ALPHA, "")]
        public int colorAlpha { set; get; }

        [DisplayName("图片显示类型"), PropertyOrder(3)]
        [Browsable(true), ReadOnly(false), DefaultValue(ImageType.默认), DataTag(UIXmlPropertyTags.IMAGE_TYPE, "")]
        public ImageType imageType { set; get; }

        [DisplayName("动画类型"), PropertyOrder(4)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FILL_METHOD, "")]
        public FillMethod fillMethod { set; get; }

        //当显示类型为填充时，然后通过选择填充类型（Horizontal,Vertical,Radial90,Radial180,Radial360）进行相应的设置
        [DisplayName("方向"), PropertyOrder(5)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FILL_ORIGIN, "")]
        public OriginHorizontal originHorizontal
        {
            // The cast accepts any int, so a value stored through another origin enum can read as
            // a number with no named member here.
            get { return (OriginHorizontal)fillOrigin; }
            set { fillOrigin = (int)value; }
        }

        [DisplayName("方向"), PropertyOrder(5)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FILL_ORIGIN, "")]
        public OriginVertical originVertical
        {
            get { return (OriginVertical)fillOrigin; }
            set { fillOrigin = (int)value; }
        }

        [DisplayName("方向"), PropertyOrder(5)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FILL_ORIGIN, "")]
        public Origin90 origin90
        {
            get { return (Origin90)fillOrigin; }
            set { fillOrigin = (int)value; }
        }

        [DisplayName("方向"), PropertyOrder(5)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FILL_ORIGIN, "")]
        public Origin180 origin180
        {
            get { return (Origin180)fillOrigin; }
            set { fillOrigin = (int)value; }
        }

        [DisplayName("方向"), PropertyOrder(5)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FILL_ORIGIN, "")]
        public Origin360 origin360
        {
            get { return (Origin360)fillOrigin; }
            set { fillOrigin = (int)value; }
        }

        [TypeConverter(typeof(StringConverter)), DisplayName("默认大小"), PropertyOrder(6)]
        [Description("设置图片尺寸为图片的实际大小")]
        [Editor(typeof(StringEditor), typeof(UITypeEditor))]
        [Browsable(true), ReadOnly(true), DataTag(UIXmlPropertyTags.DEFAULT_SIZE, "")]
        public String defaultSize
        {
            // There is no backing value; the getter returns the same fixed prompt text every time.
            get { return "点击右侧按钮执行"; }
        }

        //默认是False，只有当属性显示时，X设置为全屏才为True
        [DefaultValue(false), DisplayName("X全屏"), PropertyOrder(7)]
        [Description("图片横向全屏伸展")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FIT, "0")]
        public Boolean XisFull { set; get; }

        //默认是False，只有当属性显示时，Y设置为全屏才为True
        [DefaultValue(false), DisplayName("Y全屏"), PropertyOrder(8)]
        [Description("图片纵向全屏伸展")]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.FIT, "1")]
        public Boolean YisFull { set; get; }

        [DisplayName("图片路径"), PropertyOrder(9)]
        [Editor(typeof(StringEditor), typeof(UITypeEditor))]
        [Browsable(true), ReadOnly(true), DataTag(UIXmlPropertyTags.IMG_PATH, "", ControlType.ImagePath, "_imgPath")]
        public String imgPath
        {
            get
            {
                // With no path, imgName "btn" gives "内置-btn", and an empty imgName gives "内置-无".
                // The setter stores whatever it gets, so after setting an empty string this getter
                // returns the built-in label, not the empty string.
                if (JsonParseUtil.IsNullOrEmpty(_imgPath))
                {
                    if (JsonParseUtil.IsNullOrEmpty(imgName)){
                        return "内置-无";
                    }else{
                        return "内置-"+imgName;
                    }
                }
                else
                    return _imgPath;
            }
            set { this._imgPath = value; }
        }

        [TypeConverter(typeof(StringConverter)), DisplayName("图片展示"), PropertyOrder(10)]
        [Description("点击右侧按钮可预览图片")]
        [Editor(typeof(PictureBoxEditor), typeof(UITypeEditor)), Browsable(true), ReadOnly(false)]
        public Image image
        {
            get
            {
                // _imgPath takes priority: when it is set but the file is missing, imageData is
                // not consulted and the previously cached _image is returned.
                if (!string.IsNullOrEmpty(_imgPath))
                {
                    if (System.IO.File.Exists(ConfigUtils.GetDorriToUitexPath() + _imgPath))
                    {
                        // Every read copies the file into a new bitmap and closes the file at once;
                        // the earlier one may still be shown by the preview, so it is not disposed.
                        using (Image file = System.Drawing.Image.FromFile(ConfigUtils.GetDorriToUitexPath() + _imgPath))
                            this._image = new Bitmap(file);
                    }
                }else if (imageData != null)
                {
                    // A new Image is decoded on every read while _imgPath is empty and imageData
                    // is set. The stream is left open because GDI+ needs the source stream for the
                    // life of an Image made by FromStream.
                    System.IO.MemoryStream msr = new System.IO.MemoryStream(imageData);
                    this._image = System.Drawing.Image.FromStream(msr);
                }
                return this._image;
            }
            // The next get overwrites this value whenever the file at _imgPath exists or, with no
            // path, imageData is set, so an assigned image only persists when neither source
            // applies.
            set { this._image = value;
            }

        }

        /// <summary>
        /// Shares the IMG_PATH tag with imgPath. It is shown only when a custom path is set on a
        /// node whose nodeType is 0 and that has no animator.
        /// </summary>
        [TypeConverter(typeof(StringConverter)), DisplayName("还原默认图片"), PropertyOrder(11)]
        [Editor(typeof(StringEditor), typeof(UITypeEditor))]
        [Browsable(true), ReadOnly(true), DataTag(UIXmlPropertyTags.IMG_PATH, "")]
        public String defaultImg
        {
            get { return "点击右侧按钮执行"; }
        }

        [DefaultValue(1f), DisplayName("动画缩放"), PropertyOrder(12)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.ANIMATOR_SCALE, "")]
        public Single animatorScale { set; get; }

        // True等比伸展  False非等比
        [DefaultValue(false), DisplayName("等比宽高"), PropertyOrder(13)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.PRESERVE_ASPECT, "")]
        public Boolean preserveAspect { set; get; }

        /// <summary>
        /// Hidden encoded image bytes; image decodes them only while _imgPath is empty.
        /// </summary>
        [Browsable(false)]
        public byte[] imageData
        {
            get;set;
        }

        /// <summary>
        /// For example, with enable true, imageType 填充, fillMethod Radial180 and no animator, this
        /// shows XisFull, YisFull, fillMethod, origin180 and defaultSize (if neither full flag is
        /// set) and hides the other four origins. With imageType 默认, fillMethod and all origins are
        /// hidden.
        /// </summary>
        public override void SetPropertyState()
        {
            PropertyUtils.SetPropertyBrowsable(this, "XisFull", this.enable);
            PropertyUtils.SetPropertyBrowsable(this, "YisFull", this.enable);

            //是否显示默认图片
            PropertyUtils.SetPropertyBrowsable(this, "defaultImg", !JsonParseUtil.IsNullOrEmpty(_imgPath) && nodeType == 0 && !haveAnimator);
            //是否显示动画缩放属性
            PropertyUtils.SetPropertyBrowsable(this, "animatorScale", haveAnimator);
            //是否显示默认大小，要同时满足条件 1.不是动画，2.X不全屏，3.Y不全屏，4.图片类型是默认或者填充类型
            PropertyUtils.SetPropertyBrowsable(this, "defaultSize",
                               !haveAnimator && !XisFull && !YisFull && (imageType == ImageType.默认 || imageType == ImageType.填充));

            //当选择填充显示类型时，动画类型、方向 这两属性才显示
            PropertyUtils.SetPropertyBrowsable(this, "fillMethod", imageType == ImageType.填充);

            // Each origin needs both the fill display type and its own fill method, so at most one
            // of the five is visible at a time.
            PropertyUtils.SetPropertyBrowsable(this, "originHorizontal", imageType == ImageType.填充 && fillMethod == FillMethod.Horizontal);
            PropertyUtils.SetPropertyBrowsable(this, "originVertical", imageType == ImageType.填充 && fillMethod == FillMethod.Vertical);
            PropertyUtils.SetPropertyBrowsable(this, "origin90", imageType == ImageType.填充 && fillMethod == FillMethod.Radial90);
            PropertyUtils.SetPropertyBrowsable(this, "origin180", imageType == ImageType.填充 && fillMethod == FillMethod.Radial180);
            PropertyUtils.SetPropertyBrowsable(this, "origin360", imageType == ImageType.填充 && fillMethod == FillMethod.Radial360);
        }
    }
}
