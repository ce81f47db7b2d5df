/*
 * Holds a chat item's channel type, title and sender name colors, image path, preview image and
 * color replacement text for the property grid. titleColor, nameColor and imgPath are tagged with
 * chat event codes from UIEditorEventCode instead of XML property tags. The image getter loads a
 * bitmap from the configured texture folder. UIEditorUI_MainChatItem_DarkData inherits all of this
 * unchanged under its own grid display name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace NorroTec
{
    [Serializable(), DisplayName("聊天属性")]
    public class UIEditorUI_ChatItem_DarkData : UIEditorComponentData
    {
        private ChatType _chatType;
        /// <summary>
        /// Public, so both colors can be set without their properties; the 0-255 range appears only
        /// in the descriptions.
        /// </summary>
        public int _titleColor;
        public int _nameColor;

        /// <summary>
        /// Public, and named as the last argument of imgPath's DataTag.
        /// </summary>
        public String _imgPath;
        private Image _image;

        private String _colorData;

        [DisplayName("频道类型"), PropertyOrder(1)]
        [Browsable(true), ReadOnly(false), DataTag(UIXmlPropertyTags.CHANNEL, "")]
        public ChatType chatType
        {
            set { this._chatType = value; }
            get { return this._chatType; }
        }

        [DisplayName("标题颜色"), PropertyOrder(2), Description("0-255")]
        [Browsable(true), ReadOnly(false), DataTag(UIEditorEventCode.chatTypeColorChanged, "TittleColor")]
        public int titleColor
        {
            set { this._titleColor = value; }
            get { return this._titleColor; }
        }

        [DisplayName("发送者名字"), PropertyOrder(3), Description("0-255")]
        [Browsable(true), ReadOnly(false), DataTag(UIEditorEventCode.chatTypeColorChanged, "nameColor")]
        public int nameColor
        {
            set { this._nameColor = value; }
            get { return this._nameColor; }
        }

        [DisplayName("图片路径"), PropertyOrder(4)]
        [Editor(typeof(StringEditor), typeof(UITypeEditor))]
        [Browsable(true), ReadOnly(true), DataTag(UIEditorEventCode.chatTypeImagePathChanged, "", ControlType.ImagePath, "_imgPath")]
        public String imgPath
        {
            get { return _imgPath; }
            set { _imgPath = value; }
        }

        [TypeConverter(typeof(StringConverter)), DisplayName("图片展示"), PropertyOrder(5)]
        [Description("点击右侧按钮可预览图片")]
        [Editor(typeof(PictureBoxEditor), typeof(UITypeEditor)), Browsable(true), ReadOnly(false)]
        public Image image
        {
            get
            {
                // With an empty path the getter assigns null through the setter, clearing the
                // cache, so it returns null. Unlike UIEditorImageData there is no byte-array
                // fallback.
                if (!string.IsNullOrEmpty(_imgPath))
                {
                    if (System.IO.File.Exists(ConfigUtils.GetDorriToUitexPath() + _imgPath))
                    {
                        // Copies the file into a new bitmap on each read while the file exists and
                        // closes the file at once, otherwise the last cached image is kept.
                        using (Image file = System.Drawing.Image.FromFile(ConfigUtils.GetDorriToUitexPath() + _imgPath))
                            this._image = new Bitmap(file);
                    }
                }
                else
                    image = null;
                return this._image;
            }
            set { this._image = value;}
        }

        /// <summary>
        /// Free text in the description's form, with pairs split by | and = between old and new
        /// value. It is stored as given and not parsed here, and DefaultValue is empty while the
        /// field starts null.
        /// </summary>
        [DisplayName("替换颜色"), PropertyOrder(6), Description("要替换的颜色值 例如 200=210|255=111")]
        [Browsable(true), ReadOnly(false), DefaultValue(""), DataTag(UIXmlPropertyTags.REPLACE_COLOR, "")]
        public String colorData
        {
            set { this._colorData = value; }
            get { return this._colorData; }
        }
    }

    /// <summary>
    /// Adds no members; it differs only in the display name shown in the grid.
    /// </summary>
    [Serializable(), DisplayName("主界面底部聊天Item属性")]
    public class UIEditorUI_MainChatItem_DarkData : UIEditorUI_ChatItem_DarkData
    {

    }
}
