/*
 * Shows, for one inventory item, the receiving or shipping records of a chosen year in a list,
 * with a money total. On load the form builds the list columns in English or Chinese, sets the
 * year box to the current year and fills the list. Changing the year or the receiving/shipping
 * choice refills it. FreshListView turns the year, the radio choice and the public inv_id into a
 * WHERE clause, and FillListView runs it against view_srHistory, rebuilds the rows and sums price
 * times quantity into the total box. The caller must set inv_id before the form loads, because the
 * first fill already uses it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using Appointment;

namespace INVEN
{
	/// <summary>
	/// Summary description for frm_inventrace.
	/// </summary>
	public class frm_inventrace : System.Windows.Forms.Form
	{
		#region Class Member Declarations
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_total;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.ListView listView1;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Read once when the form is created, and used for a new connection on every fill.
		/// </summary>
		string connetionString = Appointment.sqlite_utility.strSqliteSource;
		/// <summary>
		/// These three are replaced with new objects on each call to FillListView rather than
		/// reused.
		/// </summary>
		SQLiteConnection sqlCnn = null;
		SQLiteCommand sqlCmd = null;
		SQLiteDataAdapter adapter = null;

        /// <summary>
        /// Item whose history is listed; it goes into every query's WHERE clause.
        /// </summary>
        public long inv_id;
        public CINVEN selectedInven = null;
        public string invtype = "";
        string e1 = "";
        string e2 = "";
        string e3 = "";
        List<Appointment.ItemInfo> lstItemInfo = new List<Appointment.ItemInfo>();

        #endregion

        public frm_inventrace()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Fires both when radioButton1 becomes checked and when it becomes unchecked, so choosing
		/// either option of the pair reloads the list through this one handler.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			FreshListView();
		}

		/// <summary>
		/// Refills the list when a year is picked, but skips the refill while the form caption is
		/// empty.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.Text == "") return;
			FreshListView();
		}

		private void frm_inventrace_Load(object sender, System.EventArgs e)
		{
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            comboBox3.Text = DateTime.Now.Year.ToString();
            int intRe = Appointment.sqlite_utility.PopulateTreeView(lstItemInfo);
            invtype = "";

			// Columns are added in the same order that FillListView adds sub-items. The English
			// branch sizes them by index 0 to 9 and the Chinese branch looks them up by key, so
			// both must stay aligned with that order.
			if (UTILITY.GlobalVar.lanGuage == 0)
			{
				// Language is English
				listView1.Columns.Add("sr_id", "Order No");
				listView1.Columns[0].Width = 100;
				listView1.Columns.Add("company", "Company");
				listView1.Columns[1].Width = 100;
				listView1.Columns.Add("date", "Date");
				listView1.Columns[2].Width = 100;
				listView1.Columns.Add("sku", "sku");
				listView1.Columns[3].Width = 80;
				listView1.Columns.Add("descript", "Name");
				listView1.Columns[4].Width = 200;
				listView1.Columns.Add("unit", "unit");
				listView1.Columns[5].Width = 60;
				listView1.Columns.Add("qty", "qty");
                listView1.Columns[6].Width = 60;
                listView1.Columns[6].TextAlign = HorizontalAlignment.Right;
                listView1.Columns.Add("price", "price");
				listView1.Columns[7].Width = 60;
				listView1.Columns[7].TextAlign = HorizontalAlignment.Right;
				listView1.Columns.Add("isReceiving", "isReceiving");
				// Width 0 keeps the isReceiving value in each row but hides its column.
				listView1.Columns[8].Width = 0;
				listView1.Columns.Add("amout", "amout");
				listView1.Columns[9].Width = 80;
				listView1.Columns[9].TextAlign = HorizontalAlignment.Right;

			}
			else
			{
                listView1.Columns.Add("sr_id", "订单号");
				listView1.Columns["sr_id"].Width = 100;
				listView1.Columns.Add("company", "公司名");
				listView1.Columns["company"].Width = 100;
				listView1.Columns.Add("date", "日期");
				listView1.Columns["date"].Width = 100;
				listView1.Columns.Add("sku", "产品编号");
				listView1.Columns["sku"].Width = 80;
				listView1.Columns.Add("descript", "产品名");
				listView1.Columns["descript"].Width = 200;
				listView1.Columns.Add("unit", "单位");
				listView1.Columns["unit"].Width = 60;
                listView1.Columns.Add("qty", "数量");
                listView1.Columns["qty"].TextAlign = HorizontalAlignment.Right;
                listView1.Columns["qty"].Width = 60;
                listView1.Columns.Add("price", "单价");
                listView1.Columns["price"].Width = 60;
                listView1.Columns["price"].TextAlign = HorizontalAlignment.Right;
                listView1.Columns.Add("isReceiving", "isReceiving");
				listView1.Columns["isReceiving"].Width = 0;
				listView1.Columns.Add("amout", "金额");
				listView1.Columns["amout"].Width = 80;
				listView1.Columns["amout"].TextAlign = HorizontalAlignment.Right;
                // Only the Chinese branch retitles the labels, radio buttons and caption; English
                // uses the designer texts.
                label1.Text = "合计：";
                label2.Text = "年份";
                radioButton1.Text = "入库";
                radioButton2.Text = "出库";
                this.Text = "库存跟踪";
        }
            // First fill, done after the columns exist so the sub-items line up with them.
            FreshListView();
		}
		private void FreshListView()
		{
			// A year that does not parse, such as the blank first entry of the year box, returns
			// early and leaves the list as it was.
			string yr = comboBox3.Text;
			int year;
			if (!Int32.TryParse(yr, out year)) return;
			// The bounds are compared as text, so date must be stored year first, e.g. 2024 gives
			// the range "2024/01/01" up to but not including "2025/01/01".
			string y1 = year.ToString() + "/01/01";
			string y2 = (year + 1).ToString() + "/01/01";
			// Receiving selects isReceiving=1 and shipping selects 0; inv_id is a long, so it goes
			// into the SQL as plain digits.
			if (radioButton1.Checked)
				FillListView("where date>='" + y1 + "' and date<'" + y2 + "' and isReceiving=1 and inv_id = " + inv_id.ToString() + " order by date desc  ");
			else
				FillListView("where date>='" + y1 + "' and date<'" + y2 + "' and isReceiving=0 and inv_id = " + inv_id.ToString()+ " order by date desc  ");
		}
		
        private void FillListView(string where)
        {
            try
            {
                adapter = new SQLiteDataAdapter();
                DataSet ds = new DataSet();
                sqlCnn = new SQLiteConnection(connetionString);
                string strSQL = null;
                // SQLite's printf returns the amount as text with two decimals, for example qty 3
                // and price 1.5 give "4.50". The filter and ordering come entirely from the
                // caller's string.
                strSQL = "Select sr_id, company,date,sku,descript,unit,qty,price,isReceiving, printf('%.2f',qty*price) as amout  from view_srHistory " + where;

				sqlCnn.Open();
                sqlCmd = new SQLiteCommand(strSQL, sqlCnn);
                adapter.SelectCommand = sqlCmd;
                adapter.Fill(ds);
                DataTable dt = ds.Tables[0];
                // Clearing first makes each refill replace the rows instead of appending to them.
                listView1.Items.Clear();
                string sID;
                foreach (DataRow row in dt.Rows)
                {
                    sID = row["sr_id"].ToString();
                    ListViewItem itemi = new ListViewItem(sID);
                    sID = row["company"].ToString();
                    itemi.SubItems.Add(sID);
                    sID = row["date"].ToString();
                    itemi.SubItems.Add(sID);
                    sID = row["sku"].ToString();
                    itemi.SubItems.Add(sID);
                    sID = row["descript"].ToString();
                    itemi.SubItems.Add(sID);
                    sID = row["unit"].ToString();
                    itemi.SubItems.Add(sID);
                    sID = row["qty"].ToString();
                    itemi.SubItems.Add(sID);
                    sID = row["price"].ToString();
                    itemi.SubItems.Add(sID);
                    // DataTable column lookup falls back to a case-insensitive match, so the
                    // lowercase name still finds isReceiving.
                    sID = row["isreceiving"].ToString();
                    itemi.SubItems.Add(sID);
                    sID = row["amout"].ToString();
                    itemi.SubItems.Add(sID);

                    listView1.Items.Add(itemi);
                }

                // The total is recomputed from raw price and qty rather than from the rounded
                // amout text; for example, rows of 4 at 2.5 and 3 at 1 give 13. The loop stops at
                // the first row whose price or qty does not parse, so that row and all later rows
                // are left out of the sum.
                double sum = 0;
                foreach (DataRow row in dt.Rows)
                {
                    double d;
                    if (!double.TryParse(row["price"].ToString(),out d))
                    {
                        break;
                    }
                    double dq;
                    if (!double.TryParse(row["qty"].ToString(), out dq))
                    {
                        break;
                    }
                    sum = sum + d * dq;
                }
                // Written with default double formatting, with no fixed decimal places.
                txt_total.Text = sum.ToString();
                adapter.Dispose();
                sqlCmd.Dispose();
                sqlCnn.Close();
            }
            catch (Exception)
            {
                // Any failure, from opening the connection to a bad query or row, lands here with
                // the same message, and the connection is closed if one was created.
                if (sqlCnn != null) sqlCnn.Close();
                MessageBox.Show("Can not open connection ! ");
            }

        }
      
		/// <summary>
		/// Releases the designer's components only when called with disposing true, then lets the
		/// base form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_inventrace));
            comboBox3 = new ComboBox();
            label2 = new Label();
            txt_total = new TextBox();
            label1 = new Label();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            listView1 = new ListView();
            SuspendLayout();
            // 
            // comboBox3
            // 
            comboBox3.FormattingEnabled = true;
            comboBox3.Items.AddRange(new object[] { "", "2022", "2023", "2024", "2025", "2026", "2027", "2028", "2029", "2030" });
            comboBox3.Location = new System.Drawing.Point(199, 22);
            comboBox3.Margin = new Padding(2);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new System.Drawing.Size(122, 24);
            comboBox3.TabIndex = 37;
            comboBox3.SelectedIndexChanged += comboBox3_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(135, 25);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(59, 20);
            label2.TabIndex = 38;
            label2.Text = "Year";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_total
            // 
            txt_total.Location = new System.Drawing.Point(755, 22);
            txt_total.Name = "txt_total";
            txt_total.ReadOnly = true;
            txt_total.Size = new System.Drawing.Size(100, 22);
            txt_total.TabIndex = 36;
            txt_total.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(690, 26);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(59, 16);
            label1.TabIndex = 35;
            label1.Text = "Total :";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new System.Drawing.Point(558, 23);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(81, 20);
            radioButton2.TabIndex = 34;
            radioButton2.Text = "Shipping";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Location = new System.Drawing.Point(444, 23);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(89, 20);
            radioButton1.TabIndex = 33;
            radioButton1.TabStop = true;
            radioButton1.Text = "Receiving";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.CheckedChanged += radioButton1_CheckedChanged;
            // 
            // listView1
            // 
            listView1.AllowDrop = true;
            listView1.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            listView1.HideSelection = false;
            listView1.Location = new System.Drawing.Point(55, 64);
            listView1.Margin = new Padding(4);
            listView1.Name = "listView1";
            listView1.Size = new System.Drawing.Size(1220, 549);
            listView1.Sorting = SortOrder.None;
            listView1.TabIndex = 32;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            // 
            // frm_inventrace
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1339, 669);
            Controls.Add(comboBox3);
            Controls.Add(label2);
            Controls.Add(txt_total);
            Controls.Add(label1);
            Controls.Add(radioButton2);
            Controls.Add(radioButton1);
            Controls.Add(listView1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frm_inventrace";
            Text = "Inventory Tracking";
            Load += frm_inventrace_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
