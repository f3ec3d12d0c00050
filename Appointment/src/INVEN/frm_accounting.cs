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
            // A null table leaves the grid empty and both totals at 0.
            DataTable dt = sqlite_utility.GetSrSummary();
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                {
                    // Convert throws InvalidCastException on DBNull, so orders and amount must not
                    // be null in the summary.
                    long n = Convert.ToInt64(row["orders"]);
                    decimal a = Convert.ToDecimal(row["amount"]);
                    dataGridView1.Rows.Add(row["company"], frm_billing.KindText(Convert.ToInt32(row["isReceiving"])), n, a.ToString("N2"));
                    orders += n;
                    // The totals add the unrounded amounts, so the total can differ in the last
                    // digit from adding the N2 cells.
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
            dataGridView1 = new DataGridView();
            col_company = new DataGridViewTextBoxColumn();
            col_kind = new DataGridViewTextBoxColumn();
            col_orders = new DataGridViewTextBoxColumn();
            col_amount = new DataGridViewTextBoxColumn();
            label1 = new Label();
            txt_orders = new TextBox();
            label2 = new Label();
            txt_amount = new TextBox();
            button1 = new Button();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            col_company,
            col_kind,
            col_orders,
            col_amount});
            dataGridView1.Location = new Point(20, 20);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(540, 380);
            // 
            // col_company
            // 
            col_company.HeaderText = "Company";
            col_company.Name = "col_company";
            col_company.Width = 220;
            // 
            // col_kind
            // 
            col_kind.HeaderText = "Kind";
            col_kind.Name = "col_kind";
            col_kind.Width = 100;
            // 
            // col_orders
            // 
            col_orders.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_orders.HeaderText = "Orders";
            col_orders.Name = "col_orders";
            col_orders.Width = 90;
            // 
            // col_amount
            // 
            col_amount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_amount.HeaderText = "Amount";
            col_amount.Name = "col_amount";
            col_amount.Width = 110;
            // 
            // label1
            // 
            label1.Location = new Point(20, 417);
            label1.Name = "label1";
            label1.Size = new Size(100, 20);
            label1.Text = "Total orders";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_orders
            // 
            txt_orders.Location = new Point(126, 415);
            txt_orders.Name = "txt_orders";
            txt_orders.ReadOnly = true;
            txt_orders.Size = new Size(80, 22);
            txt_orders.TextAlign = HorizontalAlignment.Right;
            // 
            // label2
            // 
            label2.Location = new Point(300, 417);
            label2.Name = "label2";
            label2.Size = new Size(120, 20);
            label2.Text = "Total amount";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_amount
            // 
            txt_amount.Location = new Point(430, 415);
            txt_amount.Name = "txt_amount";
            txt_amount.ReadOnly = true;
            txt_amount.Size = new Size(130, 22);
            txt_amount.TextAlign = HorizontalAlignment.Right;
            // 
            // button1
            // 
            button1.Location = new Point(460, 455);
            button1.Name = "button1";
            button1.Size = new Size(100, 30);
            button1.Text = "Close";
            button1.Click += button1_Click;
            // 
            // frm_accounting
            // 
            CancelButton = button1;
            ClientSize = new Size(580, 500);
            Controls.Add(dataGridView1);
            Controls.Add(label1);
            Controls.Add(txt_orders);
            Controls.Add(label2);
            Controls.Add(txt_amount);
            Controls.Add(button1);
            Name = "frm_accounting";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bill Summary";
            Load += frm_accounting_Load;
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
