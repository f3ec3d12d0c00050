using System;
using System.Windows.Forms;
using UTILITY;

namespace Appointment
{
    /// <summary>
    /// Edits cust in place on frm_newcust's fields and checks: the fields are filled from it on
    /// load, and OK writes them back and returns DialogResult.OK. The caller saves it
    /// (UpdateCust_dapper).
    /// </summary>
    public class frm_modicust : frm_newcust
    {
        public CustInfo cust;

        public frm_modicust()
        {
            Name = "frm_modicust";
        }

        protected override void frm_newcust_Load(object sender, EventArgs e)
        {
            base.frm_newcust_Load(sender, e);
            txt_first.Text = cust.first_name;
            txt_last.Text = cust.last_name;
            txt_company.Text = cust.company;
            txt_address.Text = cust.address;
            txt_phone.Text = cust.phone_cell;
            txt_email.Text = cust.email;
            bool cn = GlobalVar.lanGuage == 1;
            button1.Text = cn ? "确定" : "OK";
            button2.Text = cn ? "取消" : "Cancel";
            this.Text = cn ? "修改联系人" : "Edit Contact";
        }

        protected override void button1_Click(object sender, EventArgs e)
        {
            // The contact itself (cust.cust_id) is left out, so keeping its own name is no clash.
            CustInfo c = CheckedFields(cust.cust_id, cust.isvender);
            if (c == null) return;
            cust.first_name = c.first_name;
            cust.last_name = c.last_name;
            cust.company = c.company;
            cust.address = c.address;
            cust.phone_cell = c.phone_cell;
            cust.email = c.email;
            DialogResult = DialogResult.OK;
        }

        protected override void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
