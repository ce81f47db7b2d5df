/*
 * xUnit tests that drive the real editor window against a test-side engine end of the TCP link.
 * EditorFixture builds a temporary resource tree, answers the editor's GetUIResPathReq from a
 * thread while Program.Start runs on the test thread, and shows one TInspector for the whole
 * class. Tests push engine messages with Send, pump the WinForms message loop until the UI reacts,
 * and read the editor's replies in order with Next. All tests share one window, one link and the
 * static UserData and ConfigUtils, so each reply must be read by the test that caused it or a
 * later Next receives it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using DorriTo;
using NorroTec;
using Xunit;

/// <summary>
/// The engine's end of the link for the editor tests: it answers the start, then reads what the
/// editor sends. The editor window lives for the whole class.
/// </summary>
public class EditorFixture : IDisposable
{
    /// <summary>
    /// A fresh folder for each run; Data is the same path with "_data" appended.
    /// </summary>
    public readonly string Res = Path.Combine(Path.GetTempPath(), "res" + Guid.NewGuid().ToString("N"));
    public readonly string Data;
    public PacketHandler Engine;
    TcpClient client;
    public TInspector Inspector;

    public EditorFixture()
    {
        Data = Res + "_data";
        Directory.CreateDirectory(Data);
        Directory.CreateDirectory(Path.Combine(Res, "uidata"));
        Directory.CreateDirectory(Path.Combine(Res, "uitex", "common"));
        // An empty screen list named so that the open test can find it under uidata.
        File.WriteAllText(Path.Combine(Res, "uidata", "bag_game.json"), "[]");
        // A real 4x2 PNG, so the file selector lists btn.png under uitex/common.
        new Bitmap(4, 2).Save(Path.Combine(Res, "uitex", "common", "btn.png"), ImageFormat.Png);

        // Port 0 lets the system choose a free port, read back from LocalEndpoint.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Program.Start blocks in Receive until answered, so the engine's answer must come from
        // another thread.
        var engine = new Thread(() =>
        {
            client = listener.AcceptTcpClient();
            // A Read waiting over 10 s raises an IOException that Read turns into null, so a
            // missing editor reply fails the test instead of hanging it.
            client.ReceiveTimeout = 10000;
            Engine = new PacketHandler(client);
            UASegment ask = Engine.Read();
            Assert.Equal(CCode.GetUIResPathReq, ask.getOpCode());
            var resp = new GetUIResPathResp { uiEditorResPath = Res, uieditorplat = "", persistentDataPath = Data,
                uIEditorUitexPath = Path.Combine(Res, "uitex") + Path.DirectorySeparatorChar,
                componentDataList = new[] { "3!背包|1!bag!系统!Canvas", "501!货币|0!money!!" } };
            resp.write(resp.currSeg);
            Engine.Write(resp.currSeg);
        });
        engine.Start();
        Assert.True(Program.Start(new[] { ((IPEndPoint)listener.LocalEndpoint).Port.ToString(), "127.0.0.1" }));
        // Join ensures Engine is set before any test uses it.
        engine.Join();
        listener.Stop();
        Inspector = new TInspector();
        // Show rather than Application.Run: the handle is created and Load starts the reader
        // thread, but posted messages run only when Pump calls DoEvents.
        Inspector.Show();
    }

    /// <summary>
    /// Polls every 10 ms until the condition holds or ms (default 5000) pass; a timeout returns
    /// silently, so callers assert afterwards.
    /// </summary>
    public static void Pump(Func<bool> until, int ms = 5000)
    {
        for (int waited = 0; !until() && waited < ms; waited += 10)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public void Dispose()
    {
        // Lets queued messages run, then closes the link: the editor's ReadLoop receives null and
        // posts Close, and the second Pump waits until the window is disposed.
        Pump(() => false, 100);
        client.Close();
        Pump(() => Inspector.IsDisposed);
    }
}

public class EditorTests : IClassFixture<EditorFixture>
{
    readonly EditorFixture fx;

    public EditorTests(EditorFixture fx) { this.fx = fx; }

    /// <summary>
    /// Each editor message read here is a SyncResp, read back as a SyncReq over the same bytes.
    /// </summary>
    SyncReq Next()
    {
        UASegment seg = fx.Engine.Read();
        Assert.Equal(CCode.SyncResp, seg.getOpCode());
        return new SyncReq(seg);
    }

    void Send(ProtoReq req)
    {
        req.write(req.currSeg);
        fx.Engine.Write(req.currSeg);
    }

    /// <summary>
    /// Searches direct children only and throws if none matches.
    /// </summary>
    static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
    {
        return parent.Controls.OfType<T>().First(c => match == null || match(c));
    }

    /// <summary>
    /// Yields every node depth-first, each parent before its children.
    /// </summary>
    static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
    {
        foreach (TreeNode node in nodes)
        {
            yield return node;
            foreach (TreeNode child in Nodes(node.Nodes)) yield return child;
        }
    }

    PropertyGrid Grid { get { return Find<PropertyGrid>(fx.Inspector); } }

    GridItem Row(string label) { return GridTests.Rows(GridTests.Root(Grid)).First(r => r.Label == label); }

    /// <summary>
    /// Looks only one level into each top menu, which reaches every item InitializeComponent added,
    /// including 添加组件 but not its sub-items.
    /// </summary>
    void Click(string menu) { ((ToolStripMenuItem)fx.Inspector.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == menu)).PerformClick(); }

    /// <summary>
    /// The engine offers the node with InitSelectTransformsList and the user picks it in the list.
    /// </summary>
    UIEditorTGameObjectNode Pick(UIEditorTGameObjectNode node)
    {
        var stream = new MemoryStream();
        // "other" comes first so the node sits at index 1, which also checks that the list keeps
        // the engine's order.
        new BinaryFormatter().Serialize(stream, new List<UIEditorTGameObjectNode> { new UIEditorTGameObjectNode { name = "other" }, node });
        Send(new SyncReq { eventId = UIEditorEventCode.InitSelectTransformsList, byteArrayValue = stream.ToArray() });
        EditorFixture.Pump(() => SelectTansformList.instance != null);
        ListBox list = Find<ListBox>(SelectTansformList.instance);
        Assert.Equal(new[] { "other", node.name }, list.Items.Cast<object>().Select(i => i.ToString()));
        // Selecting the item runs the pick callback, which sends event 2000 with the node's
        // instanceId.
        list.SelectedIndex = 1;
        SyncReq picked = Next();
        Assert.Equal(new[] { 2000, node.instanceId }, new[] { picked.eventId, picked.intValue });
        list.SelectedIndex = -1;
        SelectTansformList.instance.Close();
        // Returns the node the grid shows, a deserialized copy rather than the argument.
        return (UIEditorTGameObjectNode)Grid.SelectedObject;
    }

    static UIEditorTGameObjectNode Sample()
    {
        // Node 77 with position and size enabled, so the 坐标x row is writable, plus image and text
        // components for the button tests.
        return new UIEditorTGameObjectNode { instanceId = 77, name = "btn_ok", componentsDataList = new UIEditorComponentData[] {
            new UIEditorRectTransformData { XValueTextBoxEnabled = true, YValueTextBoxEnabled = true, widthValueTextBoxEnabled = true, heightValueTextBoxEnabled = true },
            new UIEditorImageData { imgName = "btn" }, new UIEditorTextData { _text = "null", showText = "确定" } } };
    }

    [Fact]
    public void StartSetsConfigAndUserData()
    {
        Assert.Equal(fx.Res, ConfigUtils.GetResPath());
        Assert.Equal(fx.Data, ConfigUtils.GetPersistentDataPath());
        Assert.Equal("背包", ConfigUtils.FormTemplatecompDefinesList.Single().ToString());
        UserData.SetString("k", "v");
        // SetString writes user.data in the persistent data folder at once.
        Assert.True(File.Exists(Path.Combine(fx.Data, "user.data")));
    }

    [Fact]
    public void PickingANodeFillsTheGridAndEditsAreSent()
    {
        UIEditorTGameObjectNode node = Pick(Sample());
        Assert.Equal(77, node.instanceId);
        Assert.False(Row("坐标x").PropertyDescriptor.IsReadOnly);
        // Setting a value through its PropertyDescriptor does not raise PropertyValueChanged, so
        // the grid's protected OnPropertyValueChanged is invoked to run the editor's handler as a
        // user edit would.
        MethodInfo changed = typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance);

        GridItem x = Row("坐标x");
        x.PropertyDescriptor.SetValue(x.Parent.Value, 12.5f);
        changed.Invoke(Grid, new object[] { new PropertyValueChangedEventArgs(x, 0f) });
        SyncReq sent = Next();
        Assert.Equal(new object[] { 2007, "12.5" }, new object[] { sent.eventId, sent.stringValue });

        GridItem color = Row("颜色");
        color.PropertyDescriptor.SetValue(color.Parent.Value, Color.FromArgb(255, 255, 0, 51));
        changed.Invoke(Grid, new object[] { new PropertyValueChangedEventArgs(color, Color.Empty) });
        sent = Next();
        Assert.Equal(2018, sent.eventId);
        // Each channel is divided by 255 and sent as r, g, b, a: (255, 0, 51, alpha 255) gives 1,
        // 0, 0.2, 1, since 51/255 = 0.2.
        Assert.Equal(new[] { 1f, 0f, 0.2f, 1f }, sent.floatArrayValue);
    }

    [Fact]
    public void ImagePathAndTextButtonsSetAndSend()
    {
        UIEditorTGameObjectNode node = Pick(Sample());
        var image = node.GetComponent<UIEditorImageData>();
        GridItem path = Row("图片路径");
        // Selected because OnDispatch takes the old value from the selected grid row.
        path.Select();
        var tag = (DataTag)path.PropertyDescriptor.Attributes[typeof(DataTag)];
        // Points the tag at the shown node's image component, so setValue writes into the object
        // the grid displays.
        tag.classType = image;
        UIEditorEventManager.SendEvent(UIEditorEventCode.Dispatch, tag, "ImageData");
        TreeView tree = Find<TreeView>(FileSelector.instance);
        tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == "btn.png");
        Find<Button>(FileSelector.instance, b => b.Text == "选择").PerformClick();
        SyncReq sent = Next();
        // The picked file becomes a path relative to uitex, written into _imgPath and sent as
        // event 2025.
        Assert.Equal(new object[] { 2025, "common/btn.png", "common/btn.png" }, new object[] { sent.eventId, sent.stringValue, image._imgPath });

        var text = node.GetComponent<UIEditorTextData>();
        GridItem content = Row("文本内容");
        content.Select();
        tag = (DataTag)content.PropertyDescriptor.Attributes[typeof(DataTag)];
        tag.classType = text;
        UIEditorEventManager.SendEvent(UIEditorEventCode.Dispatch, tag, "TextData");
        // The text input starts with the selected row's current value.
        Assert.Equal("确定", Find<TextBox>(TextInput.instance).Text);
        Find<TextBox>(TextInput.instance).Text = "取消";
        Find<Button>(TextInput.instance).PerformClick();
        sent = Next();
        Assert.Equal(new object[] { 2020, "取消", "取消" }, new object[] { sent.eventId, sent.stringValue, text.text });

        // defaultSize is neither an image path nor text, so OnDispatch sends its cmd at once as
        // event 2026.
        tag = (DataTag)TypeDescriptor.GetProperties(image)["defaultSize"].Attributes[typeof(DataTag)];
        UIEditorEventManager.SendEvent(UIEditorEventCode.Dispatch, tag, "ImageData");
        Assert.Equal(2026, Next().eventId);
    }

    [Fact]
    public void MenuDeleteSendsTheSelectedNode()
    {
        Pick(Sample());
        // 删除 acts on the picked node, sending event 2001 with id 77.
        Click("删除");
        SyncReq sent = Next();
        Assert.Equal(new[] { 2001, 77 }, new[] { sent.eventId, sent.intValue });
    }

    [Fact]
    public void ConsoleMessagesGoToTheEngine()
    {
        // Console text reaches the engine as event 2071 carrying the string.
        TInspector.ShowSthInUnityConsole("你好");
        SyncReq sent = Next();
        Assert.Equal(new object[] { 2071, "你好" }, new object[] { sent.eventId, sent.stringValue });
    }

    [Fact]
    public void OpenListsScreensByClassifyAndKeepsHistory()
    {
        Click("打开");
        TreeView tree = Find<TreeView>(FileSelector.instance);
        TreeNode screen = Nodes(tree.Nodes).Single(n => n.Text == "背包");
        // bag_game.json is shown as 背包, grouped under uidata and then 系统.
        Assert.Equal(new[] { "uidata", "系统" }, new[] { screen.Parent.Parent.Text, screen.Parent.Text });
        tree.SelectedNode = screen;
        Find<Button>(FileSelector.instance, b => b.Text == "选择").PerformClick();
        // Opening sends a FormNoticeUnityLoadReq rather than a SyncResp, so the raw segment is
        // read instead of using Next.
        UASegment seg = fx.Engine.Read();
        Assert.Equal(CCode.FormNoticeUnityLoadReq, seg.getOpCode());
        string file = new FormNoticeUnityLoadReq(seg).jsonfilePath;
        Assert.Equal(Path.GetFullPath(Path.Combine(fx.Res, "uidata", "bag_game.json")), file);
        Assert.Contains(file, fx.Inspector.Text);
        // The history is kept under "JsonHistory" plus the resource path and stores the file name
        // only.
        Assert.Equal(new[] { "bag_game.json" }, UserData.GetStringArray("JsonHistory" + fx.Res));

        Click("打开");
        tree = Find<TreeView>(FileSelector.instance);
        // The second opening lists the screen again under a 最近编辑 group.
        Assert.Equal("背包", tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "最近编辑").Nodes[0].Text);
        FileSelector.instance.Close();

        Send(new UnityNoticeFormRefreshReq { jsonfilePath = "other.json" });
        // The refresh reaches the title only after the reader thread posts it and Pump runs it.
        EditorFixture.Pump(() => fx.Inspector.Text.Contains("other.json"));
        Assert.Contains("other.json", fx.Inspector.Text);
    }

    [Fact]
    public void UserDataKeepsValuesAcrossLoad()
    {
        UserData.SetString("name", "a=b");
        UserData.SetIntArray("ints", new[] { 3, -1 });
        UserData.SetStringArray("strs", new[] { "x", "中" });
        ((Dictionary<string, string>)typeof(UserData).GetField("data", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        UserData.Load(fx.Data);
        Assert.Equal("a=b", UserData.GetString("name"));
        Assert.Equal(new[] { 3, -1 }, UserData.GetIntArray("ints"));
        Assert.Equal(new[] { "x", "中" }, UserData.GetStringArray("strs"));
        // Missing keys give an empty array, or the default passed to GetString.
        Assert.Empty(UserData.GetIntArray("none"));
        Assert.Equal("d", UserData.GetString("none", "d"));
    }
}
