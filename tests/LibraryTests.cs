/*
 * Unit tests for the editor's support library. They cover config parsing in ConfigUtils, the
 * static event manager, property ordering, the component array converter and GetComponent lookups.
 * They also cover the drop-down editors, run through a fake editor host, plus anchor presets,
 * StringBuffer formatting and HrefInfoData output. ConfigUtils and UIEditorEventManager are
 * static, so each test sets up or clears the state it relies on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using NorroTec;
using Xunit;

public class LibraryTests
{
    [Fact]
    public void ConfigUtilsInitLooksUpDefinesAndImagePaths()
    {
        // The unique temp folder ends with a separator, so that plain concatenation such as root +
        // "common/a.png" forms valid paths.
        string root = Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(root + "common");
        File.WriteAllText(root + "common/a.png", "");
        // Each entry is split on '!' and '|'. For example, "3!背包|1!bag!系统!Canvas" gives type 3,
        // name 背包, PathType 1, prefab bag, classify 系统 and parent Canvas, while the empty entry
        // adds nothing.
        ConfigUtils.Init(new GetUIResPathResp { uiEditorResPath = "res", uieditorplat = "2", persistentDataPath = "",
            uIEditorUitexPath = root, componentDataList = new[] { "3!背包|1!bag!系统!Canvas", "", "501!货币|2!money!!" } });
        // Init runs a second time with the same data, and the count check below expects 2 defines,
        // not 4, so repeated Init does not pile up entries.
        ConfigUtils.Init(new GetUIResPathResp { uiEditorResPath = "res", uieditorplat = "2", persistentDataPath = "",
            uIEditorUitexPath = root, componentDataList = new[] { "3!背包|1!bag!系统!Canvas", "", "501!货币|2!money!!" } });

        Assert.Equal(2, ConfigUtils.compDefinesList.Count);
        ComponentDefine bag = ConfigUtils.FindComponentDefineByType(3);
        Assert.Equal(new object[] { "背包", 1, "bag", "系统", "Canvas" }, new object[] { bag.ToString(), bag.PathType, bag.compPrefab, bag.Classify, bag.ParentName });
        Assert.Same(bag, ConfigUtils.FindcompPrefabByName("bag"));
        Assert.Null(ConfigUtils.FindcompPrefabByName("none"));
        // Only the bag define appears in the form-template list; the 501 define, which has empty
        // classify and parent fields, does not.
        Assert.Equal(new[] { bag }, ConfigUtils.FormTemplatecompDefinesList);
        Assert.Equal(2, ConfigUtils.FindComponentDefineByType(501).PathType);
        Assert.Equal("res", ConfigUtils.GetResPath());
        Assert.Equal("2", ConfigUtils.Uieditorplat);
        // An empty persistentDataPath is reported as null.
        Assert.Null(ConfigUtils.GetPersistentDataPath());
        // Returns the path of an existing file relative to the root, with forward slashes; a file
        // that does not exist yields null.
        Assert.Equal("common/a.png", ConfigUtils.GetImageRelativePath(root, root + "common/a.png"));
        Assert.Null(ConfigUtils.GetImageRelativePath(root, root + "common/none.png"));

        // The array constructor takes five fields. Here the name element "名" carries no '|' part
        // and PathType comes out 0, and an empty name makes ToString return null.
        Assert.Equal(0, new ComponentDefine(new[] { "7", "名", "p", "", "" }).PathType);
        Assert.Null(new ComponentDefine(new[] { "7", "", "p", "", "" }).ToString());
        // A non-numeric type field throws FormatException, and an array shorter than five elements
        // throws IndexOutOfRangeException.
        Assert.Throws<FormatException>(() => new ComponentDefine(new[] { "x", "a", "p", "", "" }));
        Assert.Throws<IndexOutOfRangeException>(() => new ComponentDefine(new[] { "7", "a" }));
    }

    [Fact]
    public void EventManagerRegistersSendsUnregistersAndClears()
    {
        var got = new List<string>();
        Callback one = args => got.Add("one:" + (args == null ? "null" : string.Join(",", args)));
        Callback bad = args => { throw new InvalidOperationException(); };
        Callback two = args => got.Add("two");
        // Clears code 9001 first, because the manager is static and another run could have left
        // listeners there.
        UIEditorEventManager.ClearEvent(9001);

        UIEditorEventManager.RegistListener(9001, one);
        UIEditorEventManager.SendEvent(9001, "a", 1);
        // SendEvent with no arguments passes null to the callback, not an empty array.
        UIEditorEventManager.SendEvent(9001);
        Assert.Equal(new[] { "one:a,1", "one:null" }, got);

        UIEditorEventManager.UnRegistListener(9001, one);
        UIEditorEventManager.RegistListener(9001, bad);
        // An exception thrown by a listener reaches the caller of SendEvent.
        Assert.Throws<InvalidOperationException>(() => UIEditorEventManager.SendEvent(9001, "x"));

        got.Clear();
        UIEditorEventManager.RegistListener(9001, two);
        // The test expects this send, with bad still registered, to finish without throwing and to
        // reach two exactly once.
        UIEditorEventManager.SendEvent(9001, "x");
        Assert.Equal(new[] { "two" }, got);

        UIEditorEventManager.UnRegistListener(9001, bad);
        UIEditorEventManager.UnRegistListener(9001, two);
        // After both listeners are unregistered, sending to the code again is harmless and adds
        // nothing.
        UIEditorEventManager.SendEvent(9001, "x");
        UIEditorEventManager.RegistListener(9001, two);
        // ClearEvent drops two, so the send that follows leaves got unchanged.
        UIEditorEventManager.ClearEvent(9001);
        UIEditorEventManager.SendEvent(9001, "x");
        Assert.Equal(new[] { "two" }, got);
    }

    [Fact]
    public void PropertySorterOrdersRowsByPropertyOrder()
    {
        var data = new UIEditorRectTransformData();
        var rows = new PropertySorter().GetProperties(null, data, null);
        Assert.Equal(new[] { "horRotate", "active", "x", "y", "width", "height", "isHor", "offsetX", "offsetY", "rotateZ", "align" },
            rows.Cast<PropertyDescriptor>().Select(p => p.Name));
        var pairs = new List<PropertyOrderPair> { new PropertyOrderPair("b", 1), new PropertyOrderPair("a", 1), new PropertyOrderPair("z", 0) };
        // Pairs sort by order first, then by name, giving z (0), then a and b (both 1).
        pairs.Sort();
        Assert.Equal(new[] { "z", "a", "b" }, pairs.Select(p => p.Name));
    }

    [Fact]
    public void ComponentRowsAndGetComponent()
    {
        var chat = new UIEditorUI_MainChatItem_DarkData();
        var node = new UIEditorTGameObjectNode { componentsDataList = new UIEditorComponentData[] { new UIEditorRectTransformData(), new UIEditorImageData(), chat, new UIEditorComponentData() } };
        var converter = new ComponentDataArrayConverter();
        var rows = converter.GetProperties(null, node.componentsDataList, null);
        // Each element is labelled by its component's display name; the base
        // UIEditorComponentData, and a null element, fall back to its index in brackets.
        Assert.Equal(new[] { "基本属性", "图片属性", "主界面底部聊天Item属性", "[3]" }, rows.Cast<PropertyDescriptor>().Select(p => p.DisplayName));
        Assert.Same(node.componentsDataList[1], rows[1].GetValue(node.componentsDataList));
        // The array shows as an empty string in the grid's collapsed row.
        Assert.Equal("", converter.ConvertTo(null, null, node.componentsDataList, typeof(string)));
        Assert.Equal("[0]", converter.GetProperties(null, new UIEditorComponentData[] { null }, null)[0].DisplayName);
        Assert.Null(new UIEditorTextData().text);

        Assert.Same(node.componentsDataList[1], node.GetComponent<UIEditorImageData>());
        // The chat item subclass is found when asked for its base type, both generically and by
        // type name.
        Assert.Same(chat, node.GetComponent<UIEditorUI_ChatItem_DarkData>());
        Assert.Same(chat, node.GetComponent("UIEditorUI_ChatItem_DarkData"));
        // Asking by the base class name returns the first element, the rect transform data, so
        // name lookup also matches inherited types.
        Assert.Same(node.componentsDataList[0], node.GetComponent("UIEditorComponentData"));
        Assert.Null(node.GetComponent<UIEditorTextData>());
        Assert.Null(new UIEditorTGameObjectNode().GetComponent("UIEditorTextData"));
    }

    /// <summary>
    /// A fake editor context and editor service. GetService hands back this object only for
    /// IWindowsFormsEditorService, and every other request gets null.
    /// </summary>
    class EditorHost : ITypeDescriptorContext, IWindowsFormsEditorService
    {
        public Action<Control> OnDropDown;
        public Control Shown;
        public Image ShownImage;
        public PropertyDescriptor PropertyDescriptor { get; set; }
        public object Instance { get; set; }
        public IContainer Container { get { return null; } }
        public object GetService(Type t) { return t == typeof(IWindowsFormsEditorService) ? this : null; }
        public bool OnComponentChanging() { return true; }
        public void OnComponentChanged() { }
        public void CloseDropDown() { }
        /// <summary>
        /// Stores the dropped-down control and any PictureBox image, then lets OnDropDown stand in
        /// for the user editing that control.
        /// </summary>
        public void DropDownControl(Control control) { Shown = control; ShownImage = control is PictureBox ? ((PictureBox)control).Image : null; if (OnDropDown != null) OnDropDown(control); }
        public DialogResult ShowDialog(Form dialog) { return DialogResult.OK; }
    }

    [Fact]
    public void TrackBarAndPictureBoxEditorsHandBackValues()
    {
        var image = new UIEditorImageData();
        var host = new EditorHost { Instance = image, PropertyDescriptor = TypeDescriptor.GetProperties(image)["colorAlpha"] };
        host.OnDropDown = c => ((TrackBar)c).Value = 200;
        // The drop-down sets the track bar to 200, and the editor returns the track bar's value,
        // not the 17 it was given. The title shown comes from the colorAlpha property.
        Assert.Equal(200, new TrackBarEditor().EditValue(host, host, 17));
        Assert.Equal("图片颜色透明度", host.Shown.Text);
        // When the dropdown leaves the track bar untouched, the starting value 17 comes back.
        Assert.Equal(17, new TrackBarEditor().EditValue(host, new EditorHost(), 17));

        var bitmap = new Bitmap(4, 2);
        var pictures = new EditorHost();
        // The picture editor returns the very same bitmap and shows it in a PictureBox drop-down.
        Assert.Same(bitmap, new PictureBoxEditor().EditValue(host, pictures, bitmap));
        Assert.Same(bitmap, pictures.ShownImage);
        Assert.Equal(UITypeEditorEditStyle.DropDown, new PictureBoxEditor().GetEditStyle(host));
    }

    [Fact]
    public void AnchorPresetsAndTypes()
    {
        AnchorItem stretch = AnchorUtil.GetAnchor(RectAnchor.伸展);
        // The stretch preset spans min (0,0) to max (1,1) with a centred pivot of (0.5,0.5).
        Assert.Equal(new[] { 0f, 0f, 1f, 1f, 0.5f, 0.5f }, stretch.min.Concat(stretch.max).Concat(stretch.pivot));
        Assert.Equal(new[] { 0.5f, 1f }, AnchorUtil.GetAnchor(RectAnchor.上中).pivot);
        Assert.Null(AnchorUtil.GetAnchor(RectAnchor.自定义));
        Assert.Equal((int)RectAnchor.左上, AnchorUtil.GetAnchorType(0, 1, 0, 1, 0, 1));
        Assert.Equal((int)RectAnchor.右下, AnchorUtil.GetAnchorType(1, 0, 1, 0, 1, 0));
        // Values matching no preset give the custom type.
        Assert.Equal((int)RectAnchor.自定义, AnchorUtil.GetAnchorType(0, 1, 0, 1, 0.5f, 0.5f));
        // Here a 0.0001 difference from 0.5 yields -1, so matching is exact with no tolerance.
        Assert.Equal(-1, AnchorUtil.GetAnchorType(0.4999f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f));
        // Arrays of different length are unequal.
        Assert.False(AnchorUtil.EqualFloatArray(new[] { 1f }, new[] { 1f, 2f }));
    }

    [Fact]
    public void StringBufferAppendsAndFormats()
    {
        Assert.Equal("ab12", new StringBuffer(4).append("a").append("b").appendInt(12).toString());
        // A {n%.2f} placeholder formats argument n to two decimals, so 3.14159 becomes 3.14, while
        // plain {n} uses the default text.
        Assert.Equal("共 3.14 元, 2 件", StringBuffer.format("共 {0%.2f} 元, {1} 件", 3.14159, 2));
        Assert.Equal("x 7", StringBuffer.format("x {0}", 7));
        // A non-numeric argument in a %.2f placeholder is inserted as is, and "%.2f" outside
        // braces stays literal text.
        Assert.Equal("y abc", StringBuffer.format("y {0%.2f}", "abc"));
        Assert.Equal("%.2f1", StringBuffer.format("%.2f{0}", 1));
    }

    [Fact]
    public void HrefInfoDataNamesAndParameters()
    {
        var href = new HrefInfoData { Name = "装备", PlayerName = "小明" };
        href.dic["id"] = 1001;
        href.dic["tag"] = "a\"b";
        Assert.Equal("[装备]", href.ShowName);
        // PlayerName wraps the assigned name in 【】, and ShowName wraps Name in square brackets.
        Assert.Equal("【小明】", href.PlayerName);
        // Parameters serialises dic as JSON in insertion order, writes numbers bare and escapes
        // quotes inside strings; an empty dic gives "{}".
        Assert.Equal("{\"id\":1001,\"tag\":\"a\\\"b\"}", href.Parameters);
        Assert.Equal("{}", new HrefInfoData().Parameters);
        // Each TryGet or TryParse helper returns the given fallback when the text does not parse,
        // and otherwise the parsed value.
        Assert.Equal(3, JsonParseUtil.TryGetInt("x", 3));
        Assert.True(JsonParseUtil.TryGetBool("True", false));
        Assert.Equal(0.5f, JsonParseUtil.FloatTryParse("0.5", 0f));
    }
}
