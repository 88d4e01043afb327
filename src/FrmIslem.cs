using System;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmIslem
    {
        private void CmdIptal_Click(object sender, EventArgs e)
        {
            // Only raises the main form's stop flag, which the reading loop tests before each
            // file; this form is not closed here.
            ((FrmMain)Application.OpenForms["FrmMain"]).IslemSonlansin = true;
        }
    }
}
