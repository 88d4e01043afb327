using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmTarama : Form
    {

    }
}
