/*
 * Exercises the Alanlar tab of the form layout editor and a formula window, both reached from the
 * main window. AlanlarSekmesi prepares a survey and form, opens the editor, and shows the Alanlar
 * tab; Adlar and YalnizAdlarOkunur then read that tab's grid. The formula test fills a new grid
 * row cell by cell and checks the saved row.
 */
using System.Linq;
using System.Windows.Forms;
using QuariDor.FormTanitim;
using Xunit;

namespace QuariDor.Tests
{
    public class EkranTestleri : OrtamTesti
    {
        /// <summary>
        /// Opens the form layout editor on Ortam.FormKur's form (areas "Katılımcı No" and
        /// "Sorular") from the main window and shows its "Alanlar" tab.
        /// </summary>
        private static FrmFormTanitim AlanlarSekmesi(FrmMain frm)
        {
            Ortam.AnketKur(frm);
            Ortam.FormKur(frm);
            // Called before the edit command, so the command runs on a listing that holds the form
            // FormKur added.
            frm.FormListele();
            Ortam.Isle(frm, "CmdFormDuzenle_Click");
            var tanitim = (FrmFormTanitim)Application.OpenForms["FrmFormTanitim"];
            tanitim.TabControl1.SelectedTab = tanitim.tbpAlanlar;
            // Lets the messages queued by the tab switch run, so the grid is laid out before
            // callers read its rows and column widths.
            Application.DoEvents();
            return tanitim;
        }

        private static string[] Adlar(DataGridView dgv)
        {
            // Returns the SoruAdi text of each row, in grid order.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SoruAdi"].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Only the name column is shown, wide enough for "Katılımcı No".
        /// </summary>
        private static void YalnizAdlarOkunur(DataGridView dgv)
        {
            // Only visible columns count; hidden key columns may stay in the grid.
            var sutunlar = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            Assert.Equal(new[] { "SoruAdi" }, sutunlar.Select(c => c.Name));
            // The width is compared in pixels with "Katılımcı No" measured in the grid's own font;
            // on failure the message gives the actual width.
            Assert.True(sutunlar[0].Width >= TextRenderer.MeasureText("Katılımcı No", dgv.Font).Width, "Width " + sutunlar[0].Width);
        }

        [Fact]
        public void AlanlarListesiYalnizAdlariOkunurGosterir()
        {
            using (new Yanitlayici())
            {
                YalnizAdlarOkunur(AlanlarSekmesi(Ortam.Baslat()).dgvAlan);
            }
        }

        [Fact]
        public void AlanSilYalnizSecilenAlaniSiler()
        {
            // Every confirmation is answered Yes, so the deletion goes ahead.
            using (new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmFormTanitim tanitim = AlanlarSekmesi(Ortam.Baslat());
                // Row 0 is the "Katılımcı No" area, so the delete must leave the question's area
                // untouched.
                tanitim.dgvAlan.CurrentCell = tanitim.dgvAlan.Rows[0].Cells["SoruAdi"];
                tanitim.cmdAlanSil.PerformClick();
                Assert.Equal(new[] { "Sorular" }, Adlar(tanitim.dgvAlan));
                // The question's area survives and it is the only row left.
                Assert.Equal(1, Ortam.Sayi("Select count(*) from Alanlar where SoruId=1"));
                Assert.Equal(1, Ortam.Sayi("Select count(*) from Alanlar"));
            }
        }

        [Fact]
        public void SorununAlaniDuzenlenirkenAdiGorunurVeKaydedilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmFormTanitim tanitim = AlanlarSekmesi(Ortam.Baslat());
                // Row 1 is the area of the question group "Sorular".
                tanitim.dgvAlan.CurrentCell = tanitim.dgvAlan.Rows[1].Cells["SoruAdi"];
                tanitim.cmdAlanDuzenle.PerformClick();
                var ekle = (FrmAlanEkle)Application.OpenForms["FrmAlanEkle"];
                Assert.Equal("Sorular", ekle.cmbAlanAdi.Text);
                ekle.chkTersAlan.Checked = true;
                ekle.cmdKaydet.PerformClick();
                Assert.Empty(y.Mesajlar);
                // The checkbox is stored as the text "Evet".
                Assert.Equal("Evet", Ortam.Tablo("Select TersAlan from Alanlar where SoruId=1").Rows[0][0]);
                // The grid is reloaded after the save, with both areas in their original order.
                Assert.Equal(new[] { "Katılımcı No", "Sorular" }, Adlar(tanitim.dgvAlan));
                YalnizAdlarOkunur(tanitim.dgvAlan);
            }
        }

        [Fact]
        public void FormulSatiriSoldanSagaDoldurulupKaydedilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.Calistir("Insert into Formuller(AnketId,FormulAdi) values(1,'Toplam Puan')");
                // Id 1 is the formula just inserted, the first row of Formuller.
                var formul = new FrmFormulEkle { MyKayitId = 1 };
                formul.Show(frm);
                var dgv = Ortam.Alan<DataGridView>(formul, "DgvFormul");
                // The question first, then the first and last question numbers and a decimal
                // multiplier, in the new row.
                dgv.CurrentCell = dgv.Rows[dgv.NewRowIndex].Cells["DgvFormul_SoruAdi"];
                dgv.BeginEdit(true);
                ((ComboBox)dgv.EditingControl).SelectedItem = "Sorular";
                // Each "column:value" pair is split at the colon; "2,5" uses a comma as its
                // decimal separator.
                foreach (var hucre in new[] { "DgvFormul_SoruNoIlk:1", "DgvFormul_SoruNoSon:5", "DgvFormul_Carp:2,5" }.Select(h => h.Split(':')))
                {
                    // Once edited, the new row is row 0, so the later cells go to the same row.
                    dgv.CurrentCell = dgv.Rows[0].Cells[hucre[0]];
                    dgv.BeginEdit(true);
                    dgv.EditingControl.Text = hucre[1];
                }
                // Commits the last cell's text, since the loop only starts each edit.
                dgv.EndEdit();
                Ortam.Isle(formul, "cmdKaydet_Click");
                Assert.Equal(new[] { "Formül başarıyla kaydedilmiştir." }, y.Mesajlar);
                // SoruId comes back as a long and the numbers as ints; SecenekNo and Topla, never
                // typed, are saved as 0, and "2,5" as 2.5.
                Assert.Equal(new object[] { 1L, 1, 5, 0, 2.5m, 0m }, Ortam.Tablo("Select SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla from FormulSorular").Rows.Cast<System.Data.DataRow>().Single().ItemArray);
            }
        }
    }
}
