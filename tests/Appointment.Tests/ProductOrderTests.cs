using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using INVEN;
using Xunit;

namespace Appointment.Tests
{
    public class ProductOrderTests
    {
        [Fact]
        public void A_product_made_in_the_list_is_found_by_barcode_and_picker_and_a_taken_sku_is_refused()
        {
            TestSupport.LoggedIn();
            using (frm_inven f = TestSupport.Shown(new frm_inven { isEdit = true }))
            {
                TreeView tree = TestSupport.Get<TreeView>(f, "treeView1");
                TestSupport.Run(() => TestSupport.Call(f, "btn_newgroup_Click"), w => AnswerInput(w, "Tools"));
                Assert.Equal("Tools", tree.SelectedNode.Text);

                TestSupport.Get<TextBox>(f, "txt_sku").Text = "T-100";
                TestSupport.Get<TextBox>(f, "txt_descript").Text = "Hammer";
                TestSupport.Get<ComboBox>(f, "cmb_unit").Text = "pcs";
                TestSupport.Get<NumericUpDown>(f, "num_price").Value = 12.5m;
                Assert.Empty(TestSupport.Run(() => TestSupport.Call(f, "btn_new_Click")));
                Assert.Equal(new[] { "This sku is already used" }, TestSupport.Run(() => TestSupport.Call(f, "btn_new_Click")));
                Assert.Single(TestSupport.Get<DataGridView>(f, "dataGridView1").Rows);
            }

            // The order form and the picker in Chinese: their Load sets the Chinese column texts.
            UTILITY.GlobalVar.lanGuage = 1;
            using (frm_sr sr = TestSupport.Shown(new frm_sr(0)))
            {
                TestSupport.Get<TextBox>(sr, "txt_code").Text = "T-100";
                TestSupport.Call(sr, "txt_code_Validated");
                Assert.Equal("Hammer", Assert.Single(sr.lstSrItems).descript);
                Assert.Equal("下一张订单", TestSupport.Get<Button>(sr, "button4").Text);
            }

            using (frm_inven p = TestSupport.Shown(new frm_inven { isEdit = false }))
            {
                PickFirst(p);
                TestSupport.Call(p, "btn_select_Click");
                Assert.Equal(new object[] { "T-100", "Hammer", "pcs", 12.5m },
                    new object[] { p.selectedInven.sku, p.selectedInven.descript, p.selectedInven.unit, p.selectedInven.price });
            }
        }

        [Fact]
        public void Next_Order_stores_orders_moves_the_stock_refuses_bad_ones_and_tracking_lists_them()
        {
            TestSupport.LoggedIn();
            long node = sqlite_utility.insertNode("Tools", 0);
            sqlite_utility.insertInven(new CINVEN(0, "T-100", node, "pcs", "Hammer", 0, 12.5m));
            long cust = sqlite_utility.insertCustInfo_dapper(new CustInfo(0, "Ann", "Lee", "ACME"));

            Assert.Equal(new[] { "Select cumpany" }, Order(1, -1, 5));
            Assert.Equal(new[] { "Choose inventory" }, Order(1, cust, 0));
            Assert.Equal(new[] { "Do you want pring the Order?" }, Order(1, cust, 5));
            Assert.Equal(5m, Stock());
            Assert.StartsWith("Not enough stock:", Assert.Single(Order(0, cust, 7)));
            Assert.Equal(5m, Stock());
            Assert.Equal(new[] { "Do you want pring the Order?" }, Order(0, cust, 2));
            Assert.Equal(3m, Stock());
            Assert.Equal(2, sqlite_utility.GetSrAmountByCust(cust).Rows.Count);

            // Tracking from the product list: this year's receiving, then its shipping.
            string[] seen = null;
            using (frm_inven f = TestSupport.Shown(new frm_inven { isEdit = true }))
            {
                PickFirst(f);
                TestSupport.Run(() => TestSupport.Call(f, "btn_tracking_Click"), w =>
                {
                    ListView list = TestSupport.Get<ListView>(w, "listView1");
                    TextBox total = TestSupport.Get<TextBox>(w, "txt_total");
                    string receiving = list.Items.Count + " " + total.Text;
                    TestSupport.Get<RadioButton>(w, "radioButton2").Checked = true;
                    seen = new[] { receiving, list.Items.Count + " " + total.Text };
                    w.DialogResult = DialogResult.Cancel;
                });
            }
            Assert.Equal(new[] { "1 62.5", "1 25" }, seen);
        }

        [Fact]
        public void The_receipt_page_draws_two_lines_and_a_full_page_goes_on_to_the_next()
        {
            TestSupport.LoggedIn(1);
            List<Csr_items1> items = new List<Csr_items1> {
                new Csr_items1("Hammer", "pcs", 7, "T-100", 12.5m, 2), new Csr_items1("Nails", "kg", 7, "N-1", 3m, 4) };
            using (frm_receipt_print pf = new frm_receipt_print("发货号: ", items, 7, "2026/12/13", "ACME"))
            using (Bitmap bmp = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Assert.False(Page(pf, g, 900));
                Assert.Contains(Enumerable.Range(100, 300), y => bmp.GetPixel(150, y).R < 128);

                // Room for one line a page: the second line goes to a second page.
                Raise(pf, "printDocument1_BeginPrint", new PrintEventArgs());
                Assert.True(Page(pf, g, 120));
                Assert.False(Page(pf, g, 120));
            }
        }

        /// <summary>
        /// A new frm_sr of the kind given, dated 1 January, with the company cust (none when -1) set as button3
        /// does and, when qty is above 0, one line of T-100 read by the barcode box; Next Order
        /// answered No. Returns the messages.
        /// </summary>
        static List<string> Order(int kind, long cust, decimal qty)
        {
            using (frm_sr sr = TestSupport.Shown(new frm_sr(kind)))
            {
                // Dated 1 January: tracking lists it in this year, not the last.
                TestSupport.Get<DateTimePicker>(sr, "dateTimePicker1").Value = new DateTime(DateTime.Now.Year, 1, 1);
                if (cust >= 0)
                {
                    sr.cust_info = sqlite_utility.GetCustById(cust);
                    sr.cust_id = cust;
                }
                if (qty > 0)
                {
                    TestSupport.Get<TextBox>(sr, "txt_code").Text = "T-100";
                    TestSupport.Call(sr, "txt_code_Validated");
                    sr.lstSrItems[0].qty = qty;
                }
                return TestSupport.Run(() => TestSupport.Call(sr, "button4_Click"), null, DialogResult.No);
            }
        }

        static decimal Stock()
        {
            CINVEN c;
            sqlite_utility.GetInvenBySku_dapper("T-100", out c);
            return c.qty;
        }

        static void PickFirst(frm_inven f)
        {
            TreeView tree = TestSupport.Get<TreeView>(f, "treeView1");
            tree.SelectedNode = tree.Nodes[0];
            DataGridView grid = TestSupport.Get<DataGridView>(f, "dataGridView1");
            grid.CurrentCell = grid.Rows[0].Cells[0];
        }

        /// <summary>
        /// Types text into the input box and presses its OK button.
        /// </summary>
        static void AnswerInput(Form w, string text)
        {
            TestSupport.Get<TextBox>(w, "textBox1").Text = text;
            TestSupport.Get<Button>(w, "button1").PerformClick();
        }

        /// <summary>
        /// One page drawn into g with margins 100 from the left and top and the height given;
        /// returns HasMorePages.
        /// </summary>
        static bool Page(frm_receipt_print pf, Graphics g, int height)
        {
            PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, height), new Rectangle(0, 0, 850, 1100), null);
            Raise(pf, "printDocument1_PrintPage", e);
            return e.HasMorePages;
        }

        static void Raise(object o, string method, EventArgs e)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, e });
        }
    }
}
