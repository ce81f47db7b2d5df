/*
 * Drop-down property-grid editor that shows a 0–255 slider set from the current value. When the
 * drop-down closes it returns the slider position.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;

namespace NorroTec
{
    public class TrackBarEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,object value)
        {
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            // Without the editor service, the value passes through unchanged.
            if (service != null)
            {
                using (TrackBar track = new TrackBar())
                {
                    track.Minimum = 0;
                    track.Maximum = 255;
                    track.TickStyle = TickStyle.None;
                    // A value that does not convert to an int in 0..255 throws here, before the
                    // drop-down opens.
                    track.Value = Convert.ToInt32(value);
                    track.Text = context.PropertyDescriptor.DisplayName;
                    track.Size = new Size(100, 30);
                    // This call blocks until the drop-down closes, so the value read next is the
                    // final choice. The result is a boxed int whatever the property's own type.
                    service.DropDownControl(track);
                    return track.Value;
                }
            }
            else
                return value;
        }
    }
}
