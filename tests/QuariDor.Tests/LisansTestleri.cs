/*
 * Checks two licensing guards on a freshly started program. The registration form rejects a
 * malformed code and a wrong code, stores nothing and stays open. The demo limit lets ten
 * participants in and then refuses both adding and reading.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Xunit;

namespace QuariDor.Tests
{
    public class LisansTestleri : OrtamTesti
    {
        [Fact]
        public void YanlisKayitKoduReddedilirVeKaydedilmez()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.Isle(frm, "CmdKayitOl_Click");
                var kyt = (FrmKyt)Application.OpenForms["FrmKyt"];
                // txtOwnerApp is filled with MyFunctions.fncSrn's value.
                Assert.Equal(MyFunctions.fncSrn(), kyt.txtOwnerApp.Text);
                kyt.txtOwner.Text = "12345";
                // A code of two groups and one of four, which produce two different messages in
                // that order.
                foreach (string kod in new[] { "ABCD-EFGH", "ABCD-EFGH-IJKL-MNOP" })
                {
                    kyt.txtKayitKodu.Text = kod;
                    Ortam.Isle(kyt, "cmdKayit_Click");
                }
                Assert.Equal(new[] { "Kayıt kodu hatalı.", "Yanlış kayıt kodu." }, y.Mesajlar);
                // Nothing may be stored under QuariDor/Lisans/KayitKodu; the empty default shows
                // the key is absent.
                Assert.Equal("", Interaction.GetSetting("QuariDor", "Lisans", "KayitKodu", ""));
                Assert.False(kyt.IsDisposed);
            }
        }

        [Fact]
        public void DemoSurumOnbirinciKatilimciyiEklemez()
        {
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.No })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                // Ten additions pass without any message.
                for (int i = 1; i <= 10; i++)
                    Ortam.Isle(frm, "CmdKayitEkle_Click");
                Assert.Empty(y.Mesajlar);
                // Adding and reading are both refused before any file is asked for.
                Ortam.Isle(frm, "CmdKayitEkle_Click");
                Ortam.Isle(frm, "CmdOku_Click");
                Assert.Equal(2, y.Mesajlar.Count(m => m.StartsWith("Programın demo sürümünü kullanıyorsunuz.")));
                // Still ten participants after the refused attempts.
                Assert.Equal(10, Ortam.Sayi("Select count(*) from Katilimcilar"));
            }
        }
    }
}
