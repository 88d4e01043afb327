using System;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmIslem
    {
        private void Button1_Click(object sender, EventArgs e)
        {
            // Only raises the shared stop flag; this form is not closed here.
            MyFunctions.IslemSonlansin = true;
        }
    }
}
