/*
 * Shows a local RDLC report, chosen by MyFunctions.RaporAdi, filled from MyFunctions.MyRaporTable
 * through a BindingSource.
 */
using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.ComponentModel;

namespace QuariDor
{
    public partial class FrmRapor : Form
    {
        internal Microsoft.Reporting.WinForms.ReportViewer ReportViewer1;
        private System.ComponentModel.IContainer components = null;

        private void FrmRapor_Load(object sender, EventArgs e)
        {
            var src = new BindingSource();
            src.DataSource = MyFunctions.MyRaporTable;

            {
                // The name "DataSet1" must match the dataset name the .rdlc file declares, or the
                // report finds no data.
                ReportDataSource veriKaynagi = new ReportDataSource("DataSet1", src);
                // With RaporAdi "Ozet" the path becomes the startup folder plus
                // "\Reports\Ozet.rdlc".
                ReportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\Reports\\" + MyFunctions.RaporAdi + ".rdlc";
                ReportViewer1.LocalReport.DataSources.Clear();
                ReportViewer1.LocalReport.DataSources.Add(veriKaynagi);
            }
            ReportViewer1.LocalReport.EnableExternalImages = true;
            ReportViewer1.RefreshReport();
        }
    }
}
