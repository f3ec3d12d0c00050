/*
 * A contact picker and manager: it lists rows of the cust_info table filtered by contact type
 * (isvender 0, 1 or 2) and an optional company-name prefix, then lets the user add, edit, delete
 * or pick a contact, or open appointment, billing, scan and notes forms for the selected row. A
 * caller can set isReceiving before showing the form to lock the type; button1 hands the choice
 * back through selectedCust and isReceiving and closes with DialogResult.OK. Every reload goes
 * through query, which appends strWhere to a SELECT and rebinds the grid from lstCust. The message
 * fields e1 to e4 are reassigned by each handler from GlobalVar.lanGuage just before use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UTILITY;
namespace Appointment {
    public partial class frm_cust : Form {
        /// <summary>
        /// SQL condition for the current listing, rebuilt from the radio buttons (and, in
        /// button7_Click, the search box) before each call to query.
        /// </summary>
        private string strWhere;
        /// <summary>
        /// Row the user picked with button1; stays null if the dialog closes without a selection.
        /// </summary>
        public CustInfo selectedCust = null;
        /// <summary>
        /// Rows from the last query, or the last DeleteCust result;
        /// deleteCustomerToolStripMenuItem_Click removes from it and rebinds the grid, so it must
        /// stay the list the grid shows.
        /// </summary>
        public List<CustInfo> lstCust = new List<CustInfo>();
        /// <summary>
        /// Contact type, set by the caller before the form loads: 0 customer, 1 vendor, 2 the third
        /// kind (isvender=2); any other value, -1 by default, leaves the type selectable.
        /// button1_Click writes the chosen type back here.
        /// </summary>
        public int isReceiving = -1;
        /// <summary>
        /// Message texts shared by all handlers; each handler fills them for the current language,
        /// so with a language other than 0 or 1 they keep whatever an earlier handler left,
        /// initially empty.
        /// </summary>
        string e1 = "", e2 = "", e3 = "", e4 = "";
        public frm_cust() {
            InitializeComponent(); }
        /// <summary>
        /// Applies the preset type, styles the grid, runs the first query and localizes texts; the
        /// order matters because strWhere is derived from the radio state set just above it.
        /// </summary>
        private void cust_Load(object sender, EventArgs e) {
            // A preset type of 0, 1 or 2 checks its radio button and disables groupBox1, so the
            // user cannot switch to another type.
            if (isReceiving == 0) {
                this.rd_customer.Checked = true; this.rd_vender.Checked = false; rd_lost.Checked = false; groupBox1.Enabled = false;
            } else if (isReceiving == 1) {
                this.rd_customer.Checked = false; this.rd_vender.Checked = true; rd_lost.Checked = false; groupBox1.Enabled = false;
            } else if (isReceiving == 2) {
                this.rd_customer.Checked = false; this.rd_vender.Checked = false; rd_lost.Checked = true; groupBox1.Enabled = false;
            } else {
                // No preset: customers are listed first, overriding the designer's default of
                // Vendor.
                rd_customer.Checked = true; rd_vender.Checked = false; }
            button7.TabStop = false;
            button7.FlatStyle = FlatStyle.Flat;
            button7.FlatAppearance.BorderSize = 0;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.White;
            dataGridView1.AutoGenerateColumns = false;
            // "company like '%'" matches every non-null company, so the first load shows all
            // contacts of the chosen type.
            if (rd_vender.Checked) strWhere = "isvender=1 and  company like '%'";
            else if (rd_customer.Checked) strWhere = "isvender=0 and  company like '%'";
            else strWhere = "isvender=2 and  company like '%'";
            query(strWhere);
            // Blanks the header of column 0, the hidden cust_id column that other handlers read
            // ids from.
            dataGridView1.Columns[0].HeaderText = "";
            if (GlobalVar.lanGuage == 1) btn_appt.Text = "预约";
            // The vendor preset (1) has its own text set and never attaches the radio click
            // handlers; since groupBox1 is disabled in that case the radios cannot be clicked
            // anyway.
            if (isReceiving == 1) {
                // In English only a few texts are set, to the same values the designer gives; in
                // Chinese most visible texts are replaced.
                switch (GlobalVar.lanGuage) {
                    case 0: // "English";
                        this.custerToolStripMenuItem.Text = "Contact";
                        this.companyInfoToolStripMenuItem.Text = "About Contact";
                        button1.Text = "Select Contact";
                        this.label4.Text = "User ID:  " + GlobalVar.user_id.ToString() + "  " + GlobalVar.login_name;
                        break ;
                    case 1: // "中文"
                        this.custerToolStripMenuItem.Text = "联系人";
                        this.deleteCustomerToolStripMenuItem.Text = "删除";
                        this.newCustomerToolStripMenuItem.Text = "增加";
                        this.editCustomerToolStripMenuItem.Text = "修改";
                        this.companyInfoToolStripMenuItem.Text = "关于联系人";
                        this.scanToolStripMenuItem.Text = "扫描";
                        this.accountingToolStripMenuItem.Text = "财务";
                        this.billHistoryToolStripMenuItem.Text = "账单";
                        this.billSummaryToolStripMenuItem.Text = "账单统计";
                        button1.Text = "选择联系人";
                        button3.Text = "取消";
                        this.rd_vender.Text = "供应商";
                        this.rd_customer.Text = "客户";
                        rd_lost.Text = "损耗";
                        this.dataGridView1.Columns["first_name"].HeaderText = "姓氏";
                        this.dataGridView1.Columns["last_name"].HeaderText = "名字";
                        this.dataGridView1.Columns["company"].HeaderText = "公司";
                        this.dataGridView1.Columns["phone_cell"].HeaderText = "电话";
                        this.dataGridView1.Columns["email"].HeaderText = "邮箱";
                        this.label4.Text = "工号:  " + GlobalVar.user_id.ToString() + "  " + GlobalVar.login_name;
                        label1.Text = "查询公司";
                        this.Text = "联系人信息";
                        break ;
                    default:
                        break ;
                }
            } else {
                // Shared by the no-preset case and presets 0 and 2; only with no preset is
                // groupBox1 still enabled, so only then can the handlers attached below run.
                switch (GlobalVar.lanGuage) {
                    case 0: // English";
                        this.label4.Text = "User ID:  " + GlobalVar.user_id.ToString() + "  " + GlobalVar.login_name;
                        break ;
                    case 1: // "中文"
                        this.custerToolStripMenuItem.Text = "联系人";
                        this.deleteCustomerToolStripMenuItem.Text = "删除";
                        this.newCustomerToolStripMenuItem.Text = "增加";
                        this.editCustomerToolStripMenuItem.Text = "修改";
                        this.companyInfoToolStripMenuItem.Text = "关于联系人";
                        this.scanToolStripMenuItem.Text = "扫描";
                        this.accountingToolStripMenuItem.Text = "财务";
                        this.billHistoryToolStripMenuItem.Text = "账单";
                        this.billSummaryToolStripMenuItem.Text = "账单统计";
                        button1.Text = "选择联系人";
                        button3.Text = "取消";
                        this.rd_vender.Text = "供应商";
                        this.rd_customer.Text = "客户";
                        rd_lost.Text = "损耗";
                        this.dataGridView1.Columns["first_name"].HeaderText = "姓氏";
                        this.dataGridView1.Columns["last_name"].HeaderText = "名字";
                        this.dataGridView1.Columns["company"].HeaderText = "公司";
                        this.dataGridView1.Columns["phone_cell"].HeaderText = "电话";
                        this.dataGridView1.Columns["email"].HeaderText = "邮箱";
                        this.label4.Text = "工号:  " + GlobalVar.user_id.ToString() + "  " + GlobalVar.login_name;
                        this.label1.Text = "查询公司";
                        this.Text = "联系人信息";
                        break ;
                    default:
                        break ;
                }
                // Any click on a type radio clears the search box and reloads the full list for
                // that type through RadioButton_Click.
                rd_vender.Click += RadioButton_Click;
                rd_customer.Click += RadioButton_Click;
                rd_lost.Click += RadioButton_Click;
            }
        }
        /// <summary>
        /// Opens the appointment form for the selected contact; does nothing when no row is
        /// selected.
        /// </summary>
        private void btn_appt_Click(object sender, EventArgs e) {
            if (dataGridView1.SelectedRows.Count == 0) return;
            // Column 0 is the hidden cust_id column; the unboxing cast needs its value to be a
            // long, otherwise it throws InvalidCastException.
            long cust_id = (long)dataGridView1.SelectedRows[0].Cells[0].Value;
            frm_appt f = new frm_appt();
            f.cust_id = cust_id;
            f.ShowDialog();
        }

        /// <summary>
        /// Loads contacts matching strWhere into lstCust and rebinds the grid; strWhere is placed
        /// after "where" as is, so it must be a complete condition.
        /// </summary>
        private void query(string strWhere) {
            // Cleared before the helper runs; the helper receives the list by ref and so may fill
            // it or replace the instance.
            lstCust.Clear();
            string strQuery = "SELECT* FROM cust_info where " + strWhere;
            int retVal = sqlite_utility.getCustList_dapper(strQuery, ref lstCust);
            switch (GlobalVar.lanGuage) {
                case 0: // English";
                    e1 = "Search failed.";
                    e2 = "Update success.";
                    break ;
                case 1: // "中文"
                    e1 = "搜寻失败。";
                    e2 = "更新成功。";
                    break ;
                default:
                    break ;
            }
            // -1 shows the search-failed text and ends the whole process through
            // Environment.Exit(0); 0 leaves the grid empty; any other value binds the list through
            // a new BindingSource.
            if (retVal == -1) {
                MessageBox.Show(e1);
                dataGridView1.DataSource = null;
                System.Environment.Exit(0);
            } else if (retVal == 0) {
                dataGridView1.DataSource = null;
            } else {
                BindingSource bs = new BindingSource();
                bs.DataSource = lstCust;
                dataGridView1.DataSource = bs;
            }
        }
        /// <summary>
        /// Hidden by the designer; when shown, setting DialogResult on a modal form closes it and
        /// returns Cancel to the caller.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Opens billing for the selected contact: vendors (isvender 1) get isReceive 0, while
        /// customers and type 2 get isReceive 1.
        /// </summary>
        private void billHistoryToolStripMenuItem_Click(object sender, EventArgs e) {
            if (dataGridView1.SelectedRows.Count > 0) {
                CustInfo cust = (CustInfo)dataGridView1.SelectedRows[0].DataBoundItem;
                INVEN.frm_billing csr = new INVEN.frm_billing();
                if(cust.isvender== 1) csr.isReceive = 0;
                else csr.isReceive = 1;
                csr.cust=cust;
                csr.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the accounting summary, which needs no selected row.
        /// </summary>
        private void billSummaryToolStripMenuItem_Click(object sender, EventArgs e) {
            INVEN.frm_accounting csr = new INVEN.frm_accounting();
            csr.ShowDialog();
        }

        /// <summary>
        /// Adds a contact of the checked type; vendors and customers go through frm_newcust, while
        /// type 2 is inserted directly as a fixed "stocktake" record without any dialog.
        /// </summary>
        private void newCustomerToolStripMenuItem_Click(object sender, EventArgs e) {
            frm_newcust cust = new frm_newcust();
            if (this.rd_vender.Checked) cust.isVender = 1;
            else if (this.rd_customer.Checked) cust.isVender = 0;
            else {
                CustInfo c=new CustInfo();
                c.cust_id=0;
                c.first_name="stocktake";
                c.last_name="stocktake";
                c.address="";
                c.phone_cell="";
                c.email="";
                c.company="stocktake";
                c.isvender=2;
                // When existCompany returns 0 the method shows "stocktake is existed" and returns
                // without inserting; any other result falls through to the insert.
                int e1= sqlite_utility.existCompany(c.first_name,c.last_name,c.company,c.isvender,-1);
                if(e1==0) {
                    MessageBox.Show("stocktake is existed");
                    return;
                }
                // Returns right after the insert without calling query, so the grid keeps its
                // previous contents.
                sqlite_utility.insertCustInfo_dapper(c);
                return;
            }
            // The dialog is disposed when ShowDialog returns, and its LstNewCust list is read
            // afterwards.
            using (cust) cust.ShowDialog();
            // When contacts were added, the grid shows only them instead of the full list; lstCust
            // is not updated here.
            if (cust.LstNewCust.Count > 0) {
                BindingSource bs = new BindingSource();
                bs.DataSource = cust.LstNewCust;
                dataGridView1.DataSource = bs;
            }
        }

        /// <summary>
        /// Edits the selected contact in frm_modicust and writes it back with UpdateCust_dapper;
        /// type 2 rows are skipped without any message.
        /// </summary>
        private void editCustomerToolStripMenuItem_Click(object sender, EventArgs e) {
            if (dataGridView1.SelectedRows.Count > 0) {
                CustInfo cust = (CustInfo)dataGridView1.SelectedRows[0].DataBoundItem;
                if(cust.isvender == 2) return;
                frm_modicust cust1 = new frm_modicust();
                DialogResult d = new DialogResult();
                // The same CustInfo instance bound to the row is passed to the edit form and read
                // back as cust1.cust for the update.
                cust1.cust = cust;
                using (cust1) d = cust1.ShowDialog();
                switch (GlobalVar.lanGuage) {
                    case 0: // "English";
                        e1 = "Update failed.";
                        e2 = "Update success.";
                        break ;
                    case 1: // "中文"
                        e1 = "更新失败。";
                        e2 = "更新成功。";
                        break ;
                    default:
                        break ;
                }

                // Any result other than OK, such as closing the dialog, saves nothing.
                if (d == DialogResult.OK) {
                    int retVal = sqlite_utility.UpdateCust_dapper(cust1.cust);
                    if (retVal < 0) {
                        // Update error message
                        MessageBox.Show(e1);
                    } else {
                        // On success the current row's cells are overwritten directly instead of
                        // requerying. The grid is single-select and full-row, so the current row
                        // is the selected one.
                        switch (GlobalVar.lanGuage) {
                            // Both language cases write the same five cells; with any other
                            // language value the grid cells are not rewritten after a successful
                            // update.
                            case 0: // "English";
                                dataGridView1.CurrentRow.Cells["first_name"].Value = cust1.cust.first_name;
                                dataGridView1.CurrentRow.Cells["last_name"].Value = cust1.cust.last_name;
                                dataGridView1.CurrentRow.Cells["company"].Value = cust1.cust.company;
                                dataGridView1.CurrentRow.Cells["phone_cell"].Value = cust1.cust.phone_cell;
                                // ToString on email throws a NullReferenceException when the
                                // edited email is null.
                                dataGridView1.CurrentRow.Cells["email"].Value = cust1.cust.email.ToString();
                                break ;
                            case 1: // "中文"
                                   dataGridView1.CurrentRow.Cells["first_name"].Value = cust1.cust.first_name;
                                dataGridView1.CurrentRow.Cells["last_name"].Value = cust1.cust.last_name;
                                 dataGridView1.CurrentRow.Cells["company"].Value = cust1.cust.company;
                                dataGridView1.CurrentRow.Cells["phone_cell"].Value = cust1.cust.phone_cell;
                                dataGridView1.CurrentRow.Cells["email"].Value = cust1.cust.email.ToString();
                                break ;
                            default:
                                break ;
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Shows or edits the notes blob for the selected contact; it follows the same steps as
        /// companyInfoToolStripMenuItem_Click.
        /// </summary>
        private void recordToolStripMenuItem_Click(object sender, EventArgs e) {
            if (dataGridView1.SelectedRows.Count > 0) {
                long cust_id = (long)dataGridView1.SelectedRows[0].Cells[0].Value;
                string strText = "";
                int rtVal = 0;
                int retVal = 0;
	            switch (GlobalVar.lanGuage) {
	                case 0: // English";
	                    e1="Insert Notes failed.";
	                    e2="Insert Notes success.";
	                    e3="Update Notes failed.";
	                    e4="Update Notes success.";
	                    // Cells 1 and 2 are first_name and last_name, so English titles read last
	                    // then first and Chinese titles first then last; first "F" and last "L"
	                    // give "L F" or "F L".
	                    strText=dataGridView1.SelectedRows[0].Cells[2].Value.ToString() + " " + dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
	                    break ;
	                case 1: // "中文"
	                    e1="插入记事本失败。";
	                    e2="插入记事本成功。";
	                    e3="更新记事本失败。";
	                    e4="更新记事本成功。";
	                    strText = dataGridView1.SelectedRows[0].Cells[1].Value.ToString() + " " + dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
	                    break ;
	                default:
	                    break ;
	            }
	            ELRORENForm.frmText form = new ELRORENForm.frmText();
                form.Text = strText;
                DialogResult result = new DialogResult();
                // existNotes returns 0 when no notes exist and 1 when they do; any other value is
                // treated as an error and shows e3.
                rtVal = sqlite_utility.existNotes(cust_id);
                byte[] imageByte = null;
                // retVal starts at 0, so cancelling the editor or returning no data inserts
                // nothing and shows no message.
                if (rtVal == 0) {
                    form.X_original = null;
                    result = form.ShowDialog();
                    if (result == DialogResult.OK) {
                        imageByte = form.X_original;
                    }
                    if (imageByte != null)
                        retVal = sqlite_utility.insertNotes(cust_id, imageByte);
                    if (retVal < 0) {
                        MessageBox.Show(e1);
                    }
                } else if (rtVal == 1) {
                    // When the stored blob comes back null, no editor is shown and nothing
                    // changes.
                    imageByte = sqlite_utility.getBlobNotes(cust_id);
                    if (imageByte != null) {
                        form.X_original = imageByte;
                        result = form.ShowDialog();
                        if (result == DialogResult.OK) {
                            imageByte = form.X_original;
                        } else return;
                        // Confirming the edit with no data is read as a request to delete the
                        // notes; e1 and e2 are overwritten here with the prompt and failure texts.
                        if (imageByte == null) {
                            switch (GlobalVar.lanGuage) {
                                case 0: // "English";
                                    e1 = "Do you want Delete the Notes?";
                                    e2 = "Delete Notes failed.";
                                    break ;
                                case 1: // "中文"
                                    e1 = "您要删除此记事本吗？";
                                    e2 = "删除记事本失败。";
                                    break ;
                                default:
                                    break ;
                            }
                            // The default button is No, so pressing Enter keeps the notes.
                            if (MessageBox.Show(e1, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                               return; }
                            retVal = sqlite_utility.deleteNotes(cust_id);
                            if (retVal < 0) {
                                MessageBox.Show(e2);
                            }
                        } else {
                            retVal = sqlite_utility.updateNotes(cust_id, imageByte);
                            if (retVal < 0) {
                                MessageBox.Show(e3);
                            }
                        }
                    }
                } else {
                    MessageBox.Show(e3);
                }
            }
        }
        /// <summary>
        /// Opens the image form for the selected contact, titled like the notes form; with a
        /// language other than 0 or 1 the title stays empty.
        /// </summary>
        private void scanToolStripMenuItem_Click(object sender, EventArgs e) {
             if (dataGridView1.SelectedRows.Count > 0) {
                string strText = "";
                long cust_id = (long)dataGridView1.SelectedRows[0].Cells[0].Value;
                switch (GlobalVar.lanGuage) {
                    case 0:
                        strText = dataGridView1.SelectedRows[0].Cells[2].Value.ToString() + " " + dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
                        break;
                    case 1:
                        strText = dataGridView1.SelectedRows[0].Cells[1].Value.ToString() + " " + dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                        break;
                    default:
                        break;
                }
                INVEN.frm_image form = new INVEN.frm_image() ;
                form.Text= strText;
                form.cust_id=cust_id;
                // Read from CurrentRow, which matches the selected row in this single-select,
                // full-row grid; ?. turns a null name into an empty part, e.g. a null last name
                // gives "F ".
                form.CustName=dataGridView1.CurrentRow.Cells["first_name"].Value?.ToString() + " " + dataGridView1.CurrentRow.Cells["last_name"].Value?.ToString();
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes the selected contact after confirmation unless an order still refers to it; the
        /// messages are set before the row check so the prompt is ready.
        /// </summary>
        private void deleteCustomerToolStripMenuItem_Click(object sender, EventArgs e) {
            switch (GlobalVar.lanGuage) {
                case 0: // "English";
                    e1 = "Do you want Delete the Customer?";
                    e2 = "Delete failed.";
                    break ;
                case 1: // "中文"
                    e1 = "您要删除此客户吗？";
                    e2 = "删除失败。";
                    break ;
                default:
                    break ;
            }
            if (dataGridView1.SelectedRows.Count > 0) {
                // The default button is No, so pressing Enter cancels the delete.
                if (MessageBox.Show(e1, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                    return;
                }
                CustInfo cust = (CustInfo)dataGridView1.SelectedRows[0].DataBoundItem;
                INVEN.Csr csr = new INVEN.Csr();
                // A non-blank result is the company name of an existing order and csr is filled
                // with that order's data; in that case the order editor opens and the delete is
                // abandoned.
                string strCust = sqlite_utility.GetSrByCustID_dapper(cust.cust_id, ref csr);
                if (!string.IsNullOrWhiteSpace(strCust)) {
                    MessageBox.Show("The company " + strCust + " havs order. Please delete the order, then delete this company.");
                    INVEN.frm_sr_edit actSr = new INVEN.frm_sr_edit(csr.isReceiving, csr.sr_id);
                    actSr.company = strCust;
                    actSr.ShowDialog();
                    return;
                }
                // On a negative result the row stays in lstCust and the grid is not rebound.
                int retval = sqlite_utility.DeleteCust(cust.cust_id);
                if (retval < 0) {
                    MessageBox.Show(e2);
                    return;
                } else {
                    // Only the in-memory list is updated, instead of running query again.
                    lstCust.Remove(cust);
                }
            }
            // Rebinding through a new BindingSource makes the grid show the list after the
            // removal; this also runs when no row was selected.
            BindingSource bs = new BindingSource();
            bs.DataSource = lstCust;
            dataGridView1.DataSource = bs;
        }

        /// <summary>
        /// Returns the selected row and its type through the public fields; with no row selected it
        /// still returns OK and leaves selectedCust unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            if (dataGridView1.SelectedRows.Count > 0) {
                selectedCust = (CustInfo)dataGridView1.SelectedRows[0].DataBoundItem;
                if (rd_vender.Checked) isReceiving = 1;
                else if (rd_customer.Checked) isReceiving = 0;
                else isReceiving = 2;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Searches by company prefix within the checked type; trimmed text "Acme" gives "company
        /// like 'Acme%'".
        /// </summary>
        private void button7_Click(object sender, EventArgs e) {
            // Each single quote in the search text is doubled, so "O'Neil" becomes 'O''Neil%' and
            // the quote stays inside the SQL string literal.
            if (rd_vender.Checked) strWhere = "isvender=1 and  company like '" + txt_company.Text.Trim().Replace("'", "''") + "%'";
            else if (rd_customer.Checked) strWhere = "isvender=0 and  company like '" + txt_company.Text.Trim().Replace("'", "''") + "%'" ;
            else strWhere = "isvender=2 and  company like '" + txt_company.Text.Trim().Replace("'", "''") + "%'";
            query(strWhere);
        }

        /// <summary>
        /// Runs after the radio's own Click handling has updated Checked, so the new type is the
        /// one that is read here.
        /// </summary>
        private void RadioButton_Click(object sender, EventArgs e) {
            this.txt_company.Text = "";
            if (rd_vender.Checked) strWhere = "isvender=1 and  company like '%'";
            else if (rd_customer.Checked) strWhere = "isvender=0 and  company like '%'";
            else strWhere = "isvender=2 and  company like '%'";
            query(strWhere);
        }

        /// <summary>
        /// Handler for the "About Contact" menu item: the notes blob of the selected contact is
        /// created, edited or deleted through frmText, depending on what existNotes reports.
        /// </summary>
        private void companyInfoToolStripMenuItem_Click(object sender, EventArgs e) {
            if (dataGridView1.SelectedRows.Count > 0) {
                long cust_id = (long)dataGridView1.SelectedRows[0].Cells[0].Value;
                string strText = "";
                int rtVal = 0;
                int retVal = 0;
                switch (GlobalVar.lanGuage) {
                    case 0: // English";
                        e1 = "Insert Notes failed.";
                        e2 = "Insert Notes success.";
                        e3 = "Update Notes failed.";
                        e4 = "Update Notes success.";
                        strText = dataGridView1.SelectedRows[0].Cells[2].Value.ToString() + " " + dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
                        break;
                    case 1: // "中文"
                        e1 = "插入记事本失败。";
                        e2 = "插入记事本成功。";
                        e3 = "更新记事本失败。";
                        e4 = "更新记事本成功。";
                        strText = dataGridView1.SelectedRows[0].Cells[1].Value.ToString() + " " + dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                        break;
                    default:
                        break;
                }
                // X_original carries the notes bytes into the editor and back out; null means
                // there are no notes.
                ELRORENForm.frmText form = new ELRORENForm.frmText();
                form.Text = strText;
                DialogResult result = new DialogResult();
                rtVal = sqlite_utility.existNotes(cust_id);
                byte[] imageByte = null;
                // No stored notes: the editor opens empty, and data is inserted only when the user
                // confirms with OK and the editor returns bytes.
                if (rtVal == 0) {
                    form.X_original = null;
                    result = form.ShowDialog();
                    if (result == DialogResult.OK) {
                        imageByte = form.X_original;
                    }
                    if (imageByte != null)
                        retVal = sqlite_utility.insertNotes(cust_id, imageByte);
                    if (retVal < 0) {
                        MessageBox.Show(e1);
                    }
                } else if (rtVal == 1) {
                    // Notes exist: they are loaded and edited; Cancel returns with no change, OK
                    // with bytes updates, OK with null asks whether to delete.
                    imageByte = sqlite_utility.getBlobNotes(cust_id);
                    if (imageByte != null) {
                        form.X_original = imageByte;
                        result = form.ShowDialog();
                        if (result == DialogResult.OK) {
                            imageByte = form.X_original;
                        } else return;
                        if (imageByte == null) {
                            switch (GlobalVar.lanGuage) {
                                case 0: // "English";
                                    e1 = "Do you want Delete the Notes?";
                                    e2 = "Delete Notes failed.";
                                    break;
                                case 1: // "中文"
                                    e1 = "您要删除此记事本吗？";
                                    e2 = "删除记事本失败。";
                                    break;
                                default:
                                    break;
                            }
                            // Answering No, which is also the default button, keeps the stored
                            // notes.
                            if (MessageBox.Show(e1, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                                return;
                            }
                            retVal = sqlite_utility.deleteNotes(cust_id);
                            if (retVal < 0) {
                                MessageBox.Show(e2);
                            }
                        } else {
                            retVal = sqlite_utility.updateNotes(cust_id, imageByte);
                            if (retVal < 0) {
                                MessageBox.Show(e3);
                            }
                        }
                    }
                } else {
                    // existNotes returned neither 0 nor 1, so the notes state is unknown and only
                    // the update-failed text is shown.
                    MessageBox.Show(e3);
                }
            }
        }
    }
}
