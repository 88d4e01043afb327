/*
 * Wires the statistics question dialog's load and cancel events; cancel only closes the form,
 * without reading any checked questions.
 */
using System;

namespace QuariDor
{
    public partial class FrmIstatistikSorular
    {
        private void FrmIstatistikSorular_Load(object sender, EventArgs e)
        {
            foreach (System.Data.DataRow r in MyFunctions.MyBolumTable.Rows)
            {
            }
        }

        private void CmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
