using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Stores the survey and session as the last ones used and reloads the tree, the grid
        /// columns, the records and the form list, so that they are selected (after the XML
        /// import and the survey and session editors).
        /// </summary>
        public void sbAnketSec(long anketId, long uygulamaId)
        {
            dgvAnket.Tag = "";
            // TrvAnket.Tag stays "Bekle" while the four refresh calls run, and it is cleared
            // after them.
            TrvAnket.Tag = "Bekle";
            Properties.Settings.Default.SonAnket = anketId;
            Properties.Settings.Default.SonUygulama = uygulamaId;
            Properties.Settings.Default.Save();

            AnketListele();
            AnketYukle();
            KayitListele("");
            FormListele();

            TrvAnket.Tag = "";
        }
    }
}
