/*
 * Shows a reusable multi-line text window and passes its text to a callback when confirmed. Open
 * reuses one static instance, fills the box and shows it; TextChanged keeps inputText in sync, the
 * button hands inputText to the callback and closes, and closing clears the instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorriTo
{
    public class TextInput : Form
    {
        private Action<string> callback;

        public static TextInput instance = null;
        private TextBox textBox1;
        private Button button2;

        public string inputText = "";
        private System.ComponentModel.IContainer components = null;
        public TextInput()
        {
            InitializeComponent();
        }

        public static void Open(Action<string> action,string inputText= "")
        {
            try
            {
                if (instance == null)
                {
                    instance = new TextInput();
                }
                // Setting the text raises TextChanged when the value changes, which copies it into
                // inputText, so confirming without typing returns the initial text.
                instance.textBox1.Text = inputText;
                instance.callback = action;
                instance.Show();
                instance.Text = "文本输入框" ;
            }
            catch (Exception e)
            {
                TInspector.ShowSthInUnityConsole(e.StackTrace);
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (this.callback != null)
            {
                // The callback gets inputText, kept current by the TextChanged handler, and the
                // window closes either way.
                this.callback.Invoke(this.inputText);
            }
            Close();
        }

        private void TextInput_Closed(object sender, FormClosedEventArgs e)
        {
            // Clearing the instance makes the next Open create a new window.
            instance = null;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            this.inputText = ((TextBox)sender).Text;
        }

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
            this.textBox1 = new TextBox();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(528, 229);
            this.textBox1.TabIndex = 3;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // button2
            // 
            this.button2.Location = new Point(12, 247);
            this.button2.Name = "button2";
            this.button2.Size = new Size(528, 50);
            this.button2.TabIndex = 5;
            this.button2.Text = "确定";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // TextInput
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(556, 300);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextInput";
            this.Text = "文本输入框";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.TextInput_Closed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
