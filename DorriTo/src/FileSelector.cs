/*
 * Provides a reusable tool window for picking a file under the configured resource path, either
 * from the uidata folder when the filter is ".json" or from the uitex folder otherwise, and hands
 * the chosen path back through a callback. Open reuses one static instance, resets its selection
 * state and shows it; the Load handler then builds the folder tree from disk, adds a
 * recent-history branch for JSON and preselects the node matching the incoming path. Selecting a
 * tree node either previews an image or, for a folder, fills the owner-drawn list view with
 * thumbnails whose original sizes are kept in a parallel list. Confirming through the button or a
 * double-click runs selectedOk, which converts image paths to relative form, invokes the callback,
 * records JSON history and closes the window; closing clears the shared instance so the next Open
 * builds a fresh window and tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NorroTec;

namespace DorriTo
{
    public class FileSelector : Form
    {
        /// <summary>
        /// Receives the chosen path on confirmation; replaced on every Open call.
        /// </summary>
        private Action<string> callback;

        /// <summary>
        /// When set, its text seeds the preselected image and selectedOk returns a uitex-relative
        /// path, invoking the callback only if that path differs from this box's text.
        /// </summary>
        private TextBox tb;

        /// <summary>
        /// Current selection as a file or folder path, updated by Open, by tree selection and by
        /// list selection, and read by selectedOk and the open-folder button.
        /// </summary>
        public string selectFilePath = "";

        /// <summary>
        /// One or more file suffixes separated by '|', e.g. ".png|.jpg"; the exact value ".json"
        /// switches the tree to the uidata folder and enables the history branch.
        /// </summary>
        private string filter = "";

        /// <summary>
        /// Used instead of the text box when Open is given no text box.
        /// </summary>
        private string oldImgPath;

        /// <summary>
        /// Single shared window; set by Open and reset to null when the form closes.
        /// </summary>
        public static FileSelector instance =null;

        private TreeView treeView1;

        private PictureBox pictureBox1;

        private Button button1;

        private ListView listView1;

        private Button btnOpenDir;

        /// <summary>
        /// Original pixel size of each thumbnail, indexed in step with the image list and
        /// listViewFiles, because the image list scales every picture to 64x64 and the draw handler
        /// needs the real aspect ratio.
        /// </summary>
        private List<Rectangle> rectList = new List<Rectangle>();

        /// <summary>
        /// Full path of each list-view item, indexed by item position.
        /// </summary>
        private List<string> listViewFiles = new List<string>();

        /// <summary>
        /// Path relative to uitex that BindChild compares against to find the node to preselect.
        /// </summary>
        private string defaultSelectPath = "";

        private System.ComponentModel.IContainer components = null;
        public FileSelector()
        {
            InitializeComponent();
        }

        public static void Open(Action<string> action, TextBox tb, string filter, string oldImgPath = "")
        {
            try
            {
                if (instance == null)
                {
                    instance = new FileSelector();
                }

                // Clear the previous selection and dispose the old preview so a reused window
                // shows no stale state.
                instance.selectFilePath = "";
                if (instance.pictureBox1.Image != null) instance.pictureBox1.Image.Dispose();
                instance.pictureBox1.Image = null;
                instance.callback = action;
                instance.tb = tb;
                instance.oldImgPath = oldImgPath;
                instance.filter = filter;
                string resPath = ConfigUtils.GetResPath();
                if (tb != null)
                {
                    instance.defaultSelectPath = tb.Text;
                    if (!string.IsNullOrEmpty(resPath))
                    {
                        instance.selectFilePath = resPath + "\\uitex\\" + tb.Text;
                    }
                }
                else if (!JsonParseUtil.IsNullOrEmpty(oldImgPath))
                {
                    instance.defaultSelectPath = oldImgPath;
                    if (!string.IsNullOrEmpty(oldImgPath))
                    {
                        instance.selectFilePath = resPath + "\\uitex\\" + oldImgPath;
                    }
                }
                // Show raises Load the first time this form is shown, and Load reads filter and
                // defaultSelectPath, so both must be assigned before this call.
                instance.Show();
                instance.listView1.Clear();
                // Owner drawing makes listView1_DrawItem paint every item, keeping each
                // thumbnail's aspect ratio.
                instance.listView1.OwnerDraw = true;
                if (!string.IsNullOrEmpty(resPath))
                {
                    instance.Text = "选择器(" + filter + ")：" + resPath;
                }
            }
            catch (Exception e)
            {
                // Failures are written to the Unity console instead of reaching the caller.
                TInspector.ShowSthInUnityConsole(e.StackTrace);
            }

        }

        private void FileSelector_Load(object sender, EventArgs e)
        {
            string resPath = ConfigUtils.GetResPath();
            if (!string.IsNullOrEmpty(resPath))
            {
                //获取输出平台
                string uiEditorPlat = ConfigUtils.Uieditorplat;
                // Platform check: with setting "2" a root whose lowercase form contains "pc" is
                // rejected, with "1" a root without "pc" is rejected; rejecting blanks resPath so
                // no tree is built, e.g. "D:/PC_res" under "2" gives an empty tree.
                if (uiEditorPlat == "2")
                {
                    if (resPath.ToLower().Contains("pc"))
                    {
                        resPath = "";
                    }
                }else if (uiEditorPlat == "1")
                {
                    if (!resPath.ToLower().Contains("pc"))
                    {
                        resPath = "";
                    }
                }
            }
            if (!string.IsNullOrEmpty(resPath))
            {
                DirectoryInfo dir = new DirectoryInfo(resPath);
                if (filter == ".json")
                {
                    // The history branch is only added when component definitions have been
                    // loaded.
                    if (ConfigUtils.compDefinesList.Count > 0)
                    {
                        //最近编辑历史
                        string[] names = UserData.GetStringArray("JsonHistory" + resPath);
                        TreeNode fNodeHistory = new TreeNode();
                        fNodeHistory.Text = "最近编辑";
                        fNodeHistory.Tag = "history";
                        treeView1.Nodes.Add(fNodeHistory);
                        // Stored names are walked from last to first because addHistoryJson
                        // appends the newest entry at the end, so the newest appears at the top.
                        for (int i = names.Length - 1; i >= 0; i--)
                        {
                            string name = names[i];
                            if (string.IsNullOrEmpty(name))
                                continue;
                            TreeNode fNode = new TreeNode();
                            // Suffixes are stripped only to look up the component definition; the
                            // node's Name keeps the raw file name that addHistoryJson later
                            // stores.
                            if (name.EndsWith("_game.json")) name = name.Replace("_game.json", "");
                            if (name.EndsWith("_logger.json")) name = name.Replace("_logger.json", "");
                            ComponentDefine define = ConfigUtils.FindcompPrefabByName(name);
                            if (define != null)
                            {
                                fNode.Name = names[i];
                                fNode.Text = define.ToString();
                            }
                            else 
                            {
                                fNode.Text = names[i];
                            }
                            // Tag holds the full file path, which selected treats as the
                            // selection.
                            fNode.Tag = dir + "\\uidata\\" + names[i];
                            fNodeHistory.Nodes.Add(fNode);
                        }
                        fNodeHistory.Expand();
                    }
                }
                DirectoryInfo[] direct = dir.GetDirectories();
                TreeNode fNodeSelect = null;
                foreach (DirectoryInfo d in direct)
                {
                    if (filter == ".json")
                    {
                        // Only one top-level folder becomes a tree root: uidata for JSON, uitex
                        // for everything else.
                        if (d.Name != "uidata")
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (d.Name != "uitex")
                        {
                            continue;
                        }
                    }
                  
                    TreeNode fNode = new TreeNode();
                    fNode.Text = d.Name;
                    fNode.Tag = d.FullName;
                    treeView1.Nodes.Add(fNode);
                    // BindChild fills the subtree and returns the node matching defaultSelectPath;
                    // a later match replaces an earlier one.
                    TreeNode selectNode = BindChild(fNode);
                    if (selectNode != null)
                    {
                        fNodeSelect = selectNode;
                    }

                    fNode.Expand();
                }
                listView1.View = View.LargeIcon;

                if (fNodeSelect != null)
                {
                    // Assigning SelectedNode raises AfterSelect, which previews the preselected
                    // image without confirming it.
                    treeView1.SelectedNode = fNodeSelect;
                }
            }
        }
        /// <summary>
        /// 从TreeView中获取指定名称的TreeNode实例
        /// </summary>
        /// <param name="currentName"></param>
        /// <returns></returns>
        private TreeNode GetTreeNode(string currentName) 
        {
            // Roots are checked in order, each followed by a depth-first search of its children;
            // returns null for an empty name or empty tree.
            TreeNode result = null;
            if (treeView1 != null && treeView1.Nodes.Count > 0)
            {
                if (!string.IsNullOrEmpty(currentName))
                {
                    for (int i = 0;i < treeView1.Nodes.Count;i++)
                    {
                        TreeNode child = treeView1.Nodes[i];
                        if (child.Text == currentName)
                            return child;
                         result = FindChildTreeNode(child, currentName);
                       if (result != null)
                            return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 从TreeNode中递归查找指定名称的子项
        /// </summary>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private TreeNode FindChildTreeNode(TreeNode node,string name)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeNode child = node.Nodes[i];
                // Matching is on the displayed Text, not on Name or Tag, so the first node in
                // pre-order with that text wins.
                if (child.Text == name)
                {
                    return child;
                }
                if (child.Nodes != null && child.Nodes.Count > 0)
                {
                    TreeNode result = FindChildTreeNode(child, name);
                    if (result != null)
                        return result;
                }
            }
            return null;
        }

        /// <summary>
        /// 绑定选中文件项
        /// </summary>
        /// <param name="fNode"></param>
        private TreeNode BindChild(TreeNode fNode)
        {
            // Tag holds this folder's full path, set by the caller before recursion.
            string path = fNode.Tag.ToString();
            DirectoryInfo dir = new DirectoryInfo(path);
            FileSystemInfo[] file = dir.GetFileSystemInfos();
            TreeNode resultNode = null;
            foreach (FileSystemInfo f in file)
            {

                // Subfolders are told apart by their runtime type name, become child nodes and are
                // filled recursively.
                string ftype = f.GetType().ToString();
                if ("System.IO.DirectoryInfo" == ftype)
                {
                    TreeNode sNode = new TreeNode();
                    sNode.Text = f.Name;
                    sNode.Tag = f.FullName;
                    fNode.Nodes.Add(sNode);
                    TreeNode resultreturn = BindChild(sNode);
                    if (resultreturn != null)
                    {
                        resultNode = resultreturn;
                    }
                }
                else
                {
                    // Only the node whose text is "uitex" skips images, so pictures lying directly
                    // in that root folder are left out while pictures in its subfolders are
                    // listed.
                    if (fNode.Text == "uitex")
                    {
                        string fname = f.FullName;
                        fname = fname.ToLower();
                        if (fname.EndsWith(".jpg") || fname.EndsWith(".png"))
                        {
                            continue;
                        }
                    }

                    if (filterOk(f.FullName))
                    {
                        try
                        {
                            TreeNode sNode = null;
                            // JSON files are shown only if a component definition exists for the
                            // name without its _game or _logger suffix; otherwise the file is
                            // skipped.
                            if (f.Name.EndsWith(".json"))
                            {
                                string nname = f.Name;
                                if (f.Name.EndsWith("_game.json")) nname = nname.Replace("_game.json", "");
                                if (f.Name.EndsWith("_logger.json")) nname = nname.Replace("_logger.json", "");
                                //获取组件定义，查找分类用的
                                ComponentDefine define = ConfigUtils.FindcompPrefabByName(nname);
                                if (define != null)
                                {
                                    //不为空就加到分类下
                                    if (!string.IsNullOrEmpty(define.Classify))
                                    {
                                        TreeNode cNode = null;
                                        TreeNode tcNode = null;
                                        //查找uidata下面
                                        TreeNode uidataTreeNode = this.GetTreeNode("uidata");
                                        if (uidataTreeNode != null)
                                        {
                                            cNode = FindChildTreeNode(uidataTreeNode, define.Classify);
                                            if (cNode == null)
                                            {
                                                cNode = new TreeNode();
                                                cNode.Text = define.Classify;
                                                cNode.Name = define.Classify;
                                                cNode.Tag = define.Classify;
                                                tcNode = new TreeNode();
                                                tcNode.Name = f.Name;
                                                tcNode.Tag = f.FullName;
                                                tcNode.Text = define.ToString();
                                                cNode.Nodes.Add(tcNode);
                                                uidataTreeNode.Nodes.Add(cNode);
                                            }
                                            else
                                            {
                                                tcNode = new TreeNode();
                                                tcNode.Name = f.Name;
                                                tcNode.Tag = f.FullName;
                                                tcNode.Text = define.ToString();
                                                cNode.Nodes.Add(tcNode);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        sNode = new TreeNode();
                                        sNode.Name = f.Name;
                                        sNode.Tag = f.FullName;
                                        sNode.Text = define.ToString();
                                        fNode.Nodes.Add(sNode);
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                sNode = new TreeNode();
                                sNode.Name = f.Name;
                                sNode.Tag = f.FullName;
                                sNode.Text = f.Name;
                                fNode.Nodes.Add(sNode);
                            }

                            // Images reach this point through the plain-file branch, so sNode is
                            // set; its tree path is compared with the default path after turning
                            // backslashes into slashes.
                            if ((f.Name.ToLower().EndsWith(".jpg") || f.Name.ToLower().EndsWith(".png"))) {

                                string path1 = sNode.FullPath.Replace("\\", "/");
                                string path2 = "uitex/"+this.defaultSelectPath.Replace("\\", "/");
                                // Example: defaultSelectPath "icons\a.png" gives
                                // "uitex/icons/a.png", matching a node "a.png" under uitex then
                                // icons whose FullPath "uitex\icons\a.png" normalises the same;
                                // its folder is expanded and the node returned.
                                if (path1 == path2) {
                                    fNode.Expand();
                                    resultNode = sNode;
                                }

                            }
                        }
                        catch(Exception e) {
                            // A failure on one file is logged and the loop continues with the next
                            // entry.
                            TInspector.ShowSthInUnityConsole(e.ToString());
                        }
                    }
                }
            }
            return resultNode;
        }

        /// <summary>
        /// 判断是否能选中
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool filterOk(string fileName)
        {
            // Accepts the name if it ends with any '|'-separated piece, compared case-sensitively,
            // e.g. ".png|.jpg" accepts "a.png" but not "a.PNG"; an empty filter yields one empty
            // piece, which every name ends with.
            string[] f = filter.Split('|');
            foreach (string ff in f)
            {
                if (fileName.EndsWith(ff))
                {
                    return true;
                }
            }
            return false;
        }

        private void SelectFileAfterSelect(object sender, TreeViewEventArgs e)
        {
            // A single click only previews; confirmation needs a double-click or the button.
            selected(false);
        }


        private void selected(bool confirm)
        {
            if (treeView1.SelectedNode != null)
            {
                // Tags are file paths, folder paths, category names or the history root's marker;
                // anything not passing the filter is tried as a folder below.
                string tsp = treeView1.SelectedNode.Tag as string;
                selectFilePath = tsp;
                string fLower = tsp.ToLower();
                // The lowercased path is tested, so filter pieces containing capitals never match
                // here.
                if (filterOk(fLower))
                {
                    if (fLower.EndsWith(".jpg") || fLower.EndsWith(".png"))
                    {
                        // Image.FromFile keeps the file open until the image is disposed, so the
                        // previous preview is disposed when replaced.
                        Image oimg = Image.FromFile(tsp);
                        if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
                        pictureBox1.Image = oimg;
                    }

                   
                    // Only a double-click passes true and confirms immediately.
                    if (confirm)
                    {
                        selectedOk();
                    }

                }
                else
                {
                    // A non-matching tag that names an existing folder refreshes the list view
                    // with that folder's own jpg and png files, without subfolders.
                    DirectoryInfo dir = new DirectoryInfo(selectFilePath);
                    if (dir.Exists)
                    {
                        listView1.Clear();
                        rectList.Clear();
                        listViewFiles.Clear();
                        ImageList imageList = new ImageList();
                        imageList.ImageSize = new Size(64, 64);
                        listView1.LargeImageList = imageList;
                        imageList.ColorDepth = ColorDepth.Depth32Bit;
                        FileInfo[] files = dir.GetFiles();
                        // j counts only pictures, so item index, image-list index, rectList index
                        // and listViewFiles index stay equal.
                        int j = 0;
                        foreach (FileInfo file in files)
                        {
                            if (file.Name.ToLower().EndsWith(".jpg") || file.Name.ToLower().EndsWith(".png"))
                            {
                                Image img = Image.FromFile(file.FullName);
                                rectList.Add(new Rectangle(0, 0, img.Width, img.Height));
                                this.listViewFiles.Add(file.FullName);
                                imageList.Images.Add(img);
                                listView1.Items.Add(Path.GetFileName(file.Name));
                                listView1.Items[j].ImageIndex = j;
                                j++;
                            }
                        }

                    }
                }
            }
        }

        private void selectedOk()
        {
            try
            {
                // Without a callback nothing is returned, but the window still closes below.
                if (this.callback != null)
                {
                    if (this.tb != null)
                    {
                        // With a text box only images are returned, as paths relative to the uitex
                        // root, and only when that differs from the box's text; any other
                        // selection just closes the window.
                        if (selectFilePath.ToLower().EndsWith(".jpg") || selectFilePath.ToLower().EndsWith(".png"))
                        {
                            //获取相对的路径
                            string dstPath = ConfigUtils.GetImageRelativePath(ConfigUtils.GetDorriToUitexPath(), selectFilePath);
                            if (dstPath != tb.Text)
                            {
                                selectFilePath = Path.GetFullPath(selectFilePath);
                                this.callback.Invoke(dstPath);
                            }
                        }
                    }
                    else if (!JsonParseUtil.IsNullOrEmpty(this.oldImgPath))
                    {
                        // Same rule as the text-box case, compared against the old image path.
                        if (selectFilePath.ToLower().EndsWith(".jpg") || selectFilePath.ToLower().EndsWith(".png"))
                        {
                            //获取相对的路径
                            string dstPath = ConfigUtils.GetImageRelativePath(ConfigUtils.GetDorriToUitexPath(), selectFilePath);
                            if (dstPath != this.oldImgPath)
                            {
                                selectFilePath = Path.GetFullPath(selectFilePath);
                                this.callback.Invoke(dstPath);
                            }
                        }
                    }
                    else
                    {
                        // With neither a text box nor an old path, the absolute full path is
                        // returned.
                        selectFilePath = Path.GetFullPath(selectFilePath);
                        this.callback.Invoke(selectFilePath);
                    }

                    if (selectFilePath.EndsWith(".json"))
                    {
                        // The tree node's Name holds the raw JSON file name used as the history
                        // key.
                        addHistoryJson(treeView1.SelectedNode.Name.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                TInspector.ShowSthInUnityConsole(e.StackTrace);
            }
            // Close runs even after an exception, and closing clears the shared instance.
            Close();
        }

        private void addHistoryJson(string jsonFile)
        {
            // Removes a history-node path prefix if present, so entries are stored as plain file
            // names.
            jsonFile = jsonFile.Replace("最近编辑\\", "");
            String resPath = ConfigUtils.GetResPath();
            if (!string.IsNullOrEmpty(resPath))
            {
                string[] names = UserData.GetStringArray("JsonHistory" + resPath);
                List<string> gs = new List<string>();
                gs.AddRange(names);
                // An existing entry is moved to the end and the list capped at five by dropping
                // the oldest, e.g. [a,b,c,d,e] picking b gives [a,c,d,e,b], then picking f gives
                // [c,d,e,b,f].
                if (gs.Contains(jsonFile))
                {
                    gs.Remove(jsonFile);
                }
                gs.Add(jsonFile);
                if (gs.Count > 5)
                {
                    gs.RemoveAt(0);
                }
                UserData.SetStringArray("JsonHistory" + resPath, gs.ToArray());
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
           selectedOk();
        }

        private void FileSelector_Closed(object sender, FormClosedEventArgs e)
        {
            // Clearing the instance makes the next Open create a new window, whose Load rebuilds
            // the tree for the new filter.
            instance = null;
        }

        private void SelectFileDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                // Double-click selects the node, previewing it through AfterSelect, then confirms
                // it.
                treeView1.SelectedNode = e.Node;
                selected(true);
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Items without an image index are left for default drawing.
            if (e.Item.ImageIndex < 0)
            {
                return;
            }
            try
            {
                Image projImage = e.Item.ImageList.Images[e.Item.ImageIndex];
                Rectangle rect = rectList[e.Item.ImageIndex];
                float fac = 1;
                float w = e.Bounds.Width;
                float h = e.Bounds.Height;
                if (rect.Width > rect.Height)
                {
                    // Scale factor as a percentage from integer arithmetic, so it truncates; e.g.
                    // a 200x100 image in 80-wide bounds gives 20000/80 = 250 and height 10000/250
                    // = 40, so the width fills the bounds.
                    fac = (rect.Width * 100) / (e.Bounds.Width);
                    h = rect.Height * 100 / fac;
                }
                else
                {

                    // Portrait or square images scale by height instead, e.g. 100x200 in 80-high
                    // bounds gives factor 250 and width 40.
                    fac = (rect.Height * 100) / (e.Bounds.Height);
                    w = rect.Width * 100 / fac;
                }
                // Drawn 2 pixels inside the bounds, width reduced by 5 with a floor of 5, height
                // reduced by 5 only when above 5.
                RectangleF rectf = new RectangleF(e.Bounds.X + 2, e.Bounds.Y + 2, w > 5 ? w - 5 : 5, h > 5 ? h - 5 : h);

                // The highlight appears only while the list has focus and the item is selected.
                if (this.listView1.Focused && e.Item.Selected)
                {
                    e.Graphics.FillRectangle(Brushes.LightBlue, e.Bounds);
                }
                e.Graphics.DrawImage(projImage, rectf);
                e.DrawText(TextFormatFlags.Bottom);
            }
            catch (Exception a) { 
                TInspector.ShowSthInUnityConsole(a.Message);
            }
        }

        private void listView1_Selected(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.ItemIndex < 0)
            {
                return;
            }
            // Maps the item position to its full path through listViewFiles and previews it if it
            // is an image.
            selectFilePath = listViewFiles[e.ItemIndex];
            if (selectFilePath.ToLower().EndsWith(".jpg") || selectFilePath.ToLower().EndsWith(".png"))
            {
                Image oimg = Image.FromFile(selectFilePath);
                if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
                pictureBox1.Image = oimg;
            }
        }

        private void listView1_DoubleClick(object sender, MouseEventArgs e)
        {
            // Confirms whatever the last list selection stored in selectFilePath.
            selectedOk();
        }

        private void btnOpenDir_Click(object sender, EventArgs e)
        {
            if (File.Exists(selectFilePath))
            {
                // Explorer's "/select," switch opens the containing folder with this file
                // highlighted; nothing happens unless the selection is an existing file.
                System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + selectFilePath + "\"");
            }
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
        /// Tree selection previews, tree double-click confirms, list selection previews, list
        /// double-click and the select button confirm, and Load builds the tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.pictureBox1 = new PictureBox();
            this.button1 = new Button();
            this.listView1 = new ListView();
            this.btnOpenDir = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Location = new Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(277, 620);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.SelectFileAfterSelect);
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.SelectFileDoubleClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(311, 513);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(120, 120);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new Point(599, 548);
            this.button1.Name = "button1";
            this.button1.Size = new Size(119, 51);
            this.button1.TabIndex = 3;
            this.button1.Text = "选择";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // listView1
            // 
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(295, 12);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(442, 495);
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DrawItem += new DrawListViewItemEventHandler(this.listView1_DrawItem);
            this.listView1.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listView1_Selected);
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseDoubleClick += new MouseEventHandler(this.listView1_DoubleClick);
            // 
            // btnOpenDir
            // 
            this.btnOpenDir.Location = new Point(456, 548);
            this.btnOpenDir.Name = "btnOpenDir";
            this.btnOpenDir.Size = new Size(108, 51);
            this.btnOpenDir.TabIndex = 5;
            this.btnOpenDir.Text = "打开所在文件夹";
            this.btnOpenDir.UseVisualStyleBackColor = true;
            this.btnOpenDir.Click += new EventHandler(this.btnOpenDir_Click);
            // 
            // FileSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(742, 640);
            this.Controls.Add(this.btnOpenDir);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FileSelector";
            this.Text = "文件选择器";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.FileSelector_Closed);
            this.Load += new EventHandler(this.FileSelector_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
