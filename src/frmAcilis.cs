using System;
using System.Windows.Forms;

namespace QuariDor
{
    /// <summary>
    /// Splash window shown while FrmMain connects and loads; FrmMain closes it by its name.
    /// </summary>
    public partial class frmAcilis : Form
    {
        public frmAcilis()
        {
            InitializeComponent();
        }

        private void frmAcilis_Load(object sender, EventArgs e)
        {
            lblVersiyon.Text = "Versiyon: " + MyFunctions.MyVersion.Major + "." + MyFunctions.MyVersion.Minor;
        }
    }
}
