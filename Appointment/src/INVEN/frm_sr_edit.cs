using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Appointment;
using UTILITY;

namespace INVEN
{
    /// <summary>
    /// Order sr_id of kind isReceiving (1 receiving, 0 shipping, 2 stock loss) with its lines;
    /// "Delete Order" removes it and takes back its stock change. company is set by the caller.
    /// </summary>
    public class frm_sr_edit : Form
    {
        /// <summary>
        /// Read once, in the Load handler, for the company label, so it must be assigned before the
        /// form is shown. Changing it later does not update the label.
        /// </summary>
        public string company;
        int isReceiving;
        long sr_id;
        /// <summary>
        /// Set by language on each Delete click. For a language value other than 0 or 1 they keep
        /// their last text, which is empty until a click in English or Chinese.
        /// </summary>
        string e1 = "", e2 = "";
        private Label label1;
        private Label label2;
        private Label label3;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn col_sku;
        private DataGridViewTextBoxColumn col_descript;
        private DataGridViewTextBoxColumn col_unit;
        private DataGridViewTextBoxColumn col_price;
        private DataGridViewTextBoxColumn col_qty;
        private Button button1;
        private Button button2;

        public frm_sr_edit(int isReceiving, long sr_id)
        {
            InitializeComponent();
            this.isReceiving = isReceiving;
            this.sr_id = sr_id;
        }

        private void frm_sr_edit_Load(object sender, EventArgs e)
        {
            // Only Chinese replaces the designer texts. Those are already English, so the English
            // branch sets only the two labels that carry data.
            if (GlobalVar.lanGuage == 1)
            {
                label1.Text = "订单号: " + sr_id;
                label3.Text = "公司名: " + company;
                col_sku.HeaderText = "产品编号";
                col_descript.HeaderText = "产品名";
                col_unit.HeaderText = "单位";
                col_price.HeaderText = "单价";
                col_qty.HeaderText = "数量";
                button1.Text = "删除订单";
                button2.Text = "关闭";
                this.Text = "订单";
            }
            else
            {
                label1.Text = "Order No: " + sr_id;
                label3.Text = "Company: " + company;
            }
            label2.Text = frm_billing.KindText(isReceiving);
            List<Csr_items1> items = sqlite_utility.GetSrItems_dapper(sr_id);
            // AutoGenerateColumns is off, so only the five designer columns show, bound by
            // DataPropertyName. A null list leaves the grid empty.
            if (items != null)
                dataGridView1.DataSource = items;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            switch (GlobalVar.lanGuage)
            {
                case 0:
                    e1 = "Do you want delete the order?";
                    e2 = "Delete failed.";
                    break;
                case 1:
                    e1 = "您要删除此订单吗？";
                    e2 = "删除失败。";
                    break;
            }
            // No is the default button, so pressing Enter does not delete.
            if (MessageBox.Show(e1, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            // Deletes the lines with the order and takes back their change to the stock.
            if (sqlite_utility.DeleteSr_dapper(sr_id) < 0)
            {
                MessageBox.Show(e2);
                return;
            }
            // The form closes only when the delete does not report failure. On failure it stays
            // open with the order still shown.
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            dataGridView1 = new DataGridView();
            col_sku = new DataGridViewTextBoxColumn();
            col_descript = new DataGridViewTextBoxColumn();
            col_unit = new DataGridViewTextBoxColumn();
            col_price = new DataGridViewTextBoxColumn();
            col_qty = new DataGridViewTextBoxColumn();
            button1 = new Button();
            button2 = new Button();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(20, 15);
            label1.Name = "label1";
            label1.Size = new Size(160, 20);
            // 
            // label2
            // 
            label2.Location = new Point(190, 15);
            label2.Name = "label2";
            label2.Size = new Size(110, 20);
            // 
            // label3
            // 
            label3.Location = new Point(310, 15);
            label3.Name = "label3";
            label3.Size = new Size(300, 20);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            col_sku,
            col_descript,
            col_unit,
            col_price,
            col_qty});
            dataGridView1.Location = new Point(20, 45);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(590, 300);
            // 
            // col_sku
            // 
            col_sku.DataPropertyName = "sku";
            col_sku.HeaderText = "sku";
            col_sku.Name = "col_sku";
            col_sku.Width = 110;
            // 
            // col_descript
            // 
            col_descript.DataPropertyName = "descript";
            col_descript.HeaderText = "name";
            col_descript.Name = "col_descript";
            col_descript.Width = 220;
            // 
            // col_unit
            // 
            col_unit.DataPropertyName = "unit";
            col_unit.HeaderText = "unit";
            col_unit.Name = "col_unit";
            col_unit.Width = 60;
            // 
            // col_price
            // 
            col_price.DataPropertyName = "price";
            col_price.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_price.DefaultCellStyle.Format = "N2";
            col_price.HeaderText = "price";
            col_price.Name = "col_price";
            col_price.Width = 90;
            // 
            // col_qty
            // 
            col_qty.DataPropertyName = "qty";
            col_qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col_qty.HeaderText = "qty";
            col_qty.Name = "col_qty";
            col_qty.Width = 90;
            // 
            // button1
            // 
            button1.Location = new Point(20, 360);
            button1.Name = "button1";
            button1.Size = new Size(120, 30);
            button1.Text = "Delete Order";
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Location = new Point(510, 360);
            button2.Name = "button2";
            button2.Size = new Size(100, 30);
            button2.Text = "Close";
            button2.Click += button2_Click;
            // 
            // frm_sr_edit
            // 
            CancelButton = button2;
            ClientSize = new Size(630, 405);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(dataGridView1);
            Controls.Add(button1);
            Controls.Add(button2);
            Name = "frm_sr_edit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Order";
            Load += frm_sr_edit_Load;
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            ResumeLayout(false);
        }
    }
}
