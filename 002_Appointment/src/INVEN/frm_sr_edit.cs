// PLACEHOLDER: to be replaced by the real form.
using System.Collections.Generic;
using System.Windows.Forms;

namespace INVEN
{
    public class frm_sr_edit : Form
    {
        public string company; public frm_sr_edit(int isReceiving, long sr_id) { }
    }
}
