/*
 * Custom data for a component: key-value strings, an image path chosen through the grid, a preview
 * image loaded from that path, and a read-only note. The image getter rebuilds the preview from
 * disk on each read, so the preview follows imgPath without a separate refresh step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace NorroTec
{
    [Serializable]
    [DisplayName("自定义数据属性")]
    public class UIEditorCustomUIComponentDataData : UIEditorComponentData
    {
        string[] _dataStr;
        public string _imgPath;
        Image _image;
        string _des;

        [DisplayName("数据内容")]
        [PropertyOrder(1), Description("例子:key=value|key=value"), Browsable(true), ReadOnly(false),DataTag(UIEditorEventCode.CommandDataChanged)]
        public string[] dataStr
        {
            get
            {
                if (_dataStr == null)
                {
                    _dataStr = new string[0];
                }
                return _dataStr;
            }
            set
            {
                _dataStr = value;
            }
        }

        /// <summary>
        /// Read-only text with StringEditor leaves the ellipsis button as the only way to change
        /// it; the DataTag passes ControlType.ImagePath as type and names the backing field
        /// _imgPath in setValue.
        /// </summary>
        [DisplayName("图片路径")]
        [PropertyOrder(2), Description("复制路径输入到命令中"), Editor(typeof(StringEditor), typeof(System.Drawing.Design.UITypeEditor)), Browsable(true), ReadOnly(true),DataTag(0,"",ControlType.ImagePath,"_imgPath")]
        public string imgPath
        {
            get
            {
                return _imgPath;
            }
            set
            {
                _imgPath = value;
            }
        }

        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        [DisplayName("图片展示")]
        [PropertyOrder(3), Description("点击右侧按钮可预览图片"), Editor(typeof(PictureBoxEditor), typeof(System.Drawing.Design.UITypeEditor)), Browsable(true), ReadOnly(false)]
        public Image image
        {
            get 
            {
                // An empty path clears the preview, while a non-empty path whose file is missing
                // keeps whatever image was held before.
                if (!string.IsNullOrEmpty(_imgPath))
                {
                    // The root path and _imgPath are joined by plain concatenation, with no
                    // separator added.
                    if (File.Exists(ConfigUtils.GetDorriToUitexPath() + _imgPath))
                    {
                        // Each read copies the file into a new bitmap and closes the file at once,
                        // so no file stays locked. An earlier image may still be shown by the
                        // preview, so it is left to the collector rather than disposed.
                        using (Image file = Image.FromFile(ConfigUtils.GetDorriToUitexPath() + _imgPath))
                            _image = new Bitmap(file);
                    }
                }
                else
                {
                    // This goes through the setter, which just stores null.
                    this.image = null;
                }

                return _image;
            }
            set
            {
                _image = value;
            }
        }


        [DisplayName("命令说明")]
        [PropertyOrder(4), Browsable(true), ReadOnly(true)]
        public string des
        {
            get { return _des; }
            set { _des = value; }
        }

    };
}
