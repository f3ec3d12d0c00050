using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace INVEN
{
    /// <summary>
    /// The receipt of a saved order: title and number, date, company, one line an item with
    /// qty * price, and the total, drawn on printDocument1 and shown in a print preview.
    /// </summary>
    public class frm_receipt_print : Form
    {
        private PrintDocument printDocument1;
        private PrintPreviewControl printPreviewControl1;
        private Button btn_print;
        private Button btn_close;
        private IContainer components = null;

        string title;
        List<Csr_items1> items;
        long id;
        string date;
        string company;
        // The next line to draw; a page that runs out of room leaves the rest to the next page.
        int nextItem = 0;
        string e1 = "";

        public frm_receipt_print(string title, List<Csr_items1> items, long id, string date, string company)
        {
            InitializeComponent();
            this.title = title;
            // A copy: frm_sr clears its list once this form is closed.
            this.items = new List<Csr_items1>(items);
            this.id = id;
            this.date = date;
            this.company = company;
        }

        private void frm_receipt_print_Load(object sender, EventArgs e)
        {
            if (UTILITY.GlobalVar.lanGuage == 1)
            {
                btn_print.Text = "打印";
                btn_close.Text = "关闭";
                this.Text = "打印预览";
            }
            printPreviewControl1.Document = printDocument1;
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            nextItem = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            string[] heads;
            string sDate, sCompany, sTotal;
            if (UTILITY.GlobalVar.lanGuage == 1)
            {
                heads = new string[] { "产品编号", "产品名", "数量", "单位", "单价", "金额" };
                sDate = "日期: ";
                sCompany = "公司名: ";
                sTotal = "总计: ";
            }
            else
            {
                heads = new string[] { "SKU", "Name", "Qty", "Unit", "Price", "Amount" };
                sDate = "Date: ";
                sCompany = "Company: ";
                sTotal = "Total: ";
            }

            Graphics g = e.Graphics;
            // Left edges of the columns; qty, price and amount are drawn right-aligned to the next
            // edge. The receipt is 4.5 inches wide: Mono's printing draws text 100/72 times larger
            // than asked, and a narrow receipt still fits on an A4 or Letter page there.
            int left = e.MarginBounds.Left;
            int[] x = { left, left + 70, left + 220, left + 270, left + 315, left + 375, left + 445 };
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far };
            using (Font fTitle = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold))
            using (Font f = new Font("Microsoft Sans Serif", 10F))
            {
                float h = f.GetHeight(g) + 4;
                float y = e.MarginBounds.Top;
                g.DrawString(title + " " + id.ToString(), fTitle, Brushes.Black, left, y);
                y += fTitle.GetHeight(g) + 8;
                g.DrawString(sDate + date, f, Brushes.Black, left, y);
                y += h;
                g.DrawString(sCompany + company, f, Brushes.Black, left, y);
                y += h * 2;

                for (int i = 0; i < heads.Length; i++)
                    DrawCell(g, heads[i], f, x, i, y, right);
                y += h;

                int first = nextItem;
                while (nextItem < items.Count)
                {
                    // Room is kept for the total below the last line; each page takes at least
                    // one line, so a page too small for any still ends the printing.
                    if (nextItem > first && y + h * 3 > e.MarginBounds.Bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    Csr_items1 it = items[nextItem++];
                    string[] cells = { it.sku, it.descript, it.qty.ToString("N2"), it.unit, it.price.ToString("N2"), (it.qty * it.price).ToString("N2") };
                    for (int i = 0; i < cells.Length; i++)
                        DrawCell(g, cells[i], f, x, i, y, right);
                    y += h;
                }

                y += 6;
                DrawCell(g, sTotal + items.Sum(i => i.qty * i.price).ToString("N2"), fTitle, x, 5, y, right);
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// Column 2 (qty), 4 (price) and 5 (amount) end 10 units before the next column's left
        /// edge; the others start at their own edge and are cut at the next one.
        /// </summary>
        private void DrawCell(Graphics g, string s, Font f, int[] x, int col, float y, StringFormat right)
        {
            if (col == 2 || col == 4 || col == 5)
                g.DrawString(s ?? "", f, Brushes.Black, x[col + 1] - 10, y, right);
            else
                g.DrawString(s ?? "", f, Brushes.Black, new RectangleF(x[col], y, x[col + 1] - x[col] - 5, 0), new StringFormat(StringFormatFlags.NoWrap));
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            e1 = UTILITY.GlobalVar.lanGuage == 1 ? "打印失败。" : "Print failed.";
            try
            {
                // The preview leaves its own (preview) print controller on the document.
                printDocument1.PrintController = new StandardPrintController();
                printDocument1.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(e1 + "\n" + ex.Message);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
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
            this.printDocument1 = new PrintDocument();
            this.printPreviewControl1 = new PrintPreviewControl();
            this.btn_print = new Button();
            this.btn_close = new Button();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.printPreviewControl1.AutoZoom = true;
            this.printPreviewControl1.Location = new Point(12, 12);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new Size(560, 600);
            this.printPreviewControl1.TabIndex = 0;
            // 
            // btn_print
            // 
            this.btn_print.Anchor = AnchorStyles.Bottom;
            this.btn_print.Location = new Point(200, 625);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new Size(75, 23);
            this.btn_print.TabIndex = 1;
            this.btn_print.Text = "Print";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new EventHandler(this.btn_print_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = AnchorStyles.Bottom;
            this.btn_close.Location = new Point(310, 625);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new Size(75, 23);
            this.btn_close.TabIndex = 2;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new EventHandler(this.btn_close_Click);
            // 
            // frm_receipt_print
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 660);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.btn_close);
            this.Name = "frm_receipt_print";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Print Preview";
            this.Load += new EventHandler(this.frm_receipt_print_Load);
            this.ResumeLayout(false);
        }
    }
}
