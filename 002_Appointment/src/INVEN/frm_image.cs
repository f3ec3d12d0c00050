// PLACEHOLDER: to be replaced by the real form.
using System.Collections.Generic;
using System.Windows.Forms;

namespace INVEN
{
    public class frm_image : Form
    {
        public long cust_id; public string CustName;
    }
}
