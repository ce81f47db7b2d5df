/*
 * Checks how a component node behaves in a Windows Forms PropertyGrid. The test builds image and
 * rect-transform component data, calls SetPropertyState on each, selects the node and expands
 * every row. It then finds rows by their display label: it checks that the radial fill shows one
 * direction row and that the read-only flags follow the text-box settings. Last, it runs the
 * image-path row's editor and records what that editor sends through the static event manager
 * under UIEditorEventCode.Dispatch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using NorroTec;
using Xunit;

public class GridTests
{
    /// <summary>
    /// Yields the given item, then each of its descendants, depth first and parent before children,
    /// so the whole expanded grid becomes one flat list that can be searched by label.
    /// </summary>
    public static IEnumerable<GridItem> Rows(GridItem item)
    {
        yield return item;
        foreach (GridItem child in item.GridItems)
            foreach (GridItem row in Rows(child))
                yield return row;
    }

    /// <summary>
    /// Climbs Parent links from the selected row until it reaches an item with no parent, which is
    /// the grid's root.
    /// </summary>
    public static GridItem Root(PropertyGrid grid)
    {
        GridItem item = grid.SelectedGridItem;
        while (item.Parent != null) item = item.Parent;
        return item;
    }

    [Fact]
    public void GridHidesLocksAndDispatchesThroughStringEditor()
    {
        var image = new UIEditorImageData { imageType = ImageType.填充, fillMethod = FillMethod.Radial90, imgName = "btn" };
        var rect = new UIEditorRectTransformData { XValueTextBoxEnabled = false, YValueTextBoxEnabled = true, widthValueTextBoxEnabled = true, heightValueTextBoxEnabled = true };
        var node = new UIEditorTGameObjectNode { name = "n", componentsDataList = new UIEditorComponentData[] { rect, image } };
        using (var form = new Form())
        {
            var grid = new PropertyGrid { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            form.Show();
            // State is set on the data objects before the grid reads them through SelectedObject.
            // The rows built afterwards pick up the hidden and read-only state.
            image.SetPropertyState();
            rect.SetPropertyState();
            grid.SelectedObject = node;
            grid.ExpandAllGridItems();
            grid.Refresh();
            var rows = Rows(Root(grid)).ToList();
            // With fillMethod Radial90, exactly one row is labelled with the direction label, and
            // it is bound to the origin90 property.
            Assert.Single(rows, r => r.Label == "方向");
            Assert.Equal("origin90", rows.Single(r => r.Label == "方向").PropertyDescriptor.Name);
            Assert.True(rows.Single(r => r.Label == "坐标x").PropertyDescriptor.IsReadOnly);
            Assert.False(rows.Single(r => r.Label == "坐标y").PropertyDescriptor.IsReadOnly);
            // SetPropertyState on a text-data object rejects "hasOutline" with an
            // ArgumentException. The next check shows that toggling read-only left the shared
            // ReadOnlyAttribute.Default instance unchanged.
            Assert.Throws<ArgumentException>(() => PropertyUtils.SetPropertyReadOnly(new UIEditorTextData(), "hasOutline", true));
            Assert.False(ReadOnlyAttribute.Default.IsReadOnly);

            object[] sent = null;
            // The listener stores the argument array of the last dispatch. It is unregistered
            // before the asserts, so it does not stay in the static manager if an assert fails.
            Callback listener = args => sent = args;
            UIEditorEventManager.RegistListener(UIEditorEventCode.Dispatch, listener);
            GridItem path = rows.Single(r => r.Label == "图片路径");
            var editor = (UITypeEditor)path.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
            Assert.Equal("内置-btn", editor.EditValue((ITypeDescriptorContext)path, (IServiceProvider)path, path.Value));
            UIEditorEventManager.UnRegistListener(UIEditorEventCode.Dispatch, listener);
            var tag = (DataTag)sent[0];
            // The first dispatched argument is a DataTag carrying id, type, the backing field name
            // and the owning component; the second is the component class label.
            Assert.Equal(new object[] { 2025, 1, "_imgPath", image, "ImageData" }, new object[] { tag.id, tag.type, tag.setValue, tag.classType, sent[1] });
        }
    }
}
