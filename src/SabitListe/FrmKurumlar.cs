using System.Windows.Forms;

namespace QuariDor.SabitListe
{
    public partial class FrmKurumlar : Form
    {

    }
}
