using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmUygulamaEkle : Form
    {
        public bool KayitDuzenle;
        public long UygulamaId;
    }
}
