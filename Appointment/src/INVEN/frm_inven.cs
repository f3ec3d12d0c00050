using Appointment;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace INVEN
{
    /// <summary>
    /// The product list: the groups as a tree, the selected group's products in the grid. With
    /// isEdit false it is a picker ("Select" sets selectedInven and closes); with isEdit true the
    /// products and groups are edited here and "Tracking" opens frm_inventrace.
    /// </summary>
    public class frm_inven : Form
    {
        /// <summary>
        /// Must be set before Load, which sizes the form by it.
        /// </summary>
        public bool isEdit;
        /// <summary>
        /// Stays null unless Select is pressed with a row current; DialogResult is OK only then.
        /// </summary>
        public CINVEN selectedInven = null;

        private TreeView treeView1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn col_sku;
        private DataGridViewTextBoxColumn col_descript;
        private DataGridViewTextBoxColumn col_unit;
        private DataGridViewTextBoxColumn col_price;
        private DataGridViewTextBoxColumn col_qty;
        private Panel panel_edit;
        private Label label1;
        private TextBox txt_sku;
        private Label label2;
        private TextBox txt_descript;
        private Label label3;
        private ComboBox cmb_unit;
        private Label label4;
        private NumericUpDown num_price;
        private Button btn_new;
        private Button btn_edit;
        private Button btn_delete;
        private Button btn_newgroup;
        private Button btn_tracking;
        private Button btn_select;
        private Button btn_close;
        private IContainer components = null;

        /// <summary>
        /// Both lists are refilled in place. lstInven is the grid's DataSource.
        /// </summary>
        List<ItemInfo> lstItemInfo = new List<ItemInfo>();
        List<CINVEN> lstInven = new List<CINVEN>();
        string e1 = "";
        string e2 = "";
        string e3 = "";

        public frm_inven()
        {
            InitializeComponent();
        }

        private void frm_inven_Load(object sender, EventArgs e)
        {
            // With no units configured the combo is empty, but a unit can still be typed.
            if (UTILITY.GlobalVar.units != null)
                cmb_unit.Items.AddRange(UTILITY.GlobalVar.units);

            // The picker has no edit fields; its grid takes their room.
            panel_edit.Visible = isEdit;
            btn_select.Visible = !isEdit;
            // Here the panel ends at 318 + 114 = 432 and the grid starts at 12, so the grid gets
            // height 420 and ends level with the tree.
            if (!isEdit)
                dataGridView1.Height = panel_edit.Bottom - dataGridView1.Top;

            if (UTILITY.GlobalVar.lanGuage == 1)
            {
                col_sku.HeaderText = "产品编号";
                col_descript.HeaderText = "产品名";
                col_unit.HeaderText = "单位";
                col_price.HeaderText = "单价";
                col_qty.HeaderText = "库存";
                label1.Text = "产品编号";
                label2.Text = "产品名";
                label3.Text = "单位";
                label4.Text = "单价";
                btn_new.Text = "新产品";
                btn_edit.Text = "修改";
                btn_delete.Text = "删除";
                btn_newgroup.Text = "新类别";
                btn_tracking.Text = "库存跟踪";
                btn_select.Text = "选择";
                btn_close.Text = "关闭";
                this.Text = "产品";
            }
            // Group 0 is the top-level parent id, so normally nothing gets selected and the grid
            // is filled for group 0.
            FillTree(0);
        }

        /// <summary>
        /// Rebuilds the tree from PopulateTreeView (parent_id 0 the top level) and selects the
        /// group node_id when it is there.
        /// </summary>
        private void FillTree(long node_id)
        {
            sqlite_utility.PopulateTreeView(lstItemInfo);
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            Dictionary<long, TreeNode> nodes = new Dictionary<long, TreeNode>();
            // All nodes are made before any is linked, so a child listed before its parent still
            // finds it.
            foreach (ItemInfo i in lstItemInfo)
                nodes[i.node_id] = new TreeNode(i.descript) { Tag = i.node_id };
            foreach (ItemInfo i in lstItemInfo)
            {
                // A node whose parent is not in the list goes to the top level instead of being
                // dropped.
                if (i.parent_id != 0 && nodes.ContainsKey(i.parent_id))
                    nodes[i.parent_id].Nodes.Add(nodes[i.node_id]);
                else
                    treeView1.Nodes.Add(nodes[i.node_id]);
            }
            treeView1.ExpandAll();
            treeView1.EndUpdate();
            // Setting SelectedNode raises AfterSelect, which fills the grid. The tree was just
            // cleared, so the event always fires.
            if (nodes.ContainsKey(node_id))
                treeView1.SelectedNode = nodes[node_id];
            else
                FillGrid(-1);
        }

        private long SelectedNodeId()
        {
            // Tags are always set as long in FillTree, so the unboxing holds.
            return treeView1.SelectedNode == null ? 0 : (long)treeView1.SelectedNode.Tag;
        }

        private CINVEN SelectedProduct()
        {
            // Rows are bound to lstInven, so a current row's item is always a CINVEN.
            return dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem as CINVEN;
        }

        /// <summary>
        /// Shows the selected group's products and selects the one with inv_id, if given.
        /// </summary>
        private void FillGrid(long inv_id)
        {
            sqlite_utility.GetInvenByNode(SelectedNodeId(), lstInven);
            // A plain List raises no change events, so the grid is unbound and rebound, its
            // CurrencyManager refreshed between: Mono throws on a position left past the list's end.
            dataGridView1.DataSource = null;
            ((CurrencyManager)BindingContext[lstInven]).Refresh();
            dataGridView1.DataSource = lstInven;
            // Setting CurrentCell raises SelectionChanged. inv_id -1 selects nothing on purpose,
            // and the grid's own first row stays current.
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (((CINVEN)r.DataBoundItem).inv_id == inv_id)
                    dataGridView1.CurrentCell = r.Cells[0];
            // This is called again so the fields also follow an empty grid or an id that was not
            // found.
            FillFields();
        }

        private void FillFields()
        {
            CINVEN c = SelectedProduct();
            txt_sku.Text = c == null ? "" : c.sku;
            txt_descript.Text = c == null ? "" : c.descript;
            cmb_unit.Text = c == null ? "" : c.unit;
            // Price must lie within num_price's 0 to 100000000, or setting Value throws
            // ArgumentOutOfRangeException.
            num_price.Value = c == null ? 0 : c.price;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FillGrid(-1);
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            FillFields();
        }

        private void btn_select_Click(object sender, EventArgs e)
        {
            selectedInven = SelectedProduct();
            // With no current row the picker stays open.
            if (selectedInven == null)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The fields as a product of the selected group, or null (with a message) when the
        /// group or the sku is missing.
        /// </summary>
        private CINVEN ProductFromFields()
        {
            if (UTILITY.GlobalVar.lanGuage == 0)
            {
                e1 = "Select a group";
                e2 = "Enter the sku";
            }
            else
            {
                e1 = "请选择类别";
                e2 = "请输入产品编号";
            }
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show(e1);
                return null;
            }
            if (txt_sku.Text.Trim() == "")
            {
                MessageBox.Show(e2);
                return null;
            }
            // Stock is not edited on this form, so qty is 0 and inv_id is 0 until set by the
            // caller.
            return new CINVEN(0, txt_sku.Text.Trim(), SelectedNodeId(), cmb_unit.Text.Trim(), txt_descript.Text.Trim(), 0, num_price.Value);
        }

        /// <summary>
        /// Shows the message for insertInven's or updateInven's result: -2 the sku is taken,
        /// -1 the save failed. Returns whether it was saved.
        /// </summary>
        private bool Saved(long result)
        {
            if (UTILITY.GlobalVar.lanGuage == 0)
            {
                e1 = "This sku is already used";
                e2 = "Save failed";
            }
            else
            {
                e1 = "此产品编号已存在";
                e2 = "保存失败";
            }
            // -2 is tested before the general negative case, which would also catch it.
            if (result == -2)
                MessageBox.Show(e1);
            else if (result < 0)
                MessageBox.Show(e2);
            // 0 counts as saved.
            return result >= 0;
        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            CINVEN c = ProductFromFields();
            if (c == null)
                return;
            long id = sqlite_utility.insertInven(c);
            // On success, the result is taken as the new product's inv_id so its row gets
            // selected.
            if (Saved(id))
                FillGrid(id);
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            CINVEN old = SelectedProduct();
            if (old == null)
                return;
            CINVEN c = ProductFromFields();
            if (c == null)
                return;
            // The group is always the selected one, which is the group the product was listed
            // under. So the refreshed grid still shows it.
            c.inv_id = old.inv_id;
            if (Saved(sqlite_utility.updateInven(c)))
                FillGrid(c.inv_id);
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            CINVEN c = SelectedProduct();
            if (c == null)
                return;
            e1 = UTILITY.GlobalVar.lanGuage == 0 ? "Delete the product " + c.sku + "?" : "删除产品 " + c.sku + "？";
            if (MessageBox.Show(e1, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            sqlite_utility.deleteInven(c.inv_id);
            // The current row falls back to the grid's first row.
            FillGrid(-1);
        }

        /// <summary>
        /// The new group goes under the selected group, or to the top level when none is selected.
        /// </summary>
        private void btn_newgroup_Click(object sender, EventArgs e)
        {
            if (UTILITY.GlobalVar.lanGuage == 0)
            {
                e1 = "Group name";
                e2 = "New Group";
                e3 = "Save failed";
            }
            else
            {
                e1 = "类别名";
                e2 = "新类别";
                e3 = "保存失败";
            }
            string value = "";
            // Cancel or a blank name adds nothing.
            if (ELRORENInput.inputbox.InputBox(e1, e2, ref value, 0) != DialogResult.OK || value.Trim() == "")
                return;
            long id = sqlite_utility.insertNode(value.Trim(), SelectedNodeId());
            if (id < 0)
            {
                MessageBox.Show(e3);
                return;
            }
            // Selecting the new group fills the grid with its products.
            FillTree(id);
        }

        private void btn_tracking_Click(object sender, EventArgs e)
        {
            CINVEN c = SelectedProduct();
            if (c == null)
                return;
            // A form shown with ShowDialog is not disposed on close, so the using does it.
            using (frm_inventrace f = new frm_inventrace())
            {
                f.inv_id = c.inv_id;
                f.ShowDialog();
            }
        }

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
            this.treeView1 = new TreeView();
            this.dataGridView1 = new DataGridView();
            this.col_sku = new DataGridViewTextBoxColumn();
            this.col_descript = new DataGridViewTextBoxColumn();
            this.col_unit = new DataGridViewTextBoxColumn();
            this.col_price = new DataGridViewTextBoxColumn();
            this.col_qty = new DataGridViewTextBoxColumn();
            this.panel_edit = new Panel();
            this.label1 = new Label();
            this.txt_sku = new TextBox();
            this.label2 = new Label();
            this.txt_descript = new TextBox();
            this.label3 = new Label();
            this.cmb_unit = new ComboBox();
            this.label4 = new Label();
            this.num_price = new NumericUpDown();
            this.btn_new = new Button();
            this.btn_edit = new Button();
            this.btn_delete = new Button();
            this.btn_newgroup = new Button();
            this.btn_tracking = new Button();
            this.btn_select = new Button();
            this.btn_close = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.num_price)).BeginInit();
            this.panel_edit.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(200, 420);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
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
            this.dataGridView1.Location = new Point(224, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(530, 300);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // col_sku
            // 
            this.col_sku.DataPropertyName = "sku";
            this.col_sku.HeaderText = "sku";
            this.col_sku.Name = "col_sku";
            this.col_sku.Width = 100;
            // 
            // col_descript
            // 
            this.col_descript.DataPropertyName = "descript";
            this.col_descript.HeaderText = "name";
            this.col_descript.Name = "col_descript";
            this.col_descript.Width = 180;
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
            this.col_price.Width = 70;
            // 
            // col_qty
            // 
            this.col_qty.DataPropertyName = "qty";
            this.col_qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.col_qty.HeaderText = "stock";
            this.col_qty.Name = "col_qty";
            this.col_qty.Width = 70;
            // 
            // panel_edit
            // 
            this.panel_edit.Controls.Add(this.label1);
            this.panel_edit.Controls.Add(this.txt_sku);
            this.panel_edit.Controls.Add(this.label2);
            this.panel_edit.Controls.Add(this.txt_descript);
            this.panel_edit.Controls.Add(this.label3);
            this.panel_edit.Controls.Add(this.cmb_unit);
            this.panel_edit.Controls.Add(this.label4);
            this.panel_edit.Controls.Add(this.num_price);
            this.panel_edit.Controls.Add(this.btn_new);
            this.panel_edit.Controls.Add(this.btn_edit);
            this.panel_edit.Controls.Add(this.btn_delete);
            this.panel_edit.Controls.Add(this.btn_newgroup);
            this.panel_edit.Controls.Add(this.btn_tracking);
            this.panel_edit.Location = new Point(224, 318);
            this.panel_edit.Name = "panel_edit";
            this.panel_edit.Size = new Size(530, 114);
            this.panel_edit.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new Point(0, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 18);
            this.label1.Text = "sku";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_sku
            // 
            this.txt_sku.Location = new Point(66, 8);
            this.txt_sku.Name = "txt_sku";
            this.txt_sku.Size = new Size(150, 20);
            this.txt_sku.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new Point(226, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 18);
            this.label2.Text = "name";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txt_descript
            // 
            this.txt_descript.Location = new Point(292, 8);
            this.txt_descript.Name = "txt_descript";
            this.txt_descript.Size = new Size(230, 20);
            this.txt_descript.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new Point(0, 40);
            this.label3.Name = "label3";
            this.label3.Size = new Size(60, 18);
            this.label3.Text = "unit";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmb_unit
            // 
            this.cmb_unit.Location = new Point(66, 40);
            this.cmb_unit.Name = "cmb_unit";
            this.cmb_unit.Size = new Size(100, 21);
            this.cmb_unit.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new Point(226, 40);
            this.label4.Name = "label4";
            this.label4.Size = new Size(60, 18);
            this.label4.Text = "price";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // num_price
            // 
            this.num_price.DecimalPlaces = 2;
            this.num_price.Location = new Point(292, 40);
            this.num_price.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.num_price.Name = "num_price";
            this.num_price.Size = new Size(120, 20);
            this.num_price.TabIndex = 3;
            this.num_price.TextAlign = HorizontalAlignment.Right;
            // 
            // btn_new
            // 
            this.btn_new.Location = new Point(0, 80);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new Size(95, 23);
            this.btn_new.TabIndex = 4;
            this.btn_new.Text = "New Product";
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new EventHandler(this.btn_new_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.Location = new Point(105, 80);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new Size(95, 23);
            this.btn_edit.TabIndex = 5;
            this.btn_edit.Text = "Edit";
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new EventHandler(this.btn_edit_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Location = new Point(210, 80);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new Size(95, 23);
            this.btn_delete.TabIndex = 6;
            this.btn_delete.Text = "Delete";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new EventHandler(this.btn_delete_Click);
            // 
            // btn_newgroup
            // 
            this.btn_newgroup.Location = new Point(315, 80);
            this.btn_newgroup.Name = "btn_newgroup";
            this.btn_newgroup.Size = new Size(95, 23);
            this.btn_newgroup.TabIndex = 7;
            this.btn_newgroup.Text = "New Group";
            this.btn_newgroup.UseVisualStyleBackColor = true;
            this.btn_newgroup.Click += new EventHandler(this.btn_newgroup_Click);
            // 
            // btn_tracking
            // 
            this.btn_tracking.Location = new Point(420, 80);
            this.btn_tracking.Name = "btn_tracking";
            this.btn_tracking.Size = new Size(95, 23);
            this.btn_tracking.TabIndex = 8;
            this.btn_tracking.Text = "Tracking";
            this.btn_tracking.UseVisualStyleBackColor = true;
            this.btn_tracking.Click += new EventHandler(this.btn_tracking_Click);
            // 
            // btn_select
            // 
            this.btn_select.Location = new Point(560, 445);
            this.btn_select.Name = "btn_select";
            this.btn_select.Size = new Size(90, 23);
            this.btn_select.TabIndex = 3;
            this.btn_select.Text = "Select";
            this.btn_select.UseVisualStyleBackColor = true;
            this.btn_select.Click += new EventHandler(this.btn_select_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new Point(664, 445);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new Size(90, 23);
            this.btn_close.TabIndex = 4;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            // 
            // frm_inven
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(766, 480);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel_edit);
            this.Controls.Add(this.btn_select);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frm_inven";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Products";
            this.Load += new EventHandler(this.frm_inven_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.num_price)).EndInit();
            this.panel_edit.ResumeLayout(false);
            this.panel_edit.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
