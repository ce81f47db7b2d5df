/*
 * Main editor window: shows the selected node in a PropertyGrid, sends edits and menu commands to
 * the engine through MessageToServer, and reacts to engine messages. A background thread started
 * on Load blocks on PacketHandler.Receive and posts each segment to the UI thread with
 * BeginInvoke, where OnMessage dispatches it by opcode. SyncReq messages are raised as
 * UIEditorEventManager events by their eventId; the window listens for Dispatch and
 * InitSelectTransformsList from construction until FormClosed. The menu handlers act on the shared
 * selectNode and openJsonPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using NorroTec;

namespace DorriTo
{
    /// <summary>
    /// 主窗口：属性面板显示选中的节点，菜单操作节点和界面，后台线程接收引擎的消息
    /// </summary>
    public class TInspector : Form
    {
        private PropertyGrid propertyGrid1;
        private MenuStrip menuStrip1;
        /// <summary>
        /// Kept as a field because its drop-down is rebuilt each time it opens.
        /// </summary>
        private ToolStripMenuItem 添加组件;

        /// <summary>
        /// 当前选中的节点
        /// </summary>
        private UIEditorTGameObjectNode selectNode = null;

        /// <summary>
        /// 当前打开的界面文件
        /// </summary>
        private string openJsonPath = "";

        /// <summary>
        /// InitializeComponent never creates this container, so it stays null and Dispose only
        /// reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TInspector()
        {
            InitializeComponent();
            // Paired with the UnRegistListener calls in TInspector_FormClosed.
            UIEditorEventManager.RegistListener(UIEditorEventCode.Dispatch, OnDispatch);
            UIEditorEventManager.RegistListener(UIEditorEventCode.InitSelectTransformsList, OnInitSelectTransformsList);
        }

        /// <summary>
        /// 发送到引擎的控制台
        /// </summary>
        public static void ShowSthInUnityConsole(string str)
        {
            MessageToServer.DebugLog(str);
        }

        private void TInspector_Load(object sender, EventArgs e)
        {
            // Started on Load rather than in the constructor, so the window handle exists before
            // the first BeginInvoke; as a background thread it does not keep the process alive
            // after the window closes.
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// 接收引擎消息，交给界面线程处理；连接断开时关闭窗口
        /// </summary>
        private void ReadLoop()
        {
            UASegment seg;
            do
            {
                // Receive returns null once the link closes; that null is still posted so
                // OnMessage closes the window, and the loop condition then ends the thread.
                seg = PacketHandler.Receive();
                // A separate variable for each pass, so the queued lambda sees this segment and
                // not a later value of seg.
                UASegment received = seg;
                try
                {
                    BeginInvoke(new Action(() => OnMessage(received)));
                }
                catch (InvalidOperationException)
                {
                    // BeginInvoke throws InvalidOperationException once the window handle is gone,
                    // so the reader stops instead of posting to a closed window.
                    return;
                }
            } while (seg != null);
        }

        private void OnMessage(UASegment seg)
        {
            // Runs on the UI thread; a null segment means the engine disconnected.
            if (seg == null)
            {
                Close();
            }
            else if (seg.getOpCode() == CCode.SyncReq)
            {
                // Any registered listener for this eventId runs with the SyncReq as its only
                // argument.
                SyncReq syncReq = new SyncReq(seg);
                UIEditorEventManager.SendEvent(syncReq.eventId, syncReq);
            }
            else if (seg.getOpCode() == CCode.ServerCloseReq)
            {
                // A close request with isClose false is ignored.
                if (new ServerCloseReq(seg).isClose)
                {
                    Close();
                }
            }
            else if (seg.getOpCode() == CCode.UnityNoticeFormRefreshReq)
            {
                // A refresh from the engine only records the path and retitles the window; nothing
                // is loaded here.
                SetOpenJson(new UnityNoticeFormRefreshReq(seg).jsonfilePath);
            }
        }

        private void SetOpenJson(string path)
        {
            // openJsonPath is the path that 保存 sends to the engine.
            openJsonPath = path;
            this.Text = "UI编辑器 - " + path;
        }

        /// <summary>
        /// 引擎发来可选的节点列表(BinaryFormatter序列化的List)，选中后显示到属性面板
        /// </summary>
        private void OnInitSelectTransformsList(params object[] args)
        {
            // args[0] is the SyncReq that OnMessage passed to SendEvent; its bytes must hold a
            // BinaryFormatter-serialized List of these same node types.
            SyncReq syncReq = (SyncReq)args[0];
            List<UIEditorTGameObjectNode> list;
            using (MemoryStream stream = new MemoryStream(syncReq.byteArrayValue))
            {
                list = (List<UIEditorTGameObjectNode>)new BinaryFormatter().Deserialize(stream);
            }
            // The callback runs when the user picks a node: it shows the picked copy locally and
            // tells the engine which instanceId is now selected.
            SelectTansformList.Open(node =>
            {
                ShowNode(node);
                MessageToServer.selectTreeNodeChanged(node.instanceId);
            }, list);
        }

        private void ShowNode(UIEditorTGameObjectNode node)
        {
            // Each component recomputes its property state before the grid binds, so the grid
            // reads it up to date; a node with a null component list is shown without this step.
            selectNode = node;
            if (node.componentsDataList != null)
            {
                foreach (UIEditorComponentData comp in node.componentsDataList)
                {
                    comp.SetPropertyState();
                }
            }
            propertyGrid1.SelectedObject = node;
            // Expanded so the rows of each component are visible without clicking.
            propertyGrid1.ExpandAllGridItems();
        }

        /// <summary>
        /// 刷新后展开，组件的属性行保持可见
        /// </summary>
        private void RefreshGrid()
        {
            propertyGrid1.Refresh();
            propertyGrid1.ExpandAllGridItems();
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Only rows that carry a DataTag attribute and have a parent row are sent. The
            // parent's label is looked up in PropertyName.dataNameMap for the class name sent with
            // the value, or "" if absent; for example the tests set 坐标x to 12.5 and the engine
            // receives event 2007 with "12.5".
            GridItem item = e.ChangedItem;
            DataTag tag = (DataTag)item.PropertyDescriptor.Attributes[typeof(DataTag)];
            if (tag == null || item.Parent == null)
            {
                return;
            }
            string parentLabel = item.Parent.Label;
            MessageToServer.Dispatch(tag, item.Value, PropertyName.dataNameMap.ContainsKey(parentLabel) ? PropertyName.dataNameMap[parentLabel] : "");
            // When the row belongs to a component, that component's state is recomputed after the
            // change, and the grid is refreshed to show it.
            UIEditorComponentData comp = item.Parent.Value as UIEditorComponentData;
            if (comp != null)
            {
                comp.SetPropertyState();
            }
            RefreshGrid();
        }

        /// <summary>
        /// StringEditor的按钮：图片路径用文件选择器，文本内容用文本输入框，其他直接发送
        /// </summary>
        private void OnDispatch(params object[] args)
        {
            // args are the DataTag and the class name given to SendEvent, as in
            // SendEvent(Dispatch, tag, "ImageData").
            DataTag tag = (DataTag)args[0];
            string className = (string)args[1];
            GridItem row = propertyGrid1.SelectedGridItem;
            // The old value comes from the selected grid row, so the row whose button was pressed
            // must be selected; with none, the editors start empty.
            string oldValue = row != null && row.Value != null ? row.Value.ToString() : "";
            // Writes the chosen value by reflection into the public field named by tag.setValue on
            // tag.classType, sends it, then recomputes that component's state; tag.classType must
            // be a UIEditorComponentData or the cast throws.
            Action<string> setValue = value =>
            {
                tag.classType.GetType().GetField(tag.setValue).SetValue(tag.classType, value);
                MessageToServer.Dispatch(tag, value, className);
                ((UIEditorComponentData)tag.classType).SetPropertyState();
                RefreshGrid();
            };
            if (tag.type == ControlType.ImagePath)
            {
                // Only .png and .jpg are offered, starting from the current value; in the tests
                // picking uitex/common/btn.png yields "common/btn.png".
                FileSelector.Open(setValue, null, ".png|.jpg", oldValue);
            }
            else if (tag.type == ControlType.StringText)
            {
                TextInput.Open(setValue, oldValue);
            }
            else
            {
                // Any other tag changes no field and sends its fixed cmd at once.
                MessageToServer.Dispatch(tag, tag.cmd, className);
            }
        }

        private void 打开_Click(object sender, EventArgs e)
        {
            // The chosen .json path is sent to the engine to load, and the title then shows it.
            FileSelector.Open(path =>
            {
                FormNoticeUnityLoadReq req = new FormNoticeUnityLoadReq();
                req.jsonfilePath = path;
                req.write(req.currSeg);
                PacketHandler.Send(req.currSeg);
                SetOpenJson(path);
            }, null, ".json");
        }

        private void 保存_Click(object sender, EventArgs e)
        {
            // openJsonPath is "" until a file is opened here or the engine sends a refresh.
            MessageToServer.SaveJson(openJsonPath);
        }

        private void 撤销_Click(object sender, EventArgs e)
        {
            MessageToServer.commandZ();
        }

        private void 重做_Click(object sender, EventArgs e)
        {
            MessageToServer.commandY();
        }

        private void 粘贴_Click(object sender, EventArgs e)
        {
            MessageToServer.pasteNode();
        }

        /// <summary>
        /// 对选中节点的操作，未选中节点时不发送
        /// </summary>
        private EventHandler OnNode(Action<int> action)
        {
            // selectNode is read when the item is clicked, not when the handler is built, so items
            // created in InitializeComponent act on the current selection and do nothing while
            // none is selected.
            return (sender, e) =>
            {
                if (selectNode != null)
                {
                    action(selectNode.instanceId);
                }
            };
        }

        private void 添加组件_DropDownOpening(object sender, EventArgs e)
        {
            // Rebuilt on every opening from ConfigUtils.FormTemplatecompDefinesList; each item's
            // click sends the ComponentDefine it was built from.
            添加组件.DropDownItems.Clear();
            foreach (ComponentDefine define in ConfigUtils.FormTemplatecompDefinesList)
            {
                ComponentDefine selectComp = define;
                添加组件.DropDownItems.Add(define.ToString(), null, (s, a) => MessageToServer.CreatNewComponent(selectComp));
            }
        }

        private void TInspector_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the listeners registered in the constructor.
            UIEditorEventManager.UnRegistListener(UIEditorEventCode.Dispatch, OnDispatch);
            UIEditorEventManager.UnRegistListener(UIEditorEventCode.InitSelectTransformsList, OnInitSelectTransformsList);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Menus are built in code: node commands go through OnNode, with 上移 and 下移 passing -1 and
        /// 1, and 添加组件 gets one empty item so it has a drop-down for DropDownOpening to fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid1 = new PropertyGrid();
            this.menuStrip1 = new MenuStrip();
            ToolStripMenuItem 文件 = new ToolStripMenuItem("文件");
            ToolStripMenuItem 编辑 = new ToolStripMenuItem("编辑");
            ToolStripMenuItem 节点 = new ToolStripMenuItem("节点");
            this.添加组件 = new ToolStripMenuItem("添加组件");
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            文件.DropDownItems.Add("打开", null, this.打开_Click);
            文件.DropDownItems.Add("保存", null, this.保存_Click);
            编辑.DropDownItems.Add(new ToolStripMenuItem("撤销", null, this.撤销_Click) { ShortcutKeys = Keys.Control | Keys.Z });
            编辑.DropDownItems.Add(new ToolStripMenuItem("重做", null, this.重做_Click) { ShortcutKeys = Keys.Control | Keys.Y });
            节点.DropDownItems.Add("复制", null, OnNode(MessageToServer.copyNode));
            节点.DropDownItems.Add("粘贴", null, this.粘贴_Click);
            节点.DropDownItems.Add("删除", null, OnNode(MessageToServer.deleteNodeDelegate));
            节点.DropDownItems.Add("上移", null, OnNode(id => MessageToServer.moveTreeNodeDelegate(id, -1)));
            节点.DropDownItems.Add("下移", null, OnNode(id => MessageToServer.moveTreeNodeDelegate(id, 1)));
            节点.DropDownItems.Add("复制关联ID", null, OnNode(MessageToServer.copyRelevanceId));
            节点.DropDownItems.Add("复制代码名称", null, OnNode(MessageToServer.copyName));
            this.添加组件.DropDownItems.Add("");
            this.添加组件.DropDownOpening += new EventHandler(this.添加组件_DropDownOpening);
            节点.DropDownItems.Add(this.添加组件);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { 文件, 编辑, 节点 });
            this.menuStrip1.Name = "menuStrip1";
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = DockStyle.Fill;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertyValueChanged += new PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // TInspector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 640);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TInspector";
            this.Text = "UI编辑器";
            this.FormClosed += new FormClosedEventHandler(this.TInspector_FormClosed);
            this.Load += new EventHandler(this.TInspector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
