using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmAnketEkle : Form
    {
        public bool KayitDuzenle;
        public long MyKayitId;
    }
}
