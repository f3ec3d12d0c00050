using System.ComponentModel;
using System.Windows.Forms;

namespace Appointment
{
    public partial class frm_MakeAppt : Form
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Every calendar starts its weeks on Monday, to match the grid's MON to SUN columns and
        /// the form's Monday-based week math.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_MakeAppt));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.TW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.button1 = new System.Windows.Forms.Button();
            this.monthCalendar2 = new System.Windows.Forms.MonthCalendar();
            this.monthCalendar3 = new System.Windows.Forms.MonthCalendar();
            this.monthCalendar4 = new System.Windows.Forms.MonthCalendar();
            this.monthCalendar5 = new System.Windows.Forms.MonthCalendar();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.contactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receivingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shippingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockLossToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            // A fixed height shows both lines (date, weekday) of each header; Mono does not grow
            // an auto-sized header for them.
            this.dataGridView1.ColumnHeadersHeight = 44;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TW,
            this.W1,
            this.W2,
            this.W3,
            this.W4,
            this.W5,
            this.W6,
            this.W7});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(41, 275);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            // The week is not for typing: a cell left in edit mode would overwrite a booked name.
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.Size = new System.Drawing.Size(1430, 600);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // TW
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TW.DefaultCellStyle = dataGridViewCellStyle3;
            this.TW.FillWeight = 135.9297F;
            this.TW.HeaderText = "TIME";
            this.TW.MinimumWidth = 6;
            this.TW.Name = "TW";
            this.TW.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TW.Width = 125;
            // 
            // W1
            // 
            this.W1.FillWeight = 487.3096F;
            this.W1.HeaderText = "MON";
            this.W1.MinimumWidth = 6;
            this.W1.Name = "W1";
            this.W1.Width = 125;
            // 
            // W2
            // 
            this.W2.FillWeight = 15.76158F;
            this.W2.HeaderText = "TUE";
            this.W2.MinimumWidth = 6;
            this.W2.Name = "W2";
            this.W2.Width = 125;
            // 
            // W3
            // 
            this.W3.FillWeight = 15.36549F;
            this.W3.HeaderText = "WED";
            this.W3.MinimumWidth = 6;
            this.W3.Name = "W3";
            this.W3.Width = 125;
            // 
            // W4
            // 
            this.W4.FillWeight = 16.47447F;
            this.W4.HeaderText = "THU";
            this.W4.MinimumWidth = 6;
            this.W4.Name = "W4";
            this.W4.Width = 125;
            // 
            // W5
            // 
            this.W5.FillWeight = 21.25113F;
            this.W5.HeaderText = "FRI";
            this.W5.MinimumWidth = 6;
            this.W5.Name = "W5";
            this.W5.Width = 125;
            // 
            // W6
            // 
            this.W6.FillWeight = 35.24413F;
            this.W6.HeaderText = "SAT";
            this.W6.MinimumWidth = 6;
            this.W6.Name = "W6";
            this.W6.Width = 125;
            // 
            // W7
            // 
            this.W7.FillWeight = 72.66385F;
            this.W7.HeaderText = "SUN";
            this.W7.MinimumWidth = 6;
            this.W7.Name = "W7";
            this.W7.Width = 125;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.monthCalendar1.Font = new System.Drawing.Font("Microsoft YaHei", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar1.Location = new System.Drawing.Point(38, 38);
            this.monthCalendar1.Margin = new System.Windows.Forms.Padding(12, 11, 12, 11);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 3;
            this.monthCalendar1.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1176, 340);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 28);
            this.button1.TabIndex = 4;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // monthCalendar2
            // 
            this.monthCalendar2.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.monthCalendar2.Location = new System.Drawing.Point(331, 38);
            this.monthCalendar2.Name = "monthCalendar2";
            this.monthCalendar2.ShowToday = false;
            this.monthCalendar2.TabIndex = 5;
            this.monthCalendar2.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.monthCalendar2.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar2_DateSelected);
            // 
            // monthCalendar3
            // 
            this.monthCalendar3.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.monthCalendar3.Location = new System.Drawing.Point(625, 38);
            this.monthCalendar3.Name = "monthCalendar3";
            this.monthCalendar3.ShowToday = false;
            this.monthCalendar3.TabIndex = 6;
            this.monthCalendar3.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.monthCalendar3.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar3_DateSelected);
            // 
            // monthCalendar4
            // 
            this.monthCalendar4.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.monthCalendar4.Location = new System.Drawing.Point(919, 38);
            this.monthCalendar4.Name = "monthCalendar4";
            this.monthCalendar4.ShowToday = false;
            this.monthCalendar4.TabIndex = 7;
            this.monthCalendar4.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.monthCalendar4.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar4_DateSelected);
            // 
            // monthCalendar5
            // 
            this.monthCalendar5.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.monthCalendar5.Location = new System.Drawing.Point(1212, 38);
            this.monthCalendar5.Name = "monthCalendar5";
            this.monthCalendar5.ShowToday = false;
            this.monthCalendar5.TabIndex = 8;
            this.monthCalendar5.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.monthCalendar5.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar5_DateSelected);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contactsToolStripMenuItem,
            this.ordersToolStripMenuItem,
            this.productsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1512, 28);
            this.menuStrip1.TabIndex = 9;
            // 
            // contactsToolStripMenuItem
            // 
            this.contactsToolStripMenuItem.Name = "contactsToolStripMenuItem";
            this.contactsToolStripMenuItem.Text = "Contacts";
            this.contactsToolStripMenuItem.Click += new System.EventHandler(this.contactsToolStripMenuItem_Click);
            // 
            // ordersToolStripMenuItem
            // 
            this.ordersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.receivingToolStripMenuItem,
            this.shippingToolStripMenuItem,
            this.stockLossToolStripMenuItem});
            this.ordersToolStripMenuItem.Name = "ordersToolStripMenuItem";
            this.ordersToolStripMenuItem.Text = "Orders";
            // 
            // receivingToolStripMenuItem
            // 
            this.receivingToolStripMenuItem.Name = "receivingToolStripMenuItem";
            this.receivingToolStripMenuItem.Tag = 1;
            this.receivingToolStripMenuItem.Text = "Receiving";
            this.receivingToolStripMenuItem.Click += new System.EventHandler(this.orderToolStripMenuItem_Click);
            // 
            // shippingToolStripMenuItem
            // 
            this.shippingToolStripMenuItem.Name = "shippingToolStripMenuItem";
            this.shippingToolStripMenuItem.Tag = 0;
            this.shippingToolStripMenuItem.Text = "Shipping";
            this.shippingToolStripMenuItem.Click += new System.EventHandler(this.orderToolStripMenuItem_Click);
            // 
            // stockLossToolStripMenuItem
            // 
            this.stockLossToolStripMenuItem.Name = "stockLossToolStripMenuItem";
            this.stockLossToolStripMenuItem.Tag = 2;
            this.stockLossToolStripMenuItem.Text = "Stock Loss";
            this.stockLossToolStripMenuItem.Click += new System.EventHandler(this.orderToolStripMenuItem_Click);
            // 
            // productsToolStripMenuItem
            // 
            this.productsToolStripMenuItem.Name = "productsToolStripMenuItem";
            this.productsToolStripMenuItem.Text = "Products";
            this.productsToolStripMenuItem.Click += new System.EventHandler(this.productsToolStripMenuItem_Click);
            // 
            // frm_MakeAppt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1512, 897);
            this.Controls.Add(this.monthCalendar5);
            this.Controls.Add(this.monthCalendar4);
            this.Controls.Add(this.monthCalendar3);
            this.Controls.Add(this.monthCalendar2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_MakeAppt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Appointment";
            this.Load += new System.EventHandler(this.frm_MakeAppt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        DataGridView dataGridView1;
        /// <summary>
        /// The Name strings monthCalendar1 to monthCalendar5 must keep their final digit, because
        /// doCalenderSelect reads it as the calendar index.
        /// </summary>
        MonthCalendar monthCalendar1;
        Button button1;
        DataGridViewTextBoxColumn TW;
        DataGridViewTextBoxColumn W1;
        DataGridViewTextBoxColumn W2;
        DataGridViewTextBoxColumn W3;
        DataGridViewTextBoxColumn W4;
        DataGridViewTextBoxColumn W5;
        DataGridViewTextBoxColumn W6;
        DataGridViewTextBoxColumn W7;
        MonthCalendar monthCalendar2;
        MonthCalendar monthCalendar3;
        MonthCalendar monthCalendar4;
        MonthCalendar monthCalendar5;
        MenuStrip menuStrip1;
        ToolStripMenuItem contactsToolStripMenuItem;
        ToolStripMenuItem ordersToolStripMenuItem;
        ToolStripMenuItem receivingToolStripMenuItem;
        ToolStripMenuItem shippingToolStripMenuItem;
        ToolStripMenuItem stockLossToolStripMenuItem;
        ToolStripMenuItem productsToolStripMenuItem;
    }
}
