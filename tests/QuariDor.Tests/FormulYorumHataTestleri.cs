/*
 * Opens the formula and comment windows of survey 1 through Ac and checks what their buttons and
 * grids store. Ac starts the main window with one survey and one formula "Toplam", runs the extra
 * SQL it is given, selects the survey, runs a main-window command and returns the named grid of
 * the opened window. Yorumlar reads the stored comments back as text for comparison.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// Slips of the formula and comment windows: no formula left, filling selected rows, a stored
    /// row whose question was deleted, and saving comments around "Tüm Formüllere Uygula".
    /// </summary>
    public class FormulYorumHataTestleri : OrtamTesti
    {
        /// <summary>
        /// Opens a window of the survey and its formula "Toplam" from the main window, after the
        /// given inserts, and returns its grid.
        /// </summary>
        private static DataGridView Ac(string isleyici, string pencere, string tablo, out Form form, params string[] kayitlar)
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.AnketKur(frm);
            Ortam.Calistir("Insert into Formuller(AnketId,FormulAdi) values(1,'Toplam')");
            foreach (string kayit in kayitlar)
                Ortam.Calistir(kayit);
            // The node keyed "1" is the survey; without a selection the command only warns.
            frm.TrvAnket.SelectedNode = frm.TrvAnket.Nodes["1"];
            Ortam.Isle(frm, isleyici);
            // Found by name among the open windows.
            form = Application.OpenForms[pencere];
            return Ortam.Alan<DataGridView>(form, tablo);
        }

        private static string[] Yorumlar()
        {
            // Decimals come back with their two decimal places and a comma separator, as in
            // "11,00".
            return Ortam.Tablo("Select Puan1,Puan2,Yorum from Yorumlar order by Id").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(":", r.ItemArray)).ToArray();
        }

        // Anketler → Formüller

        [Fact]
        public void SonFormulSilinincePencereFormulsuzCalisir()
        {
            // Yes confirms each deletion.
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                // The rename's InputBox is answered with a name.
                y.Diyalog = f =>
                {
                    // The only TextBox of the dialog gets the new name before its accept button is
                    // pressed.
                    f.Controls.OfType<TextBox>().Single().Text = "Yeni Ad";
                    ((Button)f.AcceptButton).PerformClick();
                };
                Ac("RbbFormuller_Click", "FrmFormulEkle", "DgvFormul", out Form formul, "Insert into FormulSorular(FormulId,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla) values(1,1,1,5,0,1,0)");
                var sil = Ortam.Alan<Button>(formul, "CmdSil");
                // Deletes the only formula.
                sil.PerformClick();
                Assert.Equal(0, Ortam.Sayi("Select count(*) from Formuller"));
                // A second delete and a rename, with no formula left, must leave the table empty
                // and show no error.
                sil.PerformClick();
                Ortam.Alan<Button>(formul, "CmdAdDegistir").PerformClick();
                Assert.Equal(0, Ortam.Sayi("Select count(*) from Formuller"));
            }
        }

        [Fact]
        public void SeciliSatiraDegerUygulanincaSoruVeKimlikKorunur()
        {
            using (var y = new Yanitlayici())
            {
                var tablo = Ac("RbbFormuller_Click", "FrmFormulEkle", "DgvFormul", out Form formul, "Insert into FormulSorular(FormulId,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla) values(1,1,1,5,0,1,0)");
                // The whole row is selected, as a click on its header does.
                tablo.Rows[0].Selected = true;
                Ortam.Alan<NumericUpDown>(formul, "nudDeger").Value = 2;
                Ortam.Alan<Button>(formul, "CmdUygula").PerformClick();
                Ortam.Isle(formul, "cmdKaydet_Click");
                Assert.Equal(new[] { "Formül başarıyla kaydedilmiştir." }, y.Mesajlar);
                Assert.Equal("Sorular", tablo.Rows[0].Cells["DgvFormul_SoruAdi"].Value);
                // Id and SoruId stay 1, while each of the five value columns gets 2.
                Assert.Equal(new object[] { 1L, 1L, 2, 2, 2, 2m, 2m }, Ortam.Tablo("Select Id,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla from FormulSorular").Rows.Cast<System.Data.DataRow>().Single().ItemArray);
            }
        }

        [Fact]
        public void SilinmisSorununSatiriYeniSatiriVeKaydiDurdurmaz()
        {
            using (var y = new Yanitlayici())
            {
                // The stored row counts a question (Id 9) since deleted from the survey.
                var tablo = Ac("RbbFormuller_Click", "FrmFormulEkle", "DgvFormul", out Form formul, "Insert into FormulSorular(FormulId,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla) values(1,9,1,1,0,1,0)");
                // Writes 1 and 5 into the new row, starting at the SoruNoIlk column.
                Ortam.Yaz(tablo, tablo.NewRowIndex, tablo.Columns["DgvFormul_SoruNoIlk"].Index, "1", "5");
                // The new row still gets the survey's only question group and its Id 1, despite
                // the broken row above it.
                Assert.Equal("Sorular", tablo.Rows[1].Cells["DgvFormul_SoruAdi"].Value);
                Assert.Equal("1", Convert.ToString(tablo.Rows[1].Cells["DgvFormul_SoruId"].Value));
                Ortam.Isle(formul, "cmdKaydet_Click");
                // The save ends with this one message and no other error.
                Assert.Equal(new[] { "Lütfen soru etiketini seçiniz." }, y.Mesajlar);
            }
        }

        [Fact]
        public void SoruGrubuOlmayanAnketteYeniSatirSoruSorar()
        {
            using (var y = new Yanitlayici())
            {
                // The survey has no questions, so the new row gets none.
                var tablo = Ac("RbbFormuller_Click", "FrmFormulEkle", "DgvFormul", out Form formul, "Delete from Sorular");
                Ortam.Yaz(tablo, tablo.NewRowIndex, tablo.Columns["DgvFormul_SoruNoIlk"].Index, "1", "5");
                Ortam.Isle(formul, "cmdKaydet_Click");
                // The save asks for a question label instead of failing.
                Assert.Equal(new[] { "Lütfen soru etiketini seçiniz." }, y.Mesajlar);
            }
        }

        // Anketler → Yorumlar

        [Fact]
        public void SilinenYorumlarYeniSatirlaKaydedilinceSilinir()
        {
            using (var y = new Yanitlayici())
            {
                var tablo = Ac("RbbYorumlar_Click", "FrmYorumEkle", "DgvYorum", out Form yorum, "Insert into Yorumlar(FormulId,Puan1,Puan2,Yorum) values(1,0,10,'Düşük')");
                // Removed in the grid only; the database still holds it until a save.
                tablo.Rows.RemoveAt(0);
                // Writes the two bounds and the text from column 1 of the new row.
                Ortam.Yaz(tablo, tablo.NewRowIndex, 1, "11", "25", "Yüksek");
                Ortam.Isle(yorum, "CmdKaydet_Click");
                // A second save must neither bring back the removed comment nor repeat the new
                // one.
                Ortam.Isle(yorum, "CmdKaydet_Click");
                // Only the new comment remains.
                Assert.Equal(new[] { "11,00:25,00:Yüksek" }, Yorumlar());
            }
        }

        [Fact]
        public void TumFormullereUygulaYorumlariKaybetmez()
        {
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                var tablo = Ac("RbbYorumlar_Click", "FrmYorumEkle", "DgvYorum", out Form yorum, "Insert into Yorumlar(FormulId,Puan1,Puan2,Yorum) values(1,0,10,'Düşük')");
                var uygula = Ortam.Alan<Button>(yorum, "CmdTumFormullereUygula");
                // A value that is not a number is refused before anything is deleted.
                Ortam.Yaz(tablo, tablo.NewRowIndex, 1, "on bir", "25", "Yüksek");
                uygula.PerformClick();
                Assert.Equal("Lütfen sayısal bir değer giriniz.", y.Mesajlar.Last());
                // The stored comment is still there, so nothing was deleted before the value was
                // checked.
                Assert.Equal(new[] { "0,00:10,00:Düşük" }, Yorumlar());
                // Replaces the bad value with 11 in row 1, column 1.
                Ortam.Yaz(tablo, 1, 1, "11");
                uygula.PerformClick();
                // The grid holds the rows just written, so a save that follows keeps them.
                Ortam.Isle(yorum, "CmdKaydet_Click");
                // The following save neither duplicates the rows nor drops them.
                Assert.Equal(new[] { "0,00:10,00:Düşük", "11,00:25,00:Yüksek" }, Yorumlar());
                // The grid still offers a new row after the apply.
                Assert.True(tablo.AllowUserToAddRows);
            }
        }
    }
}
