/*
 * Gives an Image property a drop-down preview in the property grid. GetEditStyle requests a
 * drop-down, and EditValue shows the image in a temporary PictureBox that is disposed once
 * DropDownControl returns.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace NorroTec {
    /// <summary>
    /// Drop-down editor that shows a Zoom-scaled 148x92 preview of an image and returns it
    /// unchanged.
    /// </summary>
    public class PictureBoxEditor : UITypeEditor {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
            var edSvc = (IWindowsFormsEditorService) provider.GetService(typeof (IWindowsFormsEditorService));
            // The service is obtained from the provider, and without it no drop-down can be shown.
            if (edSvc != null) {
                using (var canvas = new PictureBox()) {
                    var image = (Image) value;
                    if (image != null) {
                        canvas.Size = new Size(148, 92);
                        canvas.SizeMode = PictureBoxSizeMode.Zoom;
                        canvas.Image = image;
                        edSvc.DropDownControl(canvas);
                        return image;
                    }
                }
            }
            // A null image or a missing editor service skips the drop-down and returns the value
            // unchanged.
            return value;
        }
    }
}
