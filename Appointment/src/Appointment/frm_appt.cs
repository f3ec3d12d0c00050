using System;
using System.Drawing;
using System.Windows.Forms;
using UTILITY;

namespace Appointment
{
    /// <summary>
    /// Shows the booking of contact cust_id and opens the calendar to make or move it.
    /// </summary>
    public class frm_appt : Form
    {
        /// <summary>
        /// This must be set before the form is shown, because Load reads the booking for it.
        /// </summary>
        public long cust_id;
        private Label label1;
        private Button button1;
        private Button button2;
        string e1 = "";
        string e2 = "";

        public frm_appt()
        {
            InitializeComponent();
        }

        private void frm_appt_Load(object sender, EventArgs e)
        {
            if (GlobalVar.lanGuage == 1)
            {
                this.Text = "预约";
                button1.Text = "预约";
                button2.Text = "关闭";
            }
            showAppt();
        }

        private void showAppt()
        {
            // The message language follows lanGuage on every call: 0 gives English, any other
            // value Chinese.
            if (GlobalVar.lanGuage == 0)
            {
                e1 = "no appointment";
                e2 = "Read appointment failed.";
            }
            else
            {
                e1 = "没有预约";
                e2 = "读取预约失败。";
            }

            Appt appt;
            int ret = sqlite_utility.GetApptByCust(cust_id, out appt);
            // A result of 1 means a booking was found and 0 means none; any other value is a read
            // failure, which clears the label.
            if (ret == 1)
                label1.Text = appt.Appt_date + "   " + appt.Cust_name;
            else if (ret == 0)
                label1.Text = e1;
            else
            {
                label1.Text = "";
                MessageBox.Show(e2);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (frm_MakeAppt f = new frm_MakeAppt())
            {
                f.cust = sqlite_utility.GetCustById(cust_id);
                f.ShowDialog();
            }
            // Reload after the dialog closes, because the booking may have been made or moved
            // there.
            showAppt();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(300, 24);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.Location = new Point(106, 55);
            this.button1.Name = "button1";
            this.button1.Size = new Size(120, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Make Appointment";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(237, 55);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // frm_appt
            // 
            this.CancelButton = this.button2;
            this.ClientSize = new Size(324, 92);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_appt";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Appointment";
            this.Load += new EventHandler(this.frm_appt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
