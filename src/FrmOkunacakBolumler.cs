/*
 * Lets the user edit the list of section ids held in FrmMain.MyOkunacakBolumler. On load the form
 * reads that array, looks each id up in MyFunctions.MyBolumTable and shows one grid row per id it
 * finds. The user can remove selected rows or replace the list with every row of that table.
 * Saving writes the grid's ids back into the same array in grid order. Closing by any route sets
 * FrmMain's Enabled to true.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Microsoft.CSharp;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;

namespace QuariDor
{
    public partial class FrmOkunacakBolumler : Form
    {
        internal Label Label1;

        internal Button cmdTumBolumler;
        internal Button cmdKapat;
        internal Button cmdKaydet;
        internal Button cmdSil;
        internal DataGridView dgvBolumler;
        private System.ComponentModel.IContainer components = null;

        private void FrmOkunacakBolumler_Load(object sender, EventArgs e)
        {
            long[] lstTestler;
            // The main form is found by its name among the open forms, and its MyOkunacakBolumler
            // field is the list this form reads here and writes in cmdKaydet_Click.
            var f = (FrmMain)Application.OpenForms["FrmMain"];
            lstTestler = f.MyOkunacakBolumler;
            dgvBolumler.Columns.Add("Id", "Id");
            dgvBolumler.Columns.Add("SiraNo", "Sıra No");
            dgvBolumler.Columns.Add("SoruAdi", "Etiket");
            dgvBolumler.Columns.Add("SoruSayisi", "Soru Sayısı");
            // Typing the Id column as long matches the (long) cast that cmdKaydet_Click applies to
            // these cells.
            dgvBolumler.Columns[0].ValueType = typeof(long);
            foreach (long BolumId in lstTestler)
            {
                DataRow[] Bulunan;
                // The filter expression takes the form "Id=12"; an id with no row in the table
                // adds no grid row, so it is also left out of the array when the user saves.
                Bulunan = MyFunctions.MyBolumTable.Select("Id=" + Conversions.ToString(BolumId));

                if (Bulunan.Length > 0)
                {
                    // Rows.Add appends an empty row and the cells are then filled through the last
                    // index; this works because AllowUserToAddRows is off, so no blank new-row
                    // sits at the end.
                    dgvBolumler.Rows.Add();
                    dgvBolumler.Rows[dgvBolumler.Rows.Count - 1].Cells["Id"].Value = Bulunan[0].Field<long>("Id");
                    dgvBolumler.Rows[dgvBolumler.Rows.Count - 1].Cells["SiraNo"].Value = Bulunan[0].Field<int>("SiraNo");
                    dgvBolumler.Rows[dgvBolumler.Rows.Count - 1].Cells["SoruAdi"].Value = Bulunan[0].Field<string>("SoruAdi");
                    dgvBolumler.Rows[dgvBolumler.Rows.Count - 1].Cells["SoruSayisi"].Value = Bulunan[0].Field<int>("SoruSayisi");
                }
            }
        }

        private void cmdSil_Click(object sender, EventArgs e)
        {
            // An empty grid returns at once, with no warning.
            if (dgvBolumler.Rows.Count == 0)
                return;
            if (dgvBolumler.SelectedRows.Count == 0)
            {
                Interaction.MsgBox("Lütfen çıkarmak istediğiniz bölümleri seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
            }
            else
            {
                foreach (DataGridViewRow x in dgvBolumler.SelectedRows)
                    dgvBolumler.Rows.Remove(x);
            }
        }

        private void cmdTumBolumler_Click(object sender, EventArgs e)
        {
            // Clearing first keeps ids from appearing twice; rows then follow MyBolumTable's row
            // order.
            dgvBolumler.Rows.Clear();
            foreach (DataRow Bolum in MyFunctions.MyBolumTable.Rows)
            {
                dgvBolumler.Rows.Add();
                dgvBolumler.Rows[dgvBolumler.Rows.Count - 1].Cells["Id"].Value = Bolum.Field<long>("Id");
                dgvBolumler.Rows[dgvBolumler.Rows.Count - 1].Cells["SiraNo"].Value = Bolum.Field<int>("SiraNo");
                dgvBolumler.Rows[dgvBolumler.Rows.Count - 1].Cells["SoruAdi"].Value = Bolum.Field<string>("SoruAdi");
                dgvBolumler.Rows[dgvBolumler.Rows.Count - 1].Cells["SoruSayisi"].Value = Bolum.Field<int>("SoruSayisi");
            }
        }

        private void cmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            // Eksik alan kontrolü
            if (dgvBolumler.Rows.Count == 0)
            {
                // Saving is refused while the grid is empty, so the array is never left with zero
                // length by this form.
                Interaction.MsgBox("En az bir adet okunacak bölüm olmalıdır.", MsgBoxStyle.OkOnly, "Uyarı");
            }
            else
            {
                var f = (FrmMain)Application.OpenForms["FrmMain"];
                // The array is resized to the row count and every slot is overwritten by row
                // index, so no old id survives; for example, rows with ids 4 and 9 give {4, 9}.
                Array.Resize(ref f.MyOkunacakBolumler, dgvBolumler.Rows.Count);
                foreach (DataGridViewRow dr in dgvBolumler.Rows)
                    f.MyOkunacakBolumler[dr.Index] = (long)dr.Cells["Id"].Value;

                Close();
            }
        }

        private void FrmOkunacakBolumler_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.OpenForms["FrmMain"].Enabled = true;
        }
    }
}
