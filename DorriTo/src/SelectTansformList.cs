/*
 * Builds the list window's single list box, whose selection changes report the chosen node to the
 * callback, and defines ItemData, which pairs a display name with a node so the list shows the
 * name while the handler gets the node back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorriTo
{
    partial class SelectTansformList
    {
        private ListBox 选中列表;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.选中列表 = new ListBox();
            this.SuspendLayout();
            // 
            // 选中列表
            // 
            this.选中列表.FormattingEnabled = true;
            this.选中列表.ItemHeight = 12;
            this.选中列表.Location = new Point(27, 13);
            this.选中列表.Name = "选中列表";
            this.选中列表.Size = new Size(272, 436);
            this.选中列表.TabIndex = 0;
            this.选中列表.SelectedIndexChanged += new EventHandler(this.选中列表_SelectedIndexChanged);
            // 
            // SelectTansformList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(329, 450);
            this.Controls.Add(this.选中列表);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectTansformList";
            this.Text = "SelectTansformList";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.SelectTansformList_FormClosed);
            this.ResumeLayout(false);
        }

        public class ItemData {

            string name;
            NorroTec.UIEditorTGameObjectNode transform;

            public string Name {
                get { return this.name; }
            }



            public NorroTec.UIEditorTGameObjectNode Transform
            {
                get { return this.transform; }
            }
            public ItemData(string name, NorroTec.UIEditorTGameObjectNode trans) { 
                this.name = name;
                this.transform = trans;
            }

            /// <summary>
            /// ListBox shows each item through ToString, so the item's name is displayed.
            /// </summary>
            public override string ToString()
            {
                return name;
            }

        }

    }

   
}
