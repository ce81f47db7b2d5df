using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorriTo
{
   public partial class SelectTansformList : Form
    {
        public static SelectTansformList instance = null;
        private Action<NorroTec.UIEditorTGameObjectNode> callBack;
        private System.ComponentModel.IContainer components = null;
        public SelectTansformList()
        {
            InitializeComponent();
        }

        public static void Open(Action<NorroTec.UIEditorTGameObjectNode> action, List<NorroTec.UIEditorTGameObjectNode> list)
        {
            try
            {
                if (instance == null)
                {
                    instance = new SelectTansformList();
                }
                instance.callBack = action;
                instance.选中列表.Items.Clear();
                if (list != null)
                {
                    if (list.Count > 0)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            ItemData itemData = new ItemData(list[i].name, list[i]);
                            instance.选中列表.Items.Add(itemData);
                        }
                    }
                }
                instance.Show();
            }
            catch (Exception e)
            {
                TInspector.ShowSthInUnityConsole(e.ToString());
            }

        }
        /// <summary>
        /// 选中目标节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 选中列表_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox listBox = (ListBox)sender;
            if (this.callBack != null && listBox.SelectedItem != null) {
                this.callBack.Invoke(((ItemData)listBox.SelectedItem).Transform);
            }
        }

        private void SelectTansformList_FormClosed(object sender, EventArgs e)
        {
            instance = null;
        }
    }
}
