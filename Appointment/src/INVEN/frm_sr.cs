/*
 * Builds one stock order at a time: receiving when isReceiving is 1, shipping when 0, stock loss
 * for any other value. The customer comes from the frm_cust dialog. Item lines come from the
 * frm_inven dialog or from a code typed into txt_code; each is appended to lstSrItems, and the
 * grid is rebound to that list so price and qty can be edited in place. button4_Click checks the
 * customer and lines, checks stock for types 0 and 2, saves through insertSr_dapper, offers to
 * print, then clears the list and customer for the next order.
 */
using Appointment;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace INVEN
{
    public class frm_sr : Form
    {
        /// <summary>
        /// Customer picked in button3_Click; it is set and cleared together with cust_id, so
        /// button4_Click reads its cust_id only after the -1 check has passed.
        /// </summary>
        public Appointment.CustInfo cust_info;
        private DataGridView dataGridView1;
        private BindingSource cinoutBindingSource;
        private Button button3;
        private Label label6;
        private TextBox txt_company;
        private Label label5;
        private DateTimePicker dateTimePicker1;
        private Button button1;
        private Button button4;
        private Button button5;
        private Label label1;
        private TextBox txt_descript;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isReceivingDataGridViewTextBoxColumn;
        private Button button2;
        private Label label2;
        private TextBox txt_subtotal;
        private Label label3;
        private BindingSource csritems1BindingSource;
        private TextBox txt_code;
        private Label label4;
        private Button button6;
        private DataGridViewTextBoxColumn col_sr_id;
        private DataGridViewTextBoxColumn col_sku;
        private DataGridViewTextBoxColumn col_descript;
        private DataGridViewTextBoxColumn col_unit;
        private DataGridViewTextBoxColumn col_price;
        private DataGridViewTextBoxColumn col_qty;
        private Label label_user_id;
        private Label label_user;

        /// <summary>
        /// Order type chosen by the caller: 1 receiving, 0 shipping, anything else stock loss. It
        /// picks the labels and the print title, and decides whether stock is checked before
        /// saving.
        /// </summary>
        public int isReceiving { get; set; }

        /// <summary>
        /// -1 means no customer is chosen yet. The constructor and the reset after saving both set
        /// it, and button4_Click refuses to save while it holds.
        /// </summary>
        public long cust_id { get; set; }
        /// <summary>
        /// Zero until the first save, then the id returned by insertSr_dapper; each new line is
        /// built with whatever value it holds at that moment.
        /// </summary>
        public long sr_id { get; set; }
        /// <summary>
        /// Scratch message texts that button4_Click fills with language-specific strings before
        /// showing them.
        /// </summary>
        string e1 = "";
        string e2 = "";
        /// <summary>
        /// Lines of the order being built. The grid is bound straight to this list, so price and
        /// qty edits in the grid land in these objects. Adding the same product twice gives two
        /// separate lines.
        /// </summary>
        public List<Csr_items1> lstSrItems = new List<Csr_items1>();
        private IContainer components = null;

        public frm_sr(int isReceiving)
        {            
            InitializeComponent();
            this.isReceiving = isReceiving;
            cust_id = -1;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The dialog is modal; only an OK result with a non-null selection replaces the
            // customer, so cancelling keeps the earlier choice.
            using (frm_cust f = new frm_cust())
            {
                f.isReceiving = this.isReceiving;
                DialogResult result = f.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (f.selectedCust != null)
                    {
                        this.cust_info = f.selectedCust;
                        txt_company.Text = cust_info.company;

                        cust_id = cust_info.cust_id;
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (frm_inven f = new frm_inven())
            {
                f.isEdit = false;                
                f.ShowDialog();
                // The result of ShowDialog is ignored; a line is added whenever the dialog leaves
                // selectedInven set.
                if (f.selectedInven != null)
                {                    
                    // The line takes descript, unit, sku, price and inv_id from the chosen
                    // product, plus the form's current sr_id.
                    lstSrItems.Add(new Csr_items1(f.selectedInven.descript, f.selectedInven.unit, sr_id, f.selectedInven.sku, f.selectedInven.price, 0, f.selectedInven.inv_id, 0, 0));
                    // The grid is bound to a plain List, which raises no change events, so it is
                    // unbound and rebound to show the new row, its CurrencyManager refreshed between
                    // (Mono throws on a position left past the list's end).
                    dataGridView1.DataSource = null;
                    ((CurrencyManager)BindingContext[lstSrItems]).Refresh();
                    dataGridView1.DataSource = lstSrItems;                    
                }
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Language 0 gives English messages; any other value gives Chinese.
            if (UTILITY.GlobalVar.lanGuage == 0) {
                e1 = "Select cumpany";
                e2 = "Choose inventory";
            }
            else {
                e1 = "请选择公司";
                e2 = "请选择产品";
            }

            // Both guards return before anything is written, leaving the list and customer as they
            // are.
            if (cust_id == -1)
            {
                MessageBox.Show(e1);
                return;
            }

            if (lstSrItems.Count == 0)
            {
                MessageBox.Show(e2);
                return;
            }

            // Receiving (1) skips the stock check. Any non-empty text from CheckQty_dapper is
            // shown and stops the save.
            if (isReceiving == 0 || isReceiving == 2)
            {
                string s = Appointment.sqlite_utility.CheckQty_dapper(lstSrItems,false);
                if (s != "")
                {
                    MessageBox.Show(s);
                    return;
                }
            }

            // The header starts with id 0. insertSr_dapper receives the header together with all
            // lines, and its returned id is kept in sr_id and becomes the printed order number.
            Csr c = new Csr();
            c.sr_id = 0;
            
            // Text yields the yyyy/MM/dd string set up in Load; the same string is passed to the
            // print form.
            c.sr_date = dateTimePicker1.Text;
            c.isReceiving = isReceiving;
            c.cust_id = this.cust_info.cust_id;
            c.descript = txt_descript.Text.Trim();
            // The user id comes back from label_user_id, which Load fills from GlobalVar.user_id.
            c.user_id = Convert.ToInt64(label_user_id.Text);

            long id = sqlite_utility.insertSr_dapper(c, lstSrItems);
            sr_id = id;

            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    
                    e1 = "Do you want pring the Order?";
                    e2 = "print failed.";
                    break;
                case 1:
                    e1 = "您要打印此订单吗？";
                    e2 = "打印失败。";
                    break;
            }

            // Example: lines of qty 2 at price 3.5 and qty 1 at price 10 give 2*3.5 + 1*10 = 17.
            // The total shows while the print question is open and is reset to 0 afterwards.
            txt_subtotal.Text = lstSrItems.Sum(i => i.qty * i.price).ToString();

            // No is the default button, so pressing Enter skips printing; the order is already
            // saved either way.
            if (MessageBox.Show(e1, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {

                string title;

                if (UTILITY.GlobalVar.lanGuage == 0)
                {
                    if (isReceiving == 1)
                        title = "Receiving No";
                    else if (isReceiving == 0)
                        title = "Shipping No";
                    else
                        title = "Stock loss No";
                }
                else {
                    if (isReceiving == 1)
                        title = "收据号: ";
                    else if (isReceiving == 0)
                        title = "发货号: ";
                    else
                        title = "库存损耗 No";
                }
                // The print form needs the still-filled list, the new id, the date text and the
                // company name, so it must run before the reset below.
                using (var pf = new frm_receipt_print(title, lstSrItems, id,dateTimePicker1.Text,txt_company.Text))
                {
                    pf.ShowDialog();
                }

            }

            // Resets for the next order. The date, the user and sr_id are kept, and the grid stays
            // empty until the next add rebinds it.
            dataGridView1.DataSource = null;
            lstSrItems.Clear();
            cust_info = null;
            cust_id = -1;
            txt_company.Text = "";
            txt_descript.Text = "";
            txt_subtotal.Text = "0";

        }
      

        private void frm_sr_Load(object sender, EventArgs e)
        {
            // The designer leaves Short format with CustomFormat yyyy/MM/dd; switching to Custom
            // makes the control show and return that pattern.
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            
                // Both language branches below set label3 again, so this text is replaced before
                // the form appears.
                if (isReceiving == 1)
                    label3.Text = "New Receiving Order";
                else if (isReceiving == 0)
                    label3.Text = "New Shipping Order";
                else 
                    label3.Text = "Stock lost";

            label_user_id.Text = UTILITY.GlobalVar.user_id.ToString();

            Padding padding = new Padding(2, 0, 2, 0);
            dataGridView1.RowTemplate.DefaultCellStyle.Padding = padding;

            // The qty and price headers are right-aligned to match the cells.
            col_qty.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_qty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            col_price.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_price.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            button3.TabStop = false;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button3.FlatAppearance.BorderSize = 0;

            // Language 1 switches headers, buttons and labels to Chinese and shows qty and price
            // with two decimals (N2). Any other value keeps the English designer text and the
            // default number format.
            if (UTILITY.GlobalVar.lanGuage == 1)
            {
                dataGridView1.Columns["col_sr_id"].HeaderText = "订单号";
                dataGridView1.Columns["col_qty"].HeaderText = "数量";
                dataGridView1.Columns["col_qty"].DefaultCellStyle.Format = "N2";
                dataGridView1.Columns["col_price"].HeaderText = "单价";
                dataGridView1.Columns["col_price"].DefaultCellStyle.Format = "N2";
                dataGridView1.Columns["col_unit"].HeaderText = "单位";
                dataGridView1.Columns["col_sku"].HeaderText = "产品编号";
                dataGridView1.Columns["col_descript"].HeaderText = "产品名";
                 
                button1.Text = "增加明细";
                button2.Text = "删除明细";
                button4.Text = "下一张订单";
                button5.Text = "取消";
                button6.Text = "寻找产品";
                label1.Text = "说明";
                label2.Text = "总计";
                label4.Text = "条形码";
                label5.Text = "日期";
                label6.Text = "公司名";
                this.Text = "新订单";
                label4.Text = "扫描码";

                if (isReceiving == 1)
                    label3.Text = "入 库 单";
                else if (isReceiving == 0)
                    label3.Text = "出 库 单";
                else
                    label3.Text = "库存损耗";

                label_user.Text = "工号";

            }
            else
            {
                if (isReceiving == 1)
                    label3.Text = "Inbound Order"; 
                else if (isReceiving == 0)
                    label3.Text = "Outbound Order";
                else
                    label3.Text = "Stock Loss";
            }   
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Validated runs whenever txt_code loses focus, even when it is empty or unchanged, so
        /// every departure triggers a lookup.
        /// </summary>
        private void txt_code_Validated(object sender, EventArgs e)
        {
            string sku = txt_code.Text.Trim();
            FindInventoryBySku(sku);
        }

        /// <summary>
        /// A result above -1 means cinven was filled. The line is then appended, the grid rebound
        /// and the box cleared so the next code starts empty. A code that is not found keeps its
        /// text and adds nothing.
        /// </summary>
        private void FindInventoryBySku(string sku)
        {
            CINVEN cinven;
            int f = sqlite_utility.GetInvenBySku_dapper(sku, out cinven);

            if (f > -1)
            {
                lstSrItems.Add(new Csr_items1(cinven.descript, cinven.unit, sr_id, cinven.sku, cinven.price, 0, cinven.inv_id, 0, 0));
                dataGridView1.DataSource = null;
                ((CurrencyManager)BindingContext[lstSrItems]).Refresh();
                dataGridView1.DataSource = lstSrItems;
                txt_code.Text = "";
            }
            else
            {
               
            }
        }

        /// <summary>
        /// Same path as button1_Click, which the designer hides; this is the visible way to add a
        /// line by search.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            using (frm_inven f = new frm_inven())
            {
                f.isEdit = false;
                f.ShowDialog();
                if (f.selectedInven != null)
                {
                    lstSrItems.Add(new Csr_items1(f.selectedInven.descript, f.selectedInven.unit, sr_id, f.selectedInven.sku, f.selectedInven.price, 0, f.selectedInven.inv_id, 0, 0));
                    dataGridView1.DataSource = null;
                    ((CurrencyManager)BindingContext[lstSrItems]).Refresh();
                    dataGridView1.DataSource = lstSrItems;
                }
            }
        }

        /// <summary>
        /// Deletes every top-level file in the shared temp folder whenever this form closes,
        /// whatever created it; subfolders are left alone.
        /// </summary>
        private void frm_sr_FormClosed(object sender, FormClosedEventArgs e)
        {
            string[] files = Directory.GetFiles(UTILITY.GlobalVar.tempFolder);
            foreach (string file in files)
                File.Delete(file);
        }

        /// <summary>
        /// Enter moves focus to txt_descript. Leaving txt_code raises Validated, which performs the
        /// lookup, so a code typed and ended with Enter adds its line.
        /// </summary>
        private void txt_code_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
              


                txt_descript.Focus();
            }
        }

        /// <summary>
        /// Lines can only be removed here, because the designer disables user row deletion.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The grid's new-item row lies past the end of lstSrItems and holds no item.
            if (dataGridView1.SelectedRows.Count == 0 || dataGridView1.SelectedRows[0].Index >= lstSrItems.Count)
                return;
            // Rows stay in list order, so the first selected row's index is the list index; only
            // that one row is removed even if several are selected.
            int i = dataGridView1.SelectedRows[0].Index;
            
            lstSrItems.RemoveAt(i);

            dataGridView1.DataSource = null;
            ((CurrencyManager)BindingContext[lstSrItems]).Refresh();
            dataGridView1.DataSource = lstSrItems;

        }

        /// <summary>
        /// The container disposed here owns the two binding sources created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_sr));
            this.dataGridView1 = new DataGridView();
            this.col_sr_id = new DataGridViewTextBoxColumn();
            this.col_sku = new DataGridViewTextBoxColumn();
            this.col_descript = new DataGridViewTextBoxColumn();
            this.col_unit = new DataGridViewTextBoxColumn();
            this.col_price = new DataGridViewTextBoxColumn();
            this.col_qty = new DataGridViewTextBoxColumn();
            this.csritems1BindingSource = new BindingSource(this.components);
            this.button3 = new Button();
            this.label6 = new Label();
            this.txt_company = new TextBox();
            this.label5 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.button1 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.label1 = new Label();
            this.txt_descript = new TextBox();
            this.button2 = new Button();
            this.label2 = new Label();
            this.txt_subtotal = new TextBox();
            this.label3 = new Label();
            this.txt_code = new TextBox();
            this.label4 = new Label();
            this.button6 = new Button();
            this.cinoutBindingSource = new BindingSource(this.components);
            this.label_user_id = new Label();
            this.label_user = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.csritems1BindingSource)).BeginInit();
            ((ISupportInitialize)(this.cinoutBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.ControlLight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.col_sr_id,
            this.col_sku,
            this.col_descript,
            this.col_unit,
            this.col_price,
            this.col_qty});
            this.dataGridView1.DataSource = this.csritems1BindingSource;
            this.dataGridView1.Location = new Point(28, 167);
            this.dataGridView1.Margin = new Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(564, 272);
            this.dataGridView1.TabIndex = 0;
            // 
            // col_sr_id
            // 
            this.col_sr_id.DataPropertyName = "sr_id";
            this.col_sr_id.HeaderText = "sr_id";
            this.col_sr_id.MinimumWidth = 6;
            this.col_sr_id.Name = "col_sr_id";
            this.col_sr_id.Visible = false;
            this.col_sr_id.Width = 125;
            // 
            // col_sku
            // 
            this.col_sku.DataPropertyName = "sku";
            this.col_sku.HeaderText = "sku";
            this.col_sku.MinimumWidth = 6;
            this.col_sku.Name = "col_sku";
            this.col_sku.ReadOnly = true;
            this.col_sku.Width = 125;
            // 
            // col_descript
            // 
            this.col_descript.DataPropertyName = "descript";
            this.col_descript.HeaderText = "name";
            this.col_descript.MinimumWidth = 6;
            this.col_descript.Name = "col_descript";
            this.col_descript.ReadOnly = true;
            this.col_descript.Width = 200;
            // 
            // col_unit
            // 
            this.col_unit.DataPropertyName = "unit";
            this.col_unit.HeaderText = "unit";
            this.col_unit.MinimumWidth = 6;
            this.col_unit.Name = "col_unit";
            this.col_unit.ReadOnly = true;
            this.col_unit.Width = 60;
            // 
            // col_price
            // 
            this.col_price.DataPropertyName = "price";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.col_price.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_price.HeaderText = "price";
            this.col_price.MinimumWidth = 6;
            this.col_price.Name = "col_price";
            this.col_price.Width = 60;
            // 
            // col_qty
            // 
            this.col_qty.DataPropertyName = "qty";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.col_qty.DefaultCellStyle = dataGridViewCellStyle4;
            this.col_qty.HeaderText = "qty";
            this.col_qty.MinimumWidth = 6;
            this.col_qty.Name = "col_qty";
            this.col_qty.Width = 60;
            // 
            // csritems1BindingSource
            // 
            this.csritems1BindingSource.DataSource = typeof(Csr_items1);
            // 
            // button3
            // 
            this.button3.AutoSize = true;
            this.button3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = ((Image)(resources.GetObject("button3.Image")));
            this.button3.Location = new Point(406, 55);
            this.button3.Margin = new Padding(2);
            this.button3.Name = "button3";
            this.button3.Size = new Size(26, 26);
            this.button3.TabIndex = 48;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // label6
            // 
            this.label6.Location = new Point(240, 57);
            this.label6.Name = "label6";
            this.label6.Size = new Size(70, 18);
            this.label6.TabIndex = 1;
            this.label6.Text = "Company";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_company
            // 
            this.txt_company.Location = new Point(316, 58);
            this.txt_company.Name = "txt_company";
            this.txt_company.ReadOnly = true;
            this.txt_company.Size = new Size(87, 20);
            this.txt_company.TabIndex = 46;
            // 
            // label5
            // 
            this.label5.Location = new Point(72, 60);
            this.label5.Name = "label5";
            this.label5.Size = new Size(48, 18);
            this.label5.TabIndex = 45;
            this.label5.Text = "Date";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy/MM/dd";
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(125, 59);
            this.dateTimePicker1.Margin = new Padding(2);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(88, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new Point(125, 374);
            this.button1.Margin = new Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 50;
            this.button1.Text = "Add Items";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(269, 478);
            this.button4.Margin = new Padding(2);
            this.button4.Name = "button4";
            this.button4.Size = new Size(75, 23);
            this.button4.TabIndex = 50;
            this.button4.Text = "Next Order";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new Point(371, 478);
            this.button5.Margin = new Padding(2);
            this.button5.Name = "button5";
            this.button5.Size = new Size(75, 23);
            this.button5.TabIndex = 50;
            this.button5.Text = "Cancel";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // label1
            // 
            this.label1.Location = new Point(64, 89);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 18);
            this.label1.TabIndex = 51;
            this.label1.Text = "Description";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_descript
            // 
            this.txt_descript.Location = new Point(124, 87);
            this.txt_descript.Margin = new Padding(2);
            this.txt_descript.Name = "txt_descript";
            this.txt_descript.Size = new Size(333, 20);
            this.txt_descript.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.Location = new Point(168, 478);
            this.button2.Margin = new Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 50;
            this.button2.Text = "Delete Item";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(354, 448);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 13);
            this.label2.TabIndex = 53;
            this.label2.Text = "sub total";
            // 
            // txt_subtotal
            // 
            this.txt_subtotal.Location = new Point(402, 446);
            this.txt_subtotal.Margin = new Padding(2);
            this.txt_subtotal.Name = "txt_subtotal";
            this.txt_subtotal.Size = new Size(76, 20);
            this.txt_subtotal.TabIndex = 54;
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(219, 15);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(177, 32);
            this.label3.TabIndex = 55;
            this.label3.Text = "Receiving Order";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txt_code
            // 
            this.txt_code.Location = new Point(124, 130);
            this.txt_code.Margin = new Padding(2);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new Size(186, 20);
            this.txt_code.TabIndex = 2;
            this.txt_code.KeyDown += new KeyEventHandler(this.txt_code_KeyDown);
            this.txt_code.Validated += new EventHandler(this.txt_code_Validated);
            // 
            // label4
            // 
            this.label4.Location = new Point(45, 130);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 19);
            this.label4.TabIndex = 57;
            this.label4.Text = "Barcode";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // button6
            // 
            this.button6.Location = new Point(316, 128);
            this.button6.Margin = new Padding(2);
            this.button6.Name = "button6";
            this.button6.Size = new Size(100, 23);
            this.button6.TabIndex = 58;
            this.button6.Text = "Search Product";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // cinoutBindingSource
            // 
            this.cinoutBindingSource.DataSource = typeof(Csr_items);
            // 
            // label_user_id
            // 
            this.label_user_id.Location = new Point(523, 9);
            this.label_user_id.Name = "label_user_id";
            this.label_user_id.Size = new Size(69, 17);
            this.label_user_id.TabIndex = 79;
            this.label_user_id.Text = "label_user_id";
            // 
            // label_user
            // 
            this.label_user.Location = new Point(461, 7);
            this.label_user.Name = "label_user";
            this.label_user.Size = new Size(56, 17);
            this.label_user.TabIndex = 78;
            this.label_user.Text = "User_ID";
            this.label_user.TextAlign = ContentAlignment.MiddleRight;
            // 
            // frm_sr
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(614, 520);
            this.Controls.Add(this.label_user_id);
            this.Controls.Add(this.label_user);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_code);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_subtotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_descript);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_company);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.Name = "frm_sr";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "New Order";
            this.FormClosed += new FormClosedEventHandler(this.frm_sr_FormClosed);
            this.Load += new EventHandler(this.frm_sr_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.csritems1BindingSource)).EndInit();
            ((ISupportInitialize)(this.cinoutBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
