using System;
using System.Drawing;
using System.Windows.Forms;
using UTILITY;

namespace Appointment
{
    /// <summary>
    /// Edits cust in place: the fields are filled from it on load, and OK writes them back and
    /// returns DialogResult.OK. The caller saves it (UpdateCust_dapper).
    /// </summary>
    public class frm_modicust : Form
    {
        public CustInfo cust;
        string e1 = "", e2 = "", e3 = "", e4 = "";
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox txt_first;
        private TextBox txt_last;
        private TextBox txt_company;
        private TextBox txt_address;
        private TextBox txt_phone;
        private TextBox txt_email;
        private Button button1;
        private Button button2;

        public frm_modicust()
        {
            InitializeComponent();
        }

        private void frm_modicust_Load(object sender, EventArgs e)
        {
            txt_first.Text = cust.first_name;
            txt_last.Text = cust.last_name;
            txt_company.Text = cust.company;
            txt_address.Text = cust.address;
            txt_phone.Text = cust.phone_cell;
            txt_email.Text = cust.email;
            if (GlobalVar.lanGuage == 1)
            {
                label1.Text = "姓氏";
                label2.Text = "名字";
                label3.Text = "公司";
                label4.Text = "地址";
                label5.Text = "电话";
                label6.Text = "邮箱";
                button1.Text = "确定";
                button2.Text = "取消";
                this.Text = "修改联系人";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            switch (GlobalVar.lanGuage)
            {
                case 0:
                    e1 = "Please enter the first name.";
                    e2 = "Please enter the company.";
                    e3 = "The email is not valid.";
                    e4 = "This contact already exists.";
                    break;
                case 1:
                    e1 = "请输入姓氏。";
                    e2 = "请输入公司名。";
                    e3 = "邮箱格式不对。";
                    e4 = "此联系人已存在。";
                    break;
            }
            string first = txt_first.Text.Trim(), last = txt_last.Text.Trim(), company = txt_company.Text.Trim();
            string email = txt_email.Text.Trim();
            if (first == "")
            {
                MessageBox.Show(e1);
                return;
            }
            if (company == "")
            {
                MessageBox.Show(e2);
                return;
            }
            if (email != "" && !GlobalVar.utility.IsValidEmail(email))
            {
                MessageBox.Show(e3);
                return;
            }
            // The contact itself (cust.cust_id) is left out, so keeping its own name is no clash.
            if (sqlite_utility.existCompany(first, last, company, cust.isvender, cust.cust_id) == 0)
            {
                MessageBox.Show(e4);
                return;
            }
            cust.first_name = first;
            cust.last_name = last;
            cust.company = company;
            cust.address = txt_address.Text.Trim();
            cust.phone_cell = txt_phone.Text.Trim();
            cust.email = email;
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
            this.label5 = new Label();
            this.label6 = new Label();
            this.txt_first = new TextBox();
            this.txt_last = new TextBox();
            this.txt_company = new TextBox();
            this.txt_address = new TextBox();
            this.txt_phone = new TextBox();
            this.txt_email = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 20);
            this.label1.Text = "First Name";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_first
            // 
            this.txt_first.Location = new Point(116, 24);
            this.txt_first.Name = "txt_first";
            this.txt_first.Size = new Size(260, 22);
            this.txt_first.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 20);
            this.label2.Text = "Last Name";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_last
            // 
            this.txt_last.Location = new Point(116, 58);
            this.txt_last.Name = "txt_last";
            this.txt_last.Size = new Size(260, 22);
            this.txt_last.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new Point(20, 92);
            this.label3.Name = "label3";
            this.label3.Size = new Size(90, 20);
            this.label3.Text = "Company";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_company
            // 
            this.txt_company.Location = new Point(116, 92);
            this.txt_company.Name = "txt_company";
            this.txt_company.Size = new Size(260, 22);
            this.txt_company.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new Point(20, 126);
            this.label4.Name = "label4";
            this.label4.Size = new Size(90, 20);
            this.label4.Text = "Address";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_address
            // 
            this.txt_address.Location = new Point(116, 126);
            this.txt_address.Name = "txt_address";
            this.txt_address.Size = new Size(260, 22);
            this.txt_address.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new Point(20, 160);
            this.label5.Name = "label5";
            this.label5.Size = new Size(90, 20);
            this.label5.Text = "Phone";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_phone
            // 
            this.txt_phone.Location = new Point(116, 160);
            this.txt_phone.Name = "txt_phone";
            this.txt_phone.Size = new Size(260, 22);
            this.txt_phone.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new Point(20, 194);
            this.label6.Name = "label6";
            this.label6.Size = new Size(90, 20);
            this.label6.Text = "Email";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_email
            // 
            this.txt_email.Location = new Point(116, 194);
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new Size(260, 22);
            this.txt_email.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.Location = new Point(116, 234);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.TabIndex = 6;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(276, 234);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 30);
            this.button2.TabIndex = 7;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // frm_modicust
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(410, 285);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_first);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_last);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_company);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_address);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_phone);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_email);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_modicust";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Contact";
            this.Load += new EventHandler(this.frm_modicust_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
