/*
 * Constants that alias UIEditorEventCode values. Being const, they are copied into other
 * assemblies at compile time, so a changed event code only takes effect in code that is rebuilt.
 * Several names differ from the event they use: ISHOR sends the rotate event, ISGRAY and
 * OUTLINE_WIDTH send the text shadow events, FIT sends FullScreen_CheckedChanged, PREFERREDWIDTH
 * and PREFERREDHEIGHT send ElementX and ElementY, and FORM_AXIS sends ScrollRectTypeChange.
 */
namespace NorroTec
{
    /// <summary>
    /// DataTag ids of the property rows. Each is the UIEditorEventCode that MessageToServer.Dispatch
    /// routes for that property, so the engine receives it as the event id.
    /// </summary>
    public class UIXmlPropertyTags
    {
        /// <summary>
        /// The shown state uses isShowChangeCallback, while ENABLE below uses guiEnabledChanged.
        /// </summary>
        public const int ACTIVE = UIEditorEventCode.isShowChangeCallback;
        public const int X = UIEditorEventCode.xPosChanged;
        public const int Y = UIEditorEventCode.yPosChanged;
        public const int WIDTH = UIEditorEventCode.widthChanged;
        public const int HEIGHT = UIEditorEventCode.heightChanged;
        public const int ISHOR = UIEditorEventCode.rotateChangeCallback;//水平翻转
        public const int OFFSET_X = UIEditorEventCode.offsetXChanged;
        public const int OFFSET_Y = UIEditorEventCode.offsetYChanged;
        public const int ROTATEZ = UIEditorEventCode.rotateZChangeCallback;
        public const int RECT_ANCHOR = UIEditorEventCode.TransformAnchorChanged;
        public const int ENABLE = UIEditorEventCode.guiEnabledChanged;
        /// <summary>
        /// Alpha has its own event, imageAlphaChanged, apart from COLOR, which sends
        /// textColorsChanged.
        /// </summary>
        public const int COLOR_ALPHA = UIEditorEventCode.imageAlphaChanged;
        public const int IMAGE_TYPE = UIEditorEventCode.imageTypeChanged;
        public const int FILL_METHOD = UIEditorEventCode.FillMethodChanged;
        public const int FILL_ORIGIN = UIEditorEventCode.fillOriginChanged;
        public const int DEFAULT_SIZE = UIEditorEventCode.imageDefaultSizeCallback;
        public const int FIT = UIEditorEventCode.FullScreen_CheckedChanged;//cmd "0"为X "1"为Y
        public const int IMG_PATH = UIEditorEventCode.imageSourcePathChanged;
        public const int ANIMATOR_SCALE = UIEditorEventCode.animaScaleChanged;
        public const int PRESERVE_ASPECT = UIEditorEventCode.preserveAspectChanged;
        public const int COLOR = UIEditorEventCode.textColorsChanged;
        public const int ISGRAY = UIEditorEventCode.textShadowChanged;//是否显示描边
        /// <summary>
        /// The outline width is sent as the text shadow content event, paired with ISGRAY above.
        /// </summary>
        public const int OUTLINE_WIDTH = UIEditorEventCode.textShadowContentChanged;
        public const int FONTSIZE = UIEditorEventCode.textFontSizeChanged;
        public const int LINE_SPACING = UIEditorEventCode.lineSpacingChanged;
        public const int TEXT = UIEditorEventCode.textContentChanged;
        public const int TEXT_ALIGN = UIEditorEventCode.textAlignChangeCallback;
        public const int CHANNEL = UIEditorEventCode.chatTypeSelectedIndexChanged;
        public const int REPLACE_COLOR = UIEditorEventCode.chatReplaceColorChanged;
        public const int CHARACTER_LIMIT = UIEditorEventCode.InputFieldlimitChanged;
        public const int INPUTCONTENTTYPE = UIEditorEventCode.InputFieldcontentTypeChanged;
        /// <summary>
        /// Preferred width and height travel as the ElementX and ElementY events.
        /// </summary>
        public const int PREFERREDWIDTH = UIEditorEventCode.ElementX;
        public const int PREFERREDHEIGHT = UIEditorEventCode.ElementY;
        public const int PADDING = UIEditorEventCode.paddingChange;
        /// <summary>
        /// The axis row sends ScrollRectTypeChange; its values would be FormAxis ints, 横向 0 and 纵向
        /// 1.
        /// </summary>
        public const int FORM_AXIS = UIEditorEventCode.ScrollRectTypeChange;
    }
}
