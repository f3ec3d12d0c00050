// PLACEHOLDER: to be replaced by the real form.
using System.Collections.Generic;
using System.Windows.Forms;

namespace INVEN
{
    public class frm_receipt_print : Form
    {
        public frm_receipt_print(string title, List<Csr_items1> items, long id, string date, string company) { }
    }
}
