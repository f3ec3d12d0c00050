using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using INVEN;
using UTILITY;
using Xunit;

namespace Appointment.Tests
{
    /// <summary>
    /// Drives the WinForms screens through TestSupport and checks the database behind them. Several
    /// asserts expect the tables to hold only the rows each test inserts.
    /// </summary>
    public class ContactScreenTests
    {
        /// <summary>
        /// The control names must match the designer names on the contact dialog.
        /// </summary>
        static void Fill(Form f, string first, string last, string company, string phone, string email)
        {
            TestSupport.Get<TextBox>(f, "txt_first").Text = first;
            TestSupport.Get<TextBox>(f, "txt_last").Text = last;
            TestSupport.Get<TextBox>(f, "txt_company").Text = company;
            TestSupport.Get<TextBox>(f, "txt_phone").Text = phone;
            TestSupport.Get<TextBox>(f, "txt_email").Text = email;
        }

        static List<CustInfo> AllContacts()
        {
            List<CustInfo> all = new List<CustInfo>();
            // There is no filter, so customers and vendors are both returned.
            sqlite_utility.getCustList_dapper("SELECT * FROM cust_info", ref all);
            return all;
        }

        /// <summary>
        /// Vendor Acme with a receiving order (Pear 3 x 4 = 12, a whole amount listed first) and a
        /// shipping order (Apple 3 x 2.5 + Pear 1 x 4 = 11.5); stock then Apple 7, Pear 7. Returns
        /// the shipping order's id.
        /// </summary>
        static long Orders(out CustInfo cust)
        {
            cust = new CustInfo(0, "Ann", "Lee", "Acme", "", "", 0, 1, "");
            cust.cust_id = sqlite_utility.insertCustInfo_dapper(cust);
            long apple = sqlite_utility.insertInven(new CINVEN(0, "A1", 0, "pcs", "Apple", 10, 2.5m));
            long pear = sqlite_utility.insertInven(new CINVEN(0, "P1", 0, "kg", "Pear", 5, 4m));
            // The fourth Csr argument is 1 for the receiving order and 0 for the shipping one.
            // Pear goes 5 + 3 = 8 here and 8 - 1 = 7 after shipping. Apple goes 10 - 3 = 7.
            sqlite_utility.insertSr_dapper(new Csr(0, "2024/01/02", cust.cust_id, 1, "in", GlobalVar.user_id),
                new List<Csr_items1> { new Csr_items1("Pear", "kg", 0, "P1", 4m, 3, pear) });
            return sqlite_utility.insertSr_dapper(new Csr(0, "2024/01/03", cust.cust_id, 0, "out", GlobalVar.user_id),
                new List<Csr_items1> { new Csr_items1("Apple", "pcs", 0, "A1", 2.5m, 3, apple), new Csr_items1("Pear", "kg", 0, "P1", 4m, 1, pear) });
        }

        static decimal Stock(string sku)
        {
            CINVEN item;
            sqlite_utility.GetInvenBySku_dapper(sku, out item);
            return item.qty;
        }

        [Fact]
        public void New_contact_is_listed_and_a_bad_email_or_a_second_copy_is_refused()
        {
            TestSupport.LoggedIn();
            using (frm_cust fc = TestSupport.Shown(new frm_cust()))
            {
                // Asserts stay outside the handle.
                string afterBadEmail = null, afterAdd = null;
                // The callback works the dialog that the menu click opens. messages collects every
                // message box text in the order shown.
                List<string> messages = TestSupport.Run(() => TestSupport.Call(fc, "newCustomerToolStripMenuItem_Click"), f =>
                {
                    Fill(f, "Ann", "Lee", "Acme", "555", "ann@");
                    TestSupport.Call(f, "button1_Click");
                    afterBadEmail = TestSupport.Get<TextBox>(f, "txt_first").Text;
                    Fill(f, "Ann", "Lee", "Acme", "555", "ann@acme.com");
                    TestSupport.Call(f, "button1_Click");
                    afterAdd = TestSupport.Get<TextBox>(f, "txt_first").Text;
                    // The duplicate is caught with phone and email left blank, so the match does
                    // not depend on those fields.
                    Fill(f, "Ann", "Lee", "Acme", "", "");
                    TestSupport.Call(f, "button1_Click");
                    TestSupport.Call(f, "button2_Click");
                });
                Assert.Equal(new[] { "The email is not valid.", "This contact already exists." }, messages);
                Assert.Equal("Ann", afterBadEmail);
                Assert.Equal("", afterAdd);
                CustInfo stored = Assert.Single(AllContacts());
                // A contact added from this screen is stored as a customer.
                Assert.Equal(0, stored.isvender);
                Assert.Equal("ann@acme.com", stored.email);
                DataGridView grid = TestSupport.Get<DataGridView>(fc, "dataGridView1");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(stored.cust_id, grid.Rows[0].Cells["cust_id"].Value);
                Assert.Equal("Ann", grid.Rows[0].Cells["first_name"].Value);
            }
        }

        [Fact]
        public void Edit_reaches_the_database_and_refuses_another_contacts_name()
        {
            TestSupport.LoggedIn();
            long ann = sqlite_utility.insertCustInfo_dapper(new CustInfo(0, "Ann", "Lee", "Acme", "", "111", 0, 0, ""));
            sqlite_utility.insertCustInfo_dapper(new CustInfo(0, "Bob", "Ray", "Acme", "", "333", 0, 0, ""));
            using (frm_cust fc = TestSupport.Shown(new frm_cust()))
            {
                DataGridView grid = TestSupport.Get<DataGridView>(fc, "dataGridView1");
                // Row 0 is Ann, the first contact inserted.
                grid.CurrentCell = grid.Rows[0].Cells["first_name"];
                string shown = null;
                DialogResult afterClash = DialogResult.Abort;
                List<string> messages = TestSupport.Run(() => TestSupport.Call(fc, "editCustomerToolStripMenuItem_Click"), f =>
                {
                    shown = TestSupport.Get<TextBox>(f, "txt_phone").Text;
                    // Taking Bob's name, last name and company is refused. DialogResult stays
                    // None, so the dialog stays open for correction.
                    Fill(f, "Bob", "Ray", "Acme", "222", "");
                    TestSupport.Call(f, "button1_Click");
                    afterClash = f.DialogResult;
                    // Saving Ann's own name is not a clash, because her own id is left out of the
                    // check.
                    Fill(f, "Ann", "Lee", "Acme", "222", "ann@acme.com");
                    TestSupport.Call(f, "button1_Click");
                });
                Assert.Equal(new[] { "This contact already exists." }, messages);
                Assert.Equal("111", shown);
                Assert.Equal(DialogResult.None, afterClash);
                CustInfo stored = sqlite_utility.GetCustById(ann);
                Assert.Equal("222", stored.phone_cell);
                Assert.Equal("ann@acme.com", stored.email);
                Assert.Equal("222", grid.Rows[0].Cells["phone_cell"].Value);

                // In Chinese each name goes into its own cell too.
                GlobalVar.lanGuage = 1;
                TestSupport.Run(() => TestSupport.Call(fc, "editCustomerToolStripMenuItem_Click"), f =>
                {
                    Fill(f, "Ann", "Lim", "Acme", "222", "");
                    TestSupport.Call(f, "button1_Click");
                });
                Assert.Equal(new object[] { "Ann", "Lim" }, new[] { grid.Rows[0].Cells["first_name"].Value, grid.Rows[0].Cells["last_name"].Value });
            }
        }

        [Fact]
        public void Appointment_button_shows_the_selected_contacts_booking_and_nothing_without_a_selection()
        {
            TestSupport.LoggedIn();
            long ann = sqlite_utility.insertCustInfo_dapper(new CustInfo(0, "Ann", "Lee", "Acme"));
            sqlite_utility.updateAppt(new Appt { Cust_id = ann, Appt_date = "2030/05/06 09:00 AM" });
            using (frm_cust fc = TestSupport.Shown(new frm_cust()))
            {
                string shown = null;
                TestSupport.Run(() => TestSupport.Call(fc, "btn_appt_Click"), f =>
                {
                    shown = TestSupport.Get<Label>(f, "label1").Text;
                    f.Close();
                });
                // The format is the date, three spaces, then first and last name.
                Assert.Equal("2030/05/06 09:00 AM   Ann Lee", shown);
                TestSupport.Get<DataGridView>(fc, "dataGridView1").ClearSelection();
                // With no row selected, the button opens no form and shows no message.
                Assert.Empty(TestSupport.Run(() => TestSupport.Call(fc, "btn_appt_Click")));
            }
        }

        [Fact]
        public void Billing_and_accounting_add_up_the_orders_lines()
        {
            TestSupport.LoggedIn();
            CustInfo cust;
            Orders(out cust);
            // With isReceive 0, the label reads Payable and both orders of the vendor are listed.
            // The total is 12 + 11.5 = 23.5.
            using (frm_billing bill = TestSupport.Shown(new frm_billing { isReceive = 0, cust = cust }))
            {
                Assert.Equal("Payable", TestSupport.Get<Label>(bill, "label2").Text);
                DataGridView grid = TestSupport.Get<DataGridView>(bill, "dataGridView1");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Receiving", grid.Rows[0].Cells["col_kind"].Value);
                // Amounts are strings, so they are parsed to compare values rather than
                // formatting.
                Assert.Equal(12m, decimal.Parse((string)grid.Rows[0].Cells["col_amount"].Value));
                Assert.Equal(11.5m, decimal.Parse((string)grid.Rows[1].Cells["col_amount"].Value));
                Assert.Equal(23.5m, decimal.Parse(TestSupport.Get<TextBox>(bill, "txt_total").Text));
            }
            // There is one row per kind for the company, each with one order. Shipping is listed
            // before receiving here.
            using (frm_accounting acc = TestSupport.Shown(new frm_accounting()))
            {
                DataGridView grid = TestSupport.Get<DataGridView>(acc, "dataGridView1");
                Assert.Equal(2, grid.Rows.Count);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    Assert.Equal("Acme", row.Cells["col_company"].Value);
                    Assert.Equal(1L, row.Cells["col_orders"].Value);
                }
                Assert.Equal("Shipping", grid.Rows[0].Cells["col_kind"].Value);
                Assert.Equal(11.5m, decimal.Parse((string)grid.Rows[0].Cells["col_amount"].Value));
                Assert.Equal("Receiving", grid.Rows[1].Cells["col_kind"].Value);
                Assert.Equal(12m, decimal.Parse((string)grid.Rows[1].Cells["col_amount"].Value));
                Assert.Equal("2", TestSupport.Get<TextBox>(acc, "txt_orders").Text);
                Assert.Equal(23.5m, decimal.Parse(TestSupport.Get<TextBox>(acc, "txt_amount").Text));
            }
        }

        [Fact]
        public void Deleting_an_order_asks_then_restores_the_stock()
        {
            TestSupport.LoggedIn();
            CustInfo cust;
            // frm_sr_edit is not wrapped in using, because confirming the delete disposes it.
            long sr_id = Orders(out cust);
            frm_sr_edit f = TestSupport.Shown(new frm_sr_edit(0, sr_id) { company = "Acme" });
            Assert.Equal(2, TestSupport.Get<DataGridView>(f, "dataGridView1").Rows.Count);
            Assert.Equal(7m, Stock("A1"));
            // Answering No leaves both lines in place.
            TestSupport.Run(() => TestSupport.Call(f, "button1_Click"), answer: DialogResult.No);
            Assert.Equal(2, sqlite_utility.GetSrItems_dapper(sr_id).Count);
            // Yes deletes the shipping order and returns its quantities: Apple 7 + 3 = 10 and Pear
            // 7 + 1 = 8. The receiving order remains as the only row.
            TestSupport.Run(() => TestSupport.Call(f, "button1_Click"), answer: DialogResult.Yes);
            Assert.True(f.IsDisposed);
            Assert.Empty(sqlite_utility.GetSrItems_dapper(sr_id));
            Assert.Single(sqlite_utility.GetSrAmountByCust(cust.cust_id).Rows);
            Assert.Equal(10m, Stock("A1"));
            Assert.Equal(8m, Stock("P1"));
        }

        [Fact]
        public void Image_added_comes_back_the_same_size_and_delete_removes_it()
        {
            TestSupport.LoggedIn();
            long id = sqlite_utility.insertCustInfo_dapper(new CustInfo(0, "Ann", "Lee", "Acme"));
            string file = Path.Combine(Path.GetTempPath(), "appt-test-scan.png");
            using (Bitmap bmp = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.FillRectangle(Brushes.Blue, 5, 5, 20, 10);
                bmp.Save(file, ImageFormat.Png);
            }
            using (frm_image f = TestSupport.Shown(new frm_image { cust_id = id, CustName = "Ann Lee" }))
            {
                // AddImage is non-public, so the test calls it through reflection with the file
                // path.
                typeof(frm_image).GetMethod("AddImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { file });
                Assert.Single(TestSupport.Get<ListBox>(f, "listBox1").Items);
                Assert.Equal(new Size(40, 30), TestSupport.Get<PictureBox>(f, "pictureBox1").Image.Size);
                Dictionary<long, byte[]> images = new Dictionary<long, byte[]>();
                Assert.Equal(1, sqlite_utility.getImages(id, images));
                foreach (byte[] b in images.Values)
                    Assert.Equal(new Size(40, 30), appt_utility.byteArrayToImage(b).Size);

                // Confirming removes the image from the list, the picture box and the database.
                TestSupport.Run(() => TestSupport.Call(f, "button2_Click"), answer: DialogResult.Yes);
                Assert.Empty(TestSupport.Get<ListBox>(f, "listBox1").Items);
                Assert.Null(TestSupport.Get<PictureBox>(f, "pictureBox1").Image);
                Assert.Equal(0, sqlite_utility.getImages(id, images));
            }
        }
    }
}
