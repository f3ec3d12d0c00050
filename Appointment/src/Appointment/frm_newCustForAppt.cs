using System;
using System.Drawing;
using System.Windows.Forms;
using UTILITY;

namespace Appointment
{
    /// <summary>
    /// Names the customer of a new booking. The caller may preset cust; otherwise "Return
    /// Customer" picks one, or the typed name and phone become a new customer. After OK,
    /// custAppt holds Cust_id, Cust_name and Phone_cell; the caller sets Appt_date.
    /// </summary>
    public class frm_newCustForAppt : Form
    {
        public CustInfo cust;
        public Appt custAppt;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txt_first;
        private TextBox txt_last;
        private TextBox txt_phone;
        private Button button3;
        private Button button1;
        private Button button2;
        string e1 = "";
        string e2 = "";

        public frm_newCustForAppt()
        {
            InitializeComponent();
        }

        private void frm_newCustForAppt_Load(object sender, EventArgs e)
        {
            if (GlobalVar.lanGuage == 1)
            {
                this.Text = "预约客户";
                label1.Text = "姓氏";
                label2.Text = "名字";
                label3.Text = "电话";
                button3.Text = "老顾客";
                button1.Text = "确定";
                button2.Text = "取消";
            }
            // A preset customer is booked as it is and cannot be edited here.
            if (cust != null)
                showCust();
        }

        /// <summary>
        /// Shows cust; its fields are then read-only, because OK books cust as it is stored.
        /// </summary>
        private void showCust()
        {
            txt_first.Text = cust.first_name;
            txt_last.Text = cust.last_name;
            txt_phone.Text = cust.phone_cell;
            txt_first.ReadOnly = true;
            txt_last.ReadOnly = true;
            txt_phone.ReadOnly = true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            using (frm_cust f = new frm_cust())
            {
                // 0 locks the list to customers.
                f.isReceiving = 0;
                // OK without a selection keeps whatever customer was shown before.
                if (f.ShowDialog() == DialogResult.OK && f.selectedCust != null)
                {
                    cust = f.selectedCust;
                    showCust();
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Any value other than 0 gives the Chinese texts.
            if (GlobalVar.lanGuage == 0)
            {
                e1 = "Please enter the first name or choose a return customer.";
                e2 = "Insert customer failed.";
            }
            else
            {
                e1 = "请输入姓氏或选择老顾客。";
                e2 = "增加客户失败。";
            }

            // A preset or picked customer is booked without a new insert.
            if (cust == null)
            {
                // Only the first name is required. Last name and phone may be empty.
                if (txt_first.Text.Trim() == "")
                {
                    MessageBox.Show(e1);
                    return;
                }
                // The company, address and email are empty, and isvender is 0, so this is a
                // customer and not a vendor.
                CustInfo c = new CustInfo(0, txt_first.Text.Trim(), txt_last.Text.Trim(), "", "", txt_phone.Text.Trim(), 0, 0, "");
                long id = sqlite_utility.insertCustInfo_dapper(c);
                // A negative id means the insert failed. cust stays null and the dialog stays
                // open, so OK can be pressed again.
                if (id < 0)
                {
                    MessageBox.Show(e2);
                    return;
                }
                c.cust_id = id;
                cust = c;
            }

            custAppt = new Appt();
            custAppt.Cust_id = cust.cust_id;
            // Trim drops the joining space when a part is empty, e.g. "Ann" + " " + "" gives
            // "Ann".
            custAppt.Cust_name = (cust.first_name + " " + cust.last_name).Trim();
            custAppt.Phone_cell = cust.phone_cell;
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
            this.txt_first = new TextBox();
            this.txt_last = new TextBox();
            this.txt_phone = new TextBox();
            this.button3 = new Button();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "First Name";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Last Name";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new Size(90, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Phone";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_first
            // 
            this.txt_first.Location = new Point(108, 15);
            this.txt_first.Name = "txt_first";
            this.txt_first.Size = new Size(180, 20);
            this.txt_first.TabIndex = 1;
            // 
            // txt_last
            // 
            this.txt_last.Location = new Point(108, 45);
            this.txt_last.Name = "txt_last";
            this.txt_last.Size = new Size(180, 20);
            this.txt_last.TabIndex = 3;
            // 
            // txt_phone
            // 
            this.txt_phone.Location = new Point(108, 75);
            this.txt_phone.Name = "txt_phone";
            this.txt_phone.Size = new Size(180, 20);
            this.txt_phone.TabIndex = 5;
            // 
            // button3
            // 
            this.button3.Location = new Point(12, 115);
            this.button3.Name = "button3";
            this.button3.Size = new Size(110, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "Return Customer";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(132, 115);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(213, 115);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // frm_newCustForAppt
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(304, 152);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_first);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_last);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_phone);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_newCustForAppt";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Customer";
            this.Load += new EventHandler(this.frm_newCustForAppt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
