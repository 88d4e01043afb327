/*
 * Tests reading filled sheets with the scanner option on. Hazirla points QUARIDOR_TARAYICI at a
 * folder of sheet images, starts the app, sets up a survey and its form, and checks ChkTarayici;
 * each test then runs CmdOku_Click. One test feeds two drawn sheets and expects both participants
 * stored; the other gives no folder and expects only a message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// Oku with "Formları tarayıcıdan oku" checked: the sheets come through FrmTarama from the
    /// scanner stand-in, whose paper feed is the folder named by QUARIDOR_TARAYICI.
    /// </summary>
    public class TaramaTestleri : OrtamTesti
    {
        private static FrmMain Hazirla(string besleyici)
        {
            // This is set before Ortam.Baslat; passing null removes the variable, which is how the
            // no-scanner test runs.
            Environment.SetEnvironmentVariable("QUARIDOR_TARAYICI", besleyici);
            FrmMain frm = Ortam.Baslat();
            Ortam.AnketKur(frm);
            Ortam.FormKur(frm);
            frm.ChkTarayici.Checked = true;
            return frm;
        }

        [Fact]
        public void OkuTarayicidakiKagitlariOkur()
        {
            // A fresh GUID folder per run means the feed holds only the two sheets copied below.
            string besleyici = Path.Combine(Path.GetTempPath(), "QuariDorTest", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(besleyici);
            File.Copy(Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }), Path.Combine(besleyici, "1.png"));
            File.Copy(Kagit.Ciz("456", new[] { "E", "D", "C", "B", "A" }), Path.Combine(besleyici, "2.png"));
            // Diyalog receives the opened dialog, and pressing CmdTara starts the scan without a
            // user.
            using (var y = new Yanitlayici { Diyalog = f => ((FrmTarama)f).CmdTara.PerformClick() })
            {
                FrmMain frm = Hazirla(besleyici);
                Ortam.Isle(frm, "CmdOku_Click");
                Assert.Empty(y.Mesajlar);
                // Ordering by Id checks the order the participants were stored in.
                Assert.Equal(new object[] { "123", "456" }, Ortam.Tablo("Select KatilimciNo from Katilimcilar order by Id").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
                // The pages were saved in a folder of their own, not in the paper feed.
                Assert.All(MyFunctions.TaramaDosyalari.Split(','), d => Assert.NotEqual(besleyici, Path.GetDirectoryName(d)));
            }
        }

        [Fact]
        public void TarayiciYoksaHicbirSeyOkunmaz()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Hazirla(null);
                Ortam.Isle(frm, "CmdOku_Click");
                Assert.Equal(new[] { "Bilgisayarınızda tarayıcı bulunamadı." }, y.Mesajlar);
                Assert.Equal(0, Ortam.Sayi("Select count(*) from Katilimcilar"));
                // The main form must still accept input after the failed read.
                Assert.True(frm.Enabled);
            }
        }
    }
}
