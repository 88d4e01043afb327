/*
 * Drives the calibration, formula, comment and bulk-change windows through their handlers. Two
 * helpers do the set-up and return the window or grid under test. The calibration helper reuses
 * the caller's main window. The formula helper starts its own main window, inserts formula Id 1
 * and selects survey node "1" before it calls the handler. The tests then press buttons or type
 * into grids, then check the grid rows, the box positions and the texts collected by Yanitlayici.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// Slips of the calibration, formula, comment and bulk-change windows.
    /// </summary>
    public class PencereHataTestleri : OrtamTesti
    {
        /// <summary>
        /// Opens the calibration window on the given sheet for the form of Ortam.FormKur.
        /// </summary>
        private static FrmKalibrasyon Kalibrasyon(FrmMain frm, Yanitlayici y, string kagit)
        {
            Ortam.AnketKur(frm);
            Ortam.FormKur(frm);
            // Set before the handler, because the handler asks for the sheet in a modal file
            // dialog.
            y.Diyalog = f => Ortam.DosyaSec(f, kagit);
            Ortam.Isle(frm, "CmdKalibrasyon_Click");
            // Returns null if the handler opened no calibration window.
            return (FrmKalibrasyon)Application.OpenForms["FrmKalibrasyon"];
        }

        /// <summary>
        /// Opens a window of the survey's formula "Toplam" from the main window and returns its
        /// grid.
        /// </summary>
        private static DataGridView FormulPenceresi(string isleyici, string pencere, string tablo, out Form form)
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.AnketKur(frm);
            Ortam.Calistir("Insert into Formuller(AnketId,FormulAdi) values(1,'Toplam')");
            // The handler acts on the selected tree node, so the survey node must be selected
            // first.
            frm.TrvAnket.SelectedNode = frm.TrvAnket.Nodes["1"];
            Ortam.Isle(frm, isleyici);
            form = Application.OpenForms[pencere];
            // The grid is read from the form's private field named by tablo.
            return Ortam.Alan<DataGridView>(form, tablo);
        }

        // Optik Okuma → Kalibrasyon

        [Fact]
        public void KalibrasyonUyarisiBuKagittaBulunanCizgileriSayar()
        {
            using (var y = new Yanitlayici())
            {
                // Defining the form has just found the 30 marks of a full sheet.
                Kalibrasyon(Ortam.Baslat(), y, Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }, barkodSayisi: 25));
                // Single also proves that only this one warning appeared.
                Assert.EndsWith("Bulunan çizgi sayısı:25", y.Mesajlar.Single());
            }
        }

        [Fact]
        public void VarsayilanAyarlarKutulariYerineGetirir()
        {
            using (var y = new Yanitlayici())
            {
                var kal = Kalibrasyon(Ortam.Baslat(), y, Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }));
                // Takes a snapshot of every box position as "X,Y" pairs joined by ";", so that two
                // layouts compare as strings.
                string Kutular() => string.Join(";", kal.MyKareTable.Rows.Cast<System.Data.DataRow>().Select(r => r["X"] + "," + r["Y"]));
                string ilk = Kutular();
                // A shift of 10 on both axes, once applied, must move at least one box.
                kal.trbYatayKaydirma.Value = 10;
                kal.trbDuseyKaydirma.Value = 10;
                kal.cmdDuzeltmeUygula.PerformClick();
                Assert.NotEqual(ilk, Kutular());
                // The default settings must put every box back exactly where it first was.
                kal.cmdVarsayilan.PerformClick();
                Assert.Equal(ilk, Kutular());
            }
        }

        // Anketler → Formüller, Yorumlar

        [Fact]
        public void FormulKontrolMesajindanSonraYeniSatirGeriGelir()
        {
            using (var y = new Yanitlayici())
            {
                var tablo = FormulPenceresi("RbbFormuller_Click", "FrmFormulEkle", "DgvFormul", out Form formul);
                // Types "3" and "1" into columns 3 and 4 of the new-row line.
                Ortam.Yaz(tablo, tablo.Rows.Count - 1, 3, "3", "1");
                Ortam.Isle(formul, "cmdKaydet_Click");
                Assert.Single(y.Mesajlar);
                // After the check message the typed value is kept, not lost.
                Assert.Equal("3", tablo.Rows[0].Cells[3].Value);
                // The grid ends with one data row followed by the new-row line.
                Assert.Equal(new[] { false, true }, tablo.Rows.Cast<DataGridViewRow>().Select(r => r.IsNewRow));
            }
        }

        [Fact]
        public void YorumKontrolMesajindanSonraYeniSatirGeriGelir()
        {
            using (var y = new Yanitlayici())
            {
                var tablo = FormulPenceresi("RbbYorumlar_Click", "FrmYorumEkle", "DgvYorum", out Form yorum);
                // A first value of 20 above a last value of 3 must trip the range check.
                Ortam.Yaz(tablo, tablo.Rows.Count - 1, 1, "20", "3", "Kötü");
                Ortam.Isle(yorum, "CmdKaydet_Click");
                Assert.Equal(new[] { "İlk değer son değerden büyük olamaz." }, y.Mesajlar);
                Assert.Equal("20", tablo.Rows[0].Cells[1].Value);
                Assert.Equal(new[] { false, true }, tablo.Rows.Cast<DataGridViewRow>().Select(r => r.IsNewRow));
            }
        }

        // Veri → Toplu Kayıt Değiştir

        [Fact]
        public void TopluKayitDegistirIptalPenceresiniKapatir()
        {
            // There is no variable, because only the default OK answer to message boxes is needed.
            using (new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                // The answer is one unpadded string, enough for the window to open.
                Ortam.KatilimciEkle(frm, 1, "123", "ABCDE");
                Ortam.Isle(frm, "CmdTopluKayitDegistir_Click");
                var toplu = (FrmTopluKayitDegistir)Application.OpenForms["FrmTopluKayitDegistir"];
                // Closing must both remove the window and enable the main window again.
                toplu.cmdKapat.PerformClick();
                Assert.Null(Application.OpenForms["FrmTopluKayitDegistir"]);
                Assert.True(frm.Enabled);
            }
        }
    }
}
