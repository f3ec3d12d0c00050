using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELRORENInput
{
    /// <summary>
    /// A one-line input dialog: the prompt above a text box, OK and Cancel.
    /// </summary>
    public class inputbox : Form
    {
        private Label label1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;

        public inputbox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows prompt and the text box holding value; width is the text box's width in pixels,
        /// 0 gives the default 300. OK writes the text back into value; Cancel leaves it.
        /// </summary>
        public static DialogResult InputBox(string prompt, string title, ref string value, int width)
        {
            using (inputbox f = new inputbox())
            {
                f.Text = title;
                f.label1.Text = prompt;
                f.textBox1.Text = value;
                // Zero or a negative width keeps the designer width of 300 for both the label and
                // the text box.
                if (width > 0)
                {
                    f.textBox1.Width = width;
                    f.label1.Width = width;
                }
                // The form grows with the text box; the buttons stay at its right edge.
                f.ClientSize = new Size(f.textBox1.Right + 12, f.ClientSize.Height);
                // With width 400 the text box ends at 412, Cancel starts at 337, OK at 256, and
                // the client area is 424 wide.
                f.button2.Left = f.textBox1.Right - f.button2.Width;
                f.button1.Left = f.button2.Left - f.button1.Width - 6;

                // The buttons carry their own DialogResult values, so they close the dialog
                // without click handlers.
                DialogResult result = f.ShowDialog();
                // The text is read here before the using block disposes the form.
                if (result == DialogResult.OK)
                    value = f.textBox1.Text;
                return result;
            }
        }

        private void inputbox_Load(object sender, EventArgs e)
        {
            if (UTILITY.GlobalVar.lanGuage == 1)
            {
                button1.Text = "确定";
                button2.Text = "取消";
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(300, 32);
            this.label1.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(12, 44);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(300, 20);
            this.textBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(156, 76);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(237, 76);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // inputbox
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(324, 111);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "inputbox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.inputbox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
