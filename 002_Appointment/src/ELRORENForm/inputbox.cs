// PLACEHOLDER: to be replaced by the real form.
using System.Collections.Generic;
using System.Windows.Forms;

namespace ELRORENInput
{
    public class inputbox : Form
    {
        public static DialogResult InputBox(string prompt, string title, ref string value, int width) { return DialogResult.Cancel; }
    }
}
