using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ELRORENForm
{
    /// <summary>
    /// Note editor. The caller sets X_original (UTF-8 text or null) and the title; after OK,
    /// X_original holds the edited text as UTF-8, or null when the text was emptied.
    /// </summary>
    public class frmText : Form
    {
        public byte[] X_original;
        private TextBox textBox1;
        private Button button1;
        private Button button2;

        public frmText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// X_original must be set before the form is shown, because it is read only here.
        /// </summary>
        private void frmText_Load(object sender, EventArgs e)
        {
            if (X_original != null)
                textBox1.Text = Encoding.UTF8.GetString(X_original);
            textBox1.SelectionStart = textBox1.Text.Length;
            if (UTILITY.GlobalVar.lanGuage == 1)
            {
                button1.Text = "确定";
                button2.Text = "取消";
            }
        }

        /// <summary>
        /// No AcceptButton is set because the box accepts Return, so Enter adds a line break and
        /// only this button confirms.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Empty text gives null, which the caller reads as "delete the note".
            X_original = textBox1.Text == "" ? null : Encoding.UTF8.GetBytes(textBox1.Text);
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Cancel leaves X_original exactly as the caller set it.
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.AcceptsTab = true;
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Location = new Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(560, 380);
            this.textBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.Location = new Point(416, 404);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.Location = new Point(497, 404);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // frmText
            // 
            this.CancelButton = this.button2;
            this.ClientSize = new Size(584, 439);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "frmText";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmText_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
