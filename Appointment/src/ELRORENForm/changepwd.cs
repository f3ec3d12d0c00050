using System;
using System.Drawing;
using System.Windows.Forms;
using Appointment;

namespace ELRORENForm
{
    /// <summary>
    /// Changes a user's password: user name, old password, and the new one typed twice.
    /// </summary>
    public class changepwd : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txt_user;
        private TextBox txt_old;
        private TextBox txt_new;
        private TextBox txt_new2;
        private Button button1;
        private Button button2;
        string e1 = "";
        string e2 = "";
        string e3 = "";
        string e4 = "";
        string e5 = "";

        public changepwd()
        {
            InitializeComponent();
        }

        private void changepwd_Load(object sender, EventArgs e)
        {
            if (UTILITY.GlobalVar.lanGuage == 1)
            {
                this.Text = "修改密码";
                label1.Text = "用户名";
                label2.Text = "旧密码";
                label3.Text = "新密码";
                label4.Text = "确认新密码";
                button1.Text = "确定";
                button2.Text = "取消";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The messages are rebuilt on every click, and any language value other than 0 gets
            // the Chinese texts.
            if (UTILITY.GlobalVar.lanGuage == 0)
            {
                e1 = "Please enter the user name.";
                e2 = "Wrong user name or old password.";
                e3 = "The new passwords are not the same.";
                e4 = "Change password failed.";
                e5 = "Password changed.";
            }
            else
            {
                e1 = "请输入用户名。";
                e2 = "用户名或旧密码错误。";
                e3 = "两次输入的新密码不一致。";
                e4 = "修改密码失败。";
                e5 = "密码已修改。";
            }

            string name = txt_user.Text.Trim();
            if (name == "")
            {
                MessageBox.Show(e1);
                return;
            }

            // The old password is trimmed before checking, so surrounding spaces are ignored; null
            // means the name and password did not match.
            users u = sqlite_utility.ValidUserPass(name, txt_old.Text.Trim());
            if (u == null)
            {
                MessageBox.Show(e2);
                return;
            }

            // The two new entries are compared untrimmed, so entries that differ only in
            // surrounding spaces are rejected.
            if (txt_new.Text != txt_new2.Text)
            {
                MessageBox.Show(e3);
                return;
            }

            // Only a negative return counts as failure; zero or more is success.
            if (sqlite_utility.UpdataUserPasswd(u.user_id, txt_new.Text.Trim()) < 0)
            {
                MessageBox.Show(e4);
                return;
            }

            MessageBox.Show(e5);
            // DialogResult closes the dialog only here; every error path keeps it open for another
            // try.
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txt_user = new TextBox();
            this.txt_old = new TextBox();
            this.txt_new = new TextBox();
            this.txt_new2 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "User name";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(120, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Old password";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new Size(120, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "New password";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Size = new Size(120, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Confirm password";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_user
            // 
            this.txt_user.Location = new Point(138, 15);
            this.txt_user.Name = "txt_user";
            this.txt_user.Size = new Size(160, 20);
            this.txt_user.TabIndex = 1;
            // 
            // txt_old
            // 
            this.txt_old.Location = new Point(138, 45);
            this.txt_old.Name = "txt_old";
            this.txt_old.PasswordChar = '*';
            this.txt_old.Size = new Size(160, 20);
            this.txt_old.TabIndex = 3;
            // 
            // txt_new
            // 
            this.txt_new.Location = new Point(138, 75);
            this.txt_new.Name = "txt_new";
            this.txt_new.PasswordChar = '*';
            this.txt_new.Size = new Size(160, 20);
            this.txt_new.TabIndex = 5;
            // 
            // txt_new2
            // 
            this.txt_new2.Location = new Point(138, 105);
            this.txt_new2.Name = "txt_new2";
            this.txt_new2.PasswordChar = '*';
            this.txt_new2.Size = new Size(160, 20);
            this.txt_new2.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.Location = new Point(138, 142);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(223, 142);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // changepwd
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(320, 180);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_user);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_old);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_new);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_new2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "changepwd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.Load += new EventHandler(this.changepwd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
