using System.Windows.Forms;

namespace QuariDor.FormTanitim
{
    public partial class FrmFormEkle : Form
    {
        public long AnketId;
    }
}
