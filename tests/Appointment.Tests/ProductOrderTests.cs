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
        public void A_product_made_in_the_list_is_found_by_barcode_and_picker_a_taken_sku_is_refused_and_groups_switch()
        {
            TestSupport.LoggedIn();
            using (frm_inven f = TestSupport.Shown(new frm_inven { isEdit = true }))
            {
                TreeView tree = TestSupport.Get<TreeView>(f, "treeView1");
                DataGridView grid = TestSupport.Get<DataGridView>(f, "dataGridView1");
                TestSupport.Run(() => TestSupport.Call(f, "btn_newgroup_Click"), w => AnswerInput(w, "Tools"));
                Assert.Equal("Tools", tree.SelectedNode.Text);

                TestSupport.Get<TextBox>(f, "txt_sku").Text = "T-100";
                TestSupport.Get<TextBox>(f, "txt_descript").Text = "Hammer";
                TestSupport.Get<ComboBox>(f, "cmb_unit").Text = "pcs";
                TestSupport.Get<NumericUpDown>(f, "num_price").Value = 12.5m;
                Assert.Empty(TestSupport.Run(() => TestSupport.Call(f, "btn_new_Click")));
                Assert.Equal(new[] { "This sku is already used" }, TestSupport.Run(() => TestSupport.Call(f, "btn_new_Click")));
                Assert.Single(grid.Rows);

                // A second product in Tools and the group Nails (under Tools) of one product; then Nails
                // while Tools' second row is current, and deleting that row: under Mono the rebinds threw.
                TestSupport.Get<TextBox>(f, "txt_sku").Text = "T-101";
                TestSupport.Call(f, "btn_new_Click");
                TestSupport.Run(() => TestSupport.Call(f, "btn_newgroup_Click"), w => AnswerInput(w, "Nails"));
                TestSupport.Get<TextBox>(f, "txt_sku").Text = "N-1";
                TestSupport.Call(f, "btn_new_Click");
                tree.SelectedNode = tree.Nodes[0];
                grid.CurrentCell = grid.Rows[1].Cells[0];
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Assert.Equal("N-1", TestSupport.Get<TextBox>(f, "txt_sku").Text);
                tree.SelectedNode = tree.Nodes[0];
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Assert.Equal(new[] { "Delete the product T-101?" }, TestSupport.Run(() => TestSupport.Call(f, "btn_delete_Click"), null, DialogResult.Yes));
                Assert.Equal("T-100", TestSupport.Get<TextBox>(f, "txt_sku").Text);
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
        public void Next_Order_stores_orders_one_after_another_moves_the_stock_refuses_bad_ones_and_tracking_lists_them()
        {
            TestSupport.LoggedIn();
            long node = sqlite_utility.insertNode("Tools", 0);
            sqlite_utility.insertInven(new CINVEN(0, "T-100", node, "pcs", "Hammer", 0, 12.5m));
            long cust = sqlite_utility.insertCustInfo_dapper(new CustInfo(0, "Ann", "Lee", "ACME"));
            string[] print = { "Do you want pring the Order?" };

            // Two orders in one window: the second's first line is read while the first's second line
            // was current (under Mono that rebind threw).
            using (frm_sr sr = Window(1))
            {
                // Delete Item on the fresh form, where only the new-item row can be clicked.
                DataGridView grid = TestSupport.Get<DataGridView>(sr, "dataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                TestSupport.Call(sr, "button2_Click");
                Assert.Equal(new[] { "Select cumpany" }, Order(sr, -1));
                Assert.Equal(new[] { "Choose inventory" }, Order(sr, cust));
                Assert.Equal(print, Order(sr, cust, 3, 2));
                Assert.Equal(print, Order(sr, cust, 1));
            }
            Assert.Equal(6m, Stock());
            using (frm_sr sr = Window(0))
            {
                Assert.StartsWith("Not enough stock:", Assert.Single(Order(sr, cust, 2, 2, 7)));
                Assert.Equal(6m, Stock());
                // Delete Item on the last of the three lines, the current one.
                TestSupport.Call(sr, "button2_Click");
                Assert.Equal(print, Order(sr, cust));
            }
            Assert.Equal(2m, Stock());
            Assert.Equal(3, sqlite_utility.GetSrAmountByCust(cust).Rows.Count);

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
            Assert.Equal(new[] { "3 75", "2 50" }, seen);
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
        /// A new frm_sr of the kind given, dated 1 January: tracking lists its orders in this year.
        /// </summary>
        static frm_sr Window(int kind)
        {
            frm_sr sr = TestSupport.Shown(new frm_sr(kind));
            TestSupport.Get<DateTimePicker>(sr, "dateTimePicker1").Value = new DateTime(DateTime.Now.Year, 1, 1);
            return sr;
        }

        /// <summary>
        /// In sr: the company cust set as button3 does (none when -1), a line of T-100 read by the
        /// barcode box for each qty, its qty entered in its cell (the line becomes the current row),
        /// and Next Order answered No. Returns the messages.
        /// </summary>
        static List<string> Order(frm_sr sr, long cust, params decimal[] qty)
        {
            DataGridView grid = TestSupport.Get<DataGridView>(sr, "dataGridView1");
            if (cust >= 0)
            {
                sr.cust_info = sqlite_utility.GetCustById(cust);
                sr.cust_id = cust;
            }
            foreach (decimal q in qty)
            {
                TestSupport.Get<TextBox>(sr, "txt_code").Text = "T-100";
                TestSupport.Call(sr, "txt_code_Validated");
                int i = sr.lstSrItems.Count - 1;
                grid.CurrentCell = grid.Rows[i].Cells["col_qty"];
                sr.lstSrItems[i].qty = q;
            }
            return TestSupport.Run(() => TestSupport.Call(sr, "button4_Click"), null, DialogResult.No);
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
