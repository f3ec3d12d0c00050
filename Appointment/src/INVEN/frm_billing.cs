using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Appointment;
using UTILITY;

namespace INVEN
{
    /// <summary>
    /// The orders of contact cust and their total; isReceive 1 labels the total receivable, 0
    /// payable.
    /// </summary>
    public class frm_billing : Form
    {
        /// <summary>
        /// Only label2 reads this. Every row's amount goes into the total whatever its kind.
        /// </summary>
        public int isReceive;
        /// <summary>
        /// Must be set before the form is shown; Load reads it without a null check.
        /// </summary>
        public Appointment.CustInfo cust;
        private Label label1;
        private Label label2;
        private TextBox txt_total;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn col_sr_id;
        private DataGridViewTextBoxColumn col_date;
        private DataGridViewTextBoxColumn col_kind;
        private DataGridViewTextBoxColumn col_descript;
        private DataGridViewTextBoxColumn col_amount;
        private Button button1;

        public frm_billing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text for an order kind: 1 receiving, 0 shipping, 2 stock loss.
        /// </summary>
        internal static string KindText(int isReceiving)
        {
            // Any value other than 1 or 0 gives the stock-loss text, not only 2.
            if (GlobalVar.lanGuage == 1)
                return isReceiving == 1 ? "入库" : isReceiving == 0 ? "出库" : "库存损耗";
            return isReceiving == 1 ? "Receiving" : isReceiving == 0 ? "Shipping" : "Stock loss";
        }

        private void frm_billing_Load(object sender, EventArgs e)
        {
            label1.Text = cust.company + "  " + cust.first_name + " " + cust.last_name;
            if (GlobalVar.lanGuage == 1)
            {
                col_sr_id.HeaderText = "订单号";
                col_date.HeaderText = "日期";
                col_kind.HeaderText = "类型";
                col_descript.HeaderText = "说明";
                col_amount.HeaderText = "金额";
                label2.Text = isReceive == 1 ? "应收" : "应付";
                button1.Text = "关闭";
                this.Text = "账单";
            }
            else
                label2.Text = isReceive == 1 ? "Receivable" : "Payable";

            decimal total = 0;
            // A null table leaves the grid empty and the total 0.00.
            DataTable dt = sqlite_utility.GetSrAmountByCust(cust.cust_id);
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                {
                    // A DBNull amount throws InvalidCastException here.
                    decimal amount = Convert.ToDecimal(row["amount"]);
                    dataGridView1.Rows.Add(row["sr_id"], row["sr_date"], KindText(Convert.ToInt32(row["isReceiving"])), row["descript"], amount.ToString("N2"));
                    total += amount;
                }
            txt_total.Text = total.ToString("N2");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            txt_total = new TextBox();
            dataGridView1 = new DataGridView();
            col_sr_id = new DataGridViewTextBoxColumn();
            col_date = new DataGridViewTextBoxColumn();
            col_kind = new DataGridViewTextBoxColumn();
            col_descript = new DataGridViewTextBoxColumn();
            col_amount = new DataGridViewTextBoxColumn();
            button1 = new Button();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(20, 15);
            label1.Name = "label1";
            label1.Size = new Size(400, 20);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            col_sr_id,
            col_date,
            col_kind,
            col_descript,
            col_amount});
            dataGridView1.Location = new Point(20, 45);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(640, 380);
            // 
            // col_sr_id
            // 
            col_sr_id.HeaderText = "Order No";
            col_sr_id.Name = "col_sr_id";
            col_sr_id.Width = 80;
            // 
            // col_date
            // 
            col_date.HeaderText = "Date";
            col_date.Name = "col_date";
            col_date.Width = 100;
            // 
            // col_kind
            // 
            col_kind.HeaderText = "Kind";
            col_kind.Name = "col_kind";
            col_kind.Width = 90;
            // 
            // col_descript
            // 
            col_descript.HeaderText = "Description";
            col_descript.Name = "col_descript";
            col_descript.Width = 250;
            // 
            // col_amount
            // 
            col_amount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_amount.HeaderText = "Amount";
            col_amount.Name = "col_amount";
            col_amount.Width = 100;
            // 
            // label2
            // 
            label2.Location = new Point(400, 442);
            label2.Name = "label2";
            label2.Size = new Size(130, 20);
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_total
            // 
            txt_total.Location = new Point(540, 440);
            txt_total.Name = "txt_total";
            txt_total.ReadOnly = true;
            txt_total.Size = new Size(120, 22);
            txt_total.TextAlign = HorizontalAlignment.Right;
            // 
            // button1
            // 
            button1.Location = new Point(560, 480);
            button1.Name = "button1";
            button1.Size = new Size(100, 30);
            button1.Text = "Close";
            button1.Click += button1_Click;
            // 
            // frm_billing
            // 
            CancelButton = button1;
            ClientSize = new Size(680, 525);
            Controls.Add(label1);
            Controls.Add(dataGridView1);
            Controls.Add(label2);
            Controls.Add(txt_total);
            Controls.Add(button1);
            Name = "frm_billing";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bill";
            Load += frm_billing_Load;
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
