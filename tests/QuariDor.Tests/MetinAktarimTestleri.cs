/*
 * Round-trips participants through the text export and the TXT import. Three participants are
 * exported from session 1, a second session is made current, and the file is read back with field
 * positions matching the export, so both sessions' answer lists must be equal. A second test saves
 * the import window's position boxes to an .ini file and loads them back. TxtAlAc opens the import
 * window and points its file dialog at the given path, and Kayitlar lists one session's answers as
 * number:question:answer with trailing spaces cut.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// Veri → Dışa Aktar → Metin Dosyası, then Optik Okuma → TXT Veri Yükle of that file into
    /// another session.
    /// </summary>
    public class MetinAktarimTestleri : OrtamTesti
    {
        private static FrmTxtAl TxtAlAc(FrmMain frm, Yanitlayici y, string dosya)
        {
            Ortam.Isle(frm, "CmdTxtYukle_Click");
            var txt = (FrmTxtAl)Application.OpenForms["FrmTxtAl"];
            y.Diyalog = f => Ortam.DosyaSec(f, dosya);
            Ortam.Isle(txt, "CmdDosyaSec_Click");
            return txt;
        }

        private static string[] Kayitlar(long uygulamaId)
        {
            // Ordering by number and question lets two sessions' lists line up entry for entry.
            return Ortam.Tablo("Select KatilimciNo,SoruId,Cevap from Katilimcilar,KatilimciCevaplar where KatilimciId=Katilimcilar.Id and Katilimcilar.UygulamaId=" + uygulamaId + " order by KatilimciNo,SoruId")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2].ToString().TrimEnd()).ToArray();
        }

        [Fact]
        public void DisaAktarilanMetinBaskaUygulamayaYuklenir()
        {
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm, "Sınıf", "Ad");
                Ortam.KatilimciEkle(frm, 1, "101", Ortam.Gruplar("ABCDE"), "9", "Ali");
                // "E DCB" holds a blank answer, which the round trip must keep.
                Ortam.KatilimciEkle(frm, 1, "102", Ortam.Gruplar("E DCB"), "10", "Ayşe");
                Ortam.KatilimciEkle(frm, 1, "103", Ortam.Gruplar("AAAAA"), "11", "Can");
                frm.dgvAnket.SelectAll();
                string dosya = Path.Combine(Path.GetTempPath(), "QuariDorTest", System.Guid.NewGuid().ToString("N") + ".txt");
                Directory.CreateDirectory(Path.GetDirectoryName(dosya));
                // The export's save dialog is answered with this path.
                y.Diyalog = f => Ortam.DosyaSec(f, dosya);
                Ortam.Isle(frm, "CmdTxtAktar_Click");
                Assert.Equal("Aktarım tamamlanmıştır.", y.Mesajlar.Last());

                Ortam.Calistir("Insert into Uygulamalar(AnketId,UygulamaAdi,Tarih) values(1,'2. Dönem','2026-12-02')");
                // The new session becomes current so that the import goes into it.
                QuariDor.Properties.Settings.Default.SonUygulama = 2;
                frm.AnketListele();
                frm.KayitListele("");
                FrmTxtAl txt = TxtAlAc(frm, y, dosya);
                // Number, then the five answers, the class and the name, each followed by a space.
                txt.txtOgrenciNoIlk.Text = "0";
                txt.txtOgrenciNoSon.Text = "11";
                // Field 1, the answers, spans 12-17; field 2, the class, spans 18-20; field 3, the
                // name, spans 21-25.
                string[] aralik = { "12", "17", "18", "20", "21", "25" };
                for (int i = 1; i <= 3; i++)
                {
                    // Indices 2i-2 and 2i-1 give field i's start and end; for example, i=2 gets 18
                    // and 20.
                    txt.pnlAlanlar.Controls["txtCevaplar" + i + "Ilk"].Text = aralik[2 * i - 2];
                    txt.pnlAlanlar.Controls["txtCevaplar" + i + "Son"].Text = aralik[2 * i - 1];
                }
                Ortam.Isle(txt, "CmdListele_Click");
                txt.dgvVeri.SelectAll();
                Ortam.Isle(txt, "CmdKaydet_Click");
                Assert.Equal("Kayıtlar başarıyla aktarılmıştır.", y.Mesajlar.Last());
                // Nine rows: three participants with three questions each.
                Assert.Equal(9, Kayitlar(2).Length);
                // Session 2 must hold the same number:question:answer list as session 1.
                Assert.Equal(Kayitlar(1), Kayitlar(2));
            }
        }

        [Fact]
        public void AlanAyarlariKaydedilipYuklenir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm, "Sınıf");
                string ayar = Path.Combine(Path.GetTempPath(), "QuariDorTest", System.Guid.NewGuid().ToString("N") + ".ini");
                Directory.CreateDirectory(Path.GetDirectoryName(ayar));
                Ortam.Isle(frm, "CmdTxtYukle_Click");
                var txt = (FrmTxtAl)Application.OpenForms["FrmTxtAl"];
                string[] kutular = { "txtOgrenciNoIlk", "txtOgrenciNoSon", "txtCevaplar1Ilk", "txtCevaplar1Son", "txtCevaplar2Ilk", "txtCevaplar2Son" };
                for (int i = 0; i < kutular.Length; i++)
                    txt.Controls.Find(kutular[i], true)[0].Text = (i * 3).ToString();
                y.Diyalog = f => Ortam.DosyaSec(f, ayar);
                // Saves to ayar through the answered dialog, and the load below reads the same
                // path.
                Ortam.Isle(txt, "CmdAyarKaydet_Click");
                foreach (string kutu in kutular)
                    txt.Controls.Find(kutu, true)[0].Text = "";
                Ortam.Isle(txt, "CmdAyarYukle_Click");
                Assert.Equal(new[] { "0", "3", "6", "9", "12", "15" }, kutular.Select(k => txt.Controls.Find(k, true)[0].Text));
            }
        }
    }
}
