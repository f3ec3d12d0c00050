using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UTILITY;

namespace Appointment
{
    /// <summary>
    /// Adds new contacts, one per "Add", of the kind isVender names (1 vendor, 0 customer). Each
    /// contact added is also kept in LstNewCust for the caller to show. frm_modicust edits a
    /// contact on the same fields with the same checks.
    /// </summary>
    public class frm_newcust : Form
    {
        /// <summary>
        /// Set before showing. Load reads it for the title, and every Add stores it as the kind;
        /// any value but 1 gets the customer title.
        /// </summary>
        public int isVender;
        /// <summary>
        /// Grows by one per successful Add. The dialog ends through Close, which gives
        /// DialogResult.Cancel, so the caller reads this list and not the result.
        /// </summary>
        public List<CustInfo> LstNewCust = new List<CustInfo>();
        string e1 = "", e2 = "", e3 = "", e4 = "", e5 = "";
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        protected TextBox txt_first;
        protected TextBox txt_last;
        protected TextBox txt_company;
        protected TextBox txt_address;
        protected TextBox txt_phone;
        protected TextBox txt_email;
        protected Button button1;
        protected Button button2;

        public frm_newcust()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hooked to Load in InitializeComponent. Because it is virtual, a derived form's override
        /// is what runs.
        /// </summary>
        protected virtual void frm_newcust_Load(object sender, EventArgs e)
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

        /// <summary>
        /// The fields as a contact of kind isvender with id cust_id, or null after a message when
        /// the first name or company is empty, a given email is malformed, or another contact
        /// (cust_id left out; -1 leaves none out) has the same names, company and kind.
        /// </summary>
        protected CustInfo CheckedFields(long cust_id, int isvender)
        {
            // Values other than 0 and 1 leave the messages as they were, which is empty on first
            // use.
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
            // Every field is trimmed, so a field of only spaces counts as empty.
            CustInfo c = new CustInfo(cust_id, txt_first.Text.Trim(), txt_last.Text.Trim(), txt_company.Text.Trim(),
                txt_address.Text.Trim(), txt_phone.Text.Trim(), 0, isvender, txt_email.Text.Trim());
            // Checks run in order, and only the first failure is shown. The database is queried
            // only after the field checks pass.
            if (c.first_name == "")
            {
                MessageBox.Show(e1);
                return null;
            }
            if (c.company == "")
            {
                MessageBox.Show(e2);
                return null;
            }
            // An empty email is allowed; only a given one must be well formed.
            if (c.email != "" && !GlobalVar.utility.IsValidEmail(c.email))
            {
                MessageBox.Show(e3);
                return null;
            }
            // existCompany returns 0 when such a contact exists.
            if (sqlite_utility.existCompany(c.first_name, c.last_name, c.company, isvender, cust_id) == 0)
            {
                MessageBox.Show(e4);
                return null;
            }
            return c;
        }

        protected virtual void button1_Click(object sender, EventArgs e)
        {
            e5 = GlobalVar.lanGuage == 1 ? "增加失败。" : "Add failed.";
            CustInfo c = CheckedFields(-1, isVender);
            if (c == null) return;
            // A negative id means the insert failed. The fields stay filled so the user can retry.
            long cust_id = sqlite_utility.insertCustInfo_dapper(c);
            if (cust_id < 0)
            {
                MessageBox.Show(e5);
                return;
            }
            // The stored id is set before the contact goes into LstNewCust.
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

        protected virtual void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            txt_first = new TextBox();
            txt_last = new TextBox();
            txt_company = new TextBox();
            txt_address = new TextBox();
            txt_phone = new TextBox();
            txt_email = new TextBox();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 27);
            label1.Name = "label1";
            label1.Text = "First Name";
            // 
            // txt_first
            // 
            txt_first.Location = new Point(100, 24);
            txt_first.Name = "txt_first";
            txt_first.Size = new Size(260, 22);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(20, 61);
            label2.Name = "label2";
            label2.Text = "Last Name";
            // 
            // txt_last
            // 
            txt_last.Location = new Point(100, 58);
            txt_last.Name = "txt_last";
            txt_last.Size = new Size(260, 22);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(20, 95);
            label3.Name = "label3";
            label3.Text = "Company";
            // 
            // txt_company
            // 
            txt_company.Location = new Point(100, 92);
            txt_company.Name = "txt_company";
            txt_company.Size = new Size(260, 22);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(20, 129);
            label4.Name = "label4";
            label4.Text = "Address";
            // 
            // txt_address
            // 
            txt_address.Location = new Point(100, 126);
            txt_address.Name = "txt_address";
            txt_address.Size = new Size(260, 22);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(20, 163);
            label5.Name = "label5";
            label5.Text = "Phone";
            // 
            // txt_phone
            // 
            txt_phone.Location = new Point(100, 160);
            txt_phone.Name = "txt_phone";
            txt_phone.Size = new Size(260, 22);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(20, 197);
            label6.Name = "label6";
            label6.Text = "Email";
            // 
            // txt_email
            // 
            txt_email.Location = new Point(100, 194);
            txt_email.Name = "txt_email";
            txt_email.Size = new Size(260, 22);
            // 
            // button1
            // 
            button1.Location = new Point(100, 234);
            button1.Name = "button1";
            button1.Size = new Size(100, 30);
            button1.Text = "Add";
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Location = new Point(260, 234);
            button2.Name = "button2";
            button2.Size = new Size(100, 30);
            button2.Text = "Close";
            button2.Click += button2_Click;
            // 
            // frm_newcust
            // 
            AcceptButton = button1;
            CancelButton = button2;
            ClientSize = new Size(385, 285);
            Controls.Add(label1);
            Controls.Add(txt_first);
            Controls.Add(label2);
            Controls.Add(txt_last);
            Controls.Add(label3);
            Controls.Add(txt_company);
            Controls.Add(label4);
            Controls.Add(txt_address);
            Controls.Add(label5);
            Controls.Add(txt_phone);
            Controls.Add(label6);
            Controls.Add(txt_email);
            Controls.Add(button1);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_newcust";
            StartPosition = FormStartPosition.CenterParent;
            Text = "New Contact";
            Load += frm_newcust_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
