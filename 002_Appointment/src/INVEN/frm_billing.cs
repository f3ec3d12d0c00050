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
        public int isReceive;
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
            DataTable dt = sqlite_utility.GetSrAmountByCust(cust.cust_id);
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                {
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.txt_total = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.col_sr_id = new DataGridViewTextBoxColumn();
            this.col_date = new DataGridViewTextBoxColumn();
            this.col_kind = new DataGridViewTextBoxColumn();
            this.col_descript = new DataGridViewTextBoxColumn();
            this.col_amount = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(400, 20);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.col_sr_id,
            this.col_date,
            this.col_kind,
            this.col_descript,
            this.col_amount});
            this.dataGridView1.Location = new Point(20, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(640, 380);
            this.dataGridView1.TabIndex = 0;
            // 
            // col_sr_id
            // 
            this.col_sr_id.HeaderText = "Order No";
            this.col_sr_id.Name = "col_sr_id";
            this.col_sr_id.Width = 80;
            // 
            // col_date
            // 
            this.col_date.HeaderText = "Date";
            this.col_date.Name = "col_date";
            this.col_date.Width = 100;
            // 
            // col_kind
            // 
            this.col_kind.HeaderText = "Kind";
            this.col_kind.Name = "col_kind";
            this.col_kind.Width = 90;
            // 
            // col_descript
            // 
            this.col_descript.HeaderText = "Description";
            this.col_descript.Name = "col_descript";
            this.col_descript.Width = 250;
            // 
            // col_amount
            // 
            this.col_amount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.col_amount.HeaderText = "Amount";
            this.col_amount.Name = "col_amount";
            this.col_amount.Width = 100;
            // 
            // label2
            // 
            this.label2.Location = new Point(400, 442);
            this.label2.Name = "label2";
            this.label2.Size = new Size(130, 20);
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_total
            // 
            this.txt_total.Location = new Point(540, 440);
            this.txt_total.Name = "txt_total";
            this.txt_total.ReadOnly = true;
            this.txt_total.Size = new Size(120, 22);
            this.txt_total.TextAlign = HorizontalAlignment.Right;
            // 
            // button1
            // 
            this.button1.Location = new Point(560, 480);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // frm_billing
            // 
            this.CancelButton = this.button1;
            this.ClientSize = new Size(680, 525);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_total);
            this.Controls.Add(this.button1);
            this.Name = "frm_billing";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Bill";
            this.Load += new EventHandler(this.frm_billing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
