/*
 * Checks that filled sheets are read into participants and answers. Each test starts the main
 * window on fresh databases and builds the survey and optical form through Ortam. It then draws
 * sheets with Kagit and lets a Yanitlayici answer the file dialog with their paths. Finally it
 * calls a private handler by reflection and reads the result back from the database tables or from
 * the calibration window.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    public class OkumaTestleri : OrtamTesti
    {
        /// <summary>
        /// Builds the expected stored answer text with each answer padded to 40 characters and all
        /// of them joined, so Cevap("A", "B") is "A" and 39 spaces, then "B" and 39 spaces, 80
        /// characters in all.
        /// </summary>
        private static string Cevap(params string[] sorular)
        {
            return string.Concat(sorular.Select(s => s.PadRight(40)));
        }

        /// <summary>
        /// Rows come back in participant Id order, which is the insert order, so the tests can
        /// check rows by index: column 0 is KatilimciNo and column 1 is Cevap.
        /// </summary>
        private static System.Data.DataTable Okunanlar()
        {
            return Ortam.Tablo("Select KatilimciNo,Cevap from Katilimcilar,KatilimciCevaplar where KatilimciId=Katilimcilar.Id order by Katilimcilar.Id");
        }

        [Fact]
        public void DoldurulmusKagitlarOkunur()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                // The second sheet is scaled by 1.2, marks A and C on question 1 and leaves
                // question 2 blank.
                string[] kagitlar =
                {
                    Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }),
                    Kagit.Ciz("045", new[] { "AC", "", "E", "D", "C" }, olcek: 1.2),
                    // Tilted so that the strip found before straightening is no longer under
                    // the second search.
                    Kagit.Ciz("789", new[] { "E", "D", "C", "B", "A" }, aci: -2.5f),
                };
                // Must be set before the handler runs, because the handler blocks in a modal file
                // dialog that only the timer can answer; three paths are passed quoted and
                // space-separated.
                y.Diyalog = f => Ortam.DosyaSec(f, kagitlar);
                Ortam.Isle(frm, "CmdOku_Click");
                var okunan = Okunanlar();
                // The participant numbers come back in the order the files were chosen.
                Assert.Equal(new object[] { "123", "045", "789" }, okunan.Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
                Assert.Equal(Cevap("A", "B", "C", "D", "E"), okunan.Rows[0][1]);
                // Two marks are stored as the survey's "Çoklu" text and no mark as "Boş", the
                // texts AnketKur sets up.
                Assert.Equal(Cevap("Çoklu", "Boş", "E", "D", "C"), okunan.Rows[1][1]);
                Assert.Equal(Cevap("E", "D", "C", "B", "A"), okunan.Rows[2][1]);
                Assert.Equal(3, frm.dgvAnket.Rows.Count);
            }
        }

        [Fact]
        public void EksikBarkodluKagitKalibrasyonaGider()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                // The sheet is drawn with 25 barcode marks while the form expects
                // Kagit.BarkodSayisi.
                string kagit = Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }, barkodSayisi: 25);
                y.Diyalog = f => Ortam.DosyaSec(f, kagit);
                // Answering Yes to "Formu görmek ister misiniz?" is what opens the calibration
                // window.
                y.Cevap = metin => DialogResult.Yes;
                Ortam.Isle(frm, "CmdOku_Click");
                Assert.Equal("Optik formda belirtilen sayıda barkod çizgisi bulunamadı.\r\nBulunan çizgi sayısı:25\r\nFormu görmek ister misiniz?", y.Mesajlar[0]);
                Assert.NotNull(Application.OpenForms["FrmKalibrasyon"]);
                // A sheet that fails the barcode count saves no participant.
                Assert.Equal(0, Ortam.Sayi("Select count(*) from Katilimcilar"));
            }
        }

        [Fact]
        public void KalibrasyonDoluKutulariGosterirVeFormuOkur()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                string kagit = Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" });
                y.Diyalog = f => Ortam.DosyaSec(f, kagit);
                Ortam.Isle(frm, "CmdKalibrasyon_Click");
                var kal = (FrmKalibrasyon)Application.OpenForms["FrmKalibrasyon"];
                // Lets the window finish its layout and drawing before bounds and the overlay
                // image are read.
                Application.DoEvents();
                // The bottom buttons lie inside their tab page (Mono once carried them off it).
                foreach (Button dugme in new[] { "cmdOku", "cmdYenidenCiz", "cmdVarsayilan", "cmdKaydet" }.Select(ad => (Button)kal.tbpAyarlar.Controls[ad]))
                    Assert.True(kal.tbpAyarlar.ClientRectangle.Contains(dugme.Bounds), dugme.Text + " " + dugme.Bounds);
                var izgara = (Bitmap)kal.picIzgara.Image;
                // Each box's colour in the overlay: red (filled) or blue (empty).
                var kutular = kal.MyKareTable.Rows.Cast<System.Data.DataRow>().ToDictionary(
                    r => (int)r["SatirNo"] * 100 + (int)r["SutunNo"],
                    r => izgara.GetPixel((int)r["X"] + (int)r["W"] / 2, (int)r["Y"] + (int)r["H"] / 2).R > 0);
                // The key is row·100 + column, for example row 12, column 1 gives 1201. The number
                // area starts at row 1 for digit 0 and is read by column, so "123" fills (2,1),
                // (3,2) and (4,3). The question area starts at row 12 and is read by row, so
                // question 1's A is (12,1) and question 5's E is (16,5).
                Assert.True(kutular[2 * 100 + 1] && kutular[3 * 100 + 2] && kutular[4 * 100 + 3] && kutular[12 * 100 + 1] && kutular[16 * 100 + 5]);
                // Three digits plus five answers make exactly 8 filled boxes.
                Assert.Equal(8, kutular.Count(k => k.Value));
                ((Button)kal.tbpAyarlar.Controls["cmdOku"]).PerformClick();
                var okunan = Okunanlar();
                Assert.Equal("123", okunan.Rows[0][0]);
                Assert.Equal(Cevap("A", "B", "C", "D", "E"), okunan.Rows[0][1]);
            }
        }
    }
}
