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
        public string company;
        int isReceiving;
        long sr_id;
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
            Close();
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
            this.dataGridView1 = new DataGridView();
            this.col_sku = new DataGridViewTextBoxColumn();
            this.col_descript = new DataGridViewTextBoxColumn();
            this.col_unit = new DataGridViewTextBoxColumn();
            this.col_price = new DataGridViewTextBoxColumn();
            this.col_qty = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            this.button2 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(160, 20);
            // 
            // label2
            // 
            this.label2.Location = new Point(190, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(110, 20);
            // 
            // label3
            // 
            this.label3.Location = new Point(310, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(300, 20);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.col_sku,
            this.col_descript,
            this.col_unit,
            this.col_price,
            this.col_qty});
            this.dataGridView1.Location = new Point(20, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(590, 300);
            this.dataGridView1.TabIndex = 0;
            // 
            // col_sku
            // 
            this.col_sku.DataPropertyName = "sku";
            this.col_sku.HeaderText = "sku";
            this.col_sku.Name = "col_sku";
            this.col_sku.Width = 110;
            // 
            // col_descript
            // 
            this.col_descript.DataPropertyName = "descript";
            this.col_descript.HeaderText = "name";
            this.col_descript.Name = "col_descript";
            this.col_descript.Width = 220;
            // 
            // col_unit
            // 
            this.col_unit.DataPropertyName = "unit";
            this.col_unit.HeaderText = "unit";
            this.col_unit.Name = "col_unit";
            this.col_unit.Width = 60;
            // 
            // col_price
            // 
            this.col_price.DataPropertyName = "price";
            this.col_price.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.col_price.DefaultCellStyle.Format = "N2";
            this.col_price.HeaderText = "price";
            this.col_price.Name = "col_price";
            this.col_price.Width = 90;
            // 
            // col_qty
            // 
            this.col_qty.DataPropertyName = "qty";
            this.col_qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.col_qty.HeaderText = "qty";
            this.col_qty.Name = "col_qty";
            this.col_qty.Width = 90;
            // 
            // button1
            // 
            this.button1.Location = new Point(20, 360);
            this.button1.Name = "button1";
            this.button1.Size = new Size(120, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "Delete Order";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(510, 360);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 30);
            this.button2.TabIndex = 2;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // frm_sr_edit
            // 
            this.CancelButton = this.button2;
            this.ClientSize = new Size(630, 405);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "frm_sr_edit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Order";
            this.Load += new EventHandler(this.frm_sr_edit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
