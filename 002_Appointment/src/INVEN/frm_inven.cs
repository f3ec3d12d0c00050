// PLACEHOLDER: to be replaced by the real form.
using System.Collections.Generic;
using System.Windows.Forms;

namespace INVEN
{
    public class frm_inven : Form
    {
        public bool isEdit; public CINVEN selectedInven;
    }
}
