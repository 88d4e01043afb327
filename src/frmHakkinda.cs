/*
 * Sets the about box's version text at load and opens the website in the default handler when the
 * link is clicked.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class frmHakkinda
    {
        private void lnkWebAdresi_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.anket-yazilim.example");
        }

        private void FrmHakkinda_Load(object sender, EventArgs e)
        {
            // Minor is concatenated unpadded, so version 2.5 shows as "Versiyon: 2.5" rather than
            // "05".
            Version.Text = "Versiyon: " + MyFunctions.MyVersion.Major + "." + MyFunctions.MyVersion.Minor;
        }
    }
}
