using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Appointment;
using UTILITY;

namespace INVEN
{
    /// <summary>
    /// The order summary: one row a contact and order kind with its count of orders and their
    /// amount, and the totals of both.
    /// </summary>
    public class frm_accounting : Form
    {
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn col_company;
        private DataGridViewTextBoxColumn col_kind;
        private DataGridViewTextBoxColumn col_orders;
        private DataGridViewTextBoxColumn col_amount;
        private Label label1;
        private TextBox txt_orders;
        private Label label2;
        private TextBox txt_amount;
        private Button button1;

        public frm_accounting()
        {
            InitializeComponent();
        }

        private void frm_accounting_Load(object sender, EventArgs e)
        {
            if (GlobalVar.lanGuage == 1)
            {
                col_company.HeaderText = "公司名";
                col_kind.HeaderText = "类型";
                col_orders.HeaderText = "订单数";
                col_amount.HeaderText = "金额";
                label1.Text = "订单合计";
                label2.Text = "金额合计";
                button1.Text = "关闭";
                this.Text = "账单统计";
            }
            long orders = 0;
            decimal amount = 0;
            DataTable dt = sqlite_utility.GetSrSummary();
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                {
                    long n = Convert.ToInt64(row["orders"]);
                    decimal a = Convert.ToDecimal(row["amount"]);
                    dataGridView1.Rows.Add(row["company"], frm_billing.KindText(Convert.ToInt32(row["isReceiving"])), n, a.ToString("N2"));
                    orders += n;
                    amount += a;
                }
            txt_orders.Text = orders.ToString();
            txt_amount.Text = amount.ToString("N2");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.col_company = new DataGridViewTextBoxColumn();
            this.col_kind = new DataGridViewTextBoxColumn();
            this.col_orders = new DataGridViewTextBoxColumn();
            this.col_amount = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.txt_orders = new TextBox();
            this.label2 = new Label();
            this.txt_amount = new TextBox();
            this.button1 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.col_company,
            this.col_kind,
            this.col_orders,
            this.col_amount});
            this.dataGridView1.Location = new Point(20, 20);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(540, 380);
            this.dataGridView1.TabIndex = 0;
            // 
            // col_company
            // 
            this.col_company.HeaderText = "Company";
            this.col_company.Name = "col_company";
            this.col_company.Width = 220;
            // 
            // col_kind
            // 
            this.col_kind.HeaderText = "Kind";
            this.col_kind.Name = "col_kind";
            this.col_kind.Width = 100;
            // 
            // col_orders
            // 
            this.col_orders.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.col_orders.HeaderText = "Orders";
            this.col_orders.Name = "col_orders";
            this.col_orders.Width = 90;
            // 
            // col_amount
            // 
            this.col_amount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.col_amount.HeaderText = "Amount";
            this.col_amount.Name = "col_amount";
            this.col_amount.Width = 110;
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 417);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 20);
            this.label1.Text = "Total orders";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_orders
            // 
            this.txt_orders.Location = new Point(126, 415);
            this.txt_orders.Name = "txt_orders";
            this.txt_orders.ReadOnly = true;
            this.txt_orders.Size = new Size(80, 22);
            this.txt_orders.TextAlign = HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new Point(300, 417);
            this.label2.Name = "label2";
            this.label2.Size = new Size(120, 20);
            this.label2.Text = "Total amount";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_amount
            // 
            this.txt_amount.Location = new Point(430, 415);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.ReadOnly = true;
            this.txt_amount.Size = new Size(130, 22);
            this.txt_amount.TextAlign = HorizontalAlignment.Right;
            // 
            // button1
            // 
            this.button1.Location = new Point(460, 455);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // frm_accounting
            // 
            this.CancelButton = this.button1;
            this.ClientSize = new Size(580, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_orders);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_amount);
            this.Controls.Add(this.button1);
            this.Name = "frm_accounting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Bill Summary";
            this.Load += new EventHandler(this.frm_accounting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
