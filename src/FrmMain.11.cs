using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmMain : Form
    {
    }
}
