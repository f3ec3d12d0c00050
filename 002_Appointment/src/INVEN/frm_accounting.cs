// PLACEHOLDER: to be replaced by the real form.
using System.Collections.Generic;
using System.Windows.Forms;

namespace INVEN
{
    public class frm_accounting : Form
    {

    }
}
