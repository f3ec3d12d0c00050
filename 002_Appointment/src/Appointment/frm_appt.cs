// PLACEHOLDER: to be replaced by the real form.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Appointment
{
    public class frm_appt : Form
    {
        public long cust_id;
    }
}
