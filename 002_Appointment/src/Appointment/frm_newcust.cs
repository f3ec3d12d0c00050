using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UTILITY;

namespace Appointment
{
    /// <summary>
    /// Adds new contacts, one per "Add", of the kind isVender names (1 vendor, 0 customer). Each
    /// contact added is also kept in LstNewCust for the caller to show.
    /// </summary>
    public class frm_newcust : Form
    {
        public int isVender;
        public List<CustInfo> LstNewCust = new List<CustInfo>();
        string e1 = "", e2 = "", e3 = "", e4 = "", e5 = "";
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

        public frm_newcust()
        {
            InitializeComponent();
        }

        private void frm_newcust_Load(object sender, EventArgs e)
        {
            if (GlobalVar.lanGuage == 1)
            {
                label1.Text = "姓氏";
                label2.Text = "名字";
                label3.Text = "公司";
                label4.Text = "地址";
                label5.Text = "电话";
                label6.Text = "邮箱";
                button1.Text = "增加";
                button2.Text = "关闭";
                this.Text = isVender == 1 ? "新供应商" : "新客户";
            }
            else
                this.Text = isVender == 1 ? "New Vendor" : "New Customer";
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
                    e5 = "Add failed.";
                    break;
                case 1:
                    e1 = "请输入姓氏。";
                    e2 = "请输入公司名。";
                    e3 = "邮箱格式不对。";
                    e4 = "此联系人已存在。";
                    e5 = "增加失败。";
                    break;
            }
            CustInfo c = new CustInfo(0, txt_first.Text.Trim(), txt_last.Text.Trim(), txt_company.Text.Trim(),
                txt_address.Text.Trim(), txt_phone.Text.Trim(), 0, isVender, txt_email.Text.Trim());
            if (c.first_name == "")
            {
                MessageBox.Show(e1);
                return;
            }
            if (c.company == "")
            {
                MessageBox.Show(e2);
                return;
            }
            // An empty email is allowed; only a given one must be well formed.
            if (c.email != "" && !GlobalVar.utility.IsValidEmail(c.email))
            {
                MessageBox.Show(e3);
                return;
            }
            // existCompany returns 0 when a contact with these four values exists; -1 excludes
            // no contact from the comparison.
            if (sqlite_utility.existCompany(c.first_name, c.last_name, c.company, isVender, -1) == 0)
            {
                MessageBox.Show(e4);
                return;
            }
            long cust_id = sqlite_utility.insertCustInfo_dapper(c);
            if (cust_id < 0)
            {
                MessageBox.Show(e5);
                return;
            }
            c.cust_id = cust_id;
            LstNewCust.Add(c);
            // Cleared for the next contact; the form stays open until Close.
            txt_first.Text = "";
            txt_last.Text = "";
            txt_company.Text = "";
            txt_address.Text = "";
            txt_phone.Text = "";
            txt_email.Text = "";
            txt_first.Focus();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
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
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(276, 234);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 30);
            this.button2.TabIndex = 7;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // frm_newcust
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
            this.Name = "frm_newcust";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Contact";
            this.Load += new EventHandler(this.frm_newcust_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
