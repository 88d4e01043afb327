/*
 * Checks defining an optical form through FrmFormEkle. One test runs the full setup path and
 * checks the saved form and its barcode rows. The other calls the save handler again and again and
 * fixes one input before each call, expecting one rejection message each time.
 */
using System.Linq;
using System.Windows.Forms;
using QuariDor.FormTanitim;
using Xunit;

namespace QuariDor.Tests
{
    public class OptikFormTestleri : OrtamTesti
    {
        [Fact]
        public void BosFormdanOptikFormEklenir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                // FormKur must leave no message, a re-enabled main window, a closed add window and
                // the new form selected.
                Assert.Empty(y.Mesajlar);
                Assert.True(frm.Enabled);
                Assert.Null(Application.OpenForms["FrmFormEkle"]);
                Assert.Equal("Deneme Formu", frm.CmbOptikFormlar.SelectedItem.Text);
                var form = Ortam.Tablo("Select BarkodSayisi,BarkodAraligi,BarkodYeri from Formlar").Rows[0];
                Assert.Equal(Kagit.BarkodSayisi, form[0]);
                Assert.Equal(20m, form[1]);
                // One Barkodlar row is stored for each barcode mark found on the blank sheet.
                Assert.Equal(Kagit.BarkodSayisi, Ortam.Sayi("Select count(*) from Barkodlar"));
            }
        }

        [Fact]
        public void YanlisGirislerReddedilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                // Opened directly, without FormKur, so the Formlar table starts empty.
                var ekle = new FrmFormEkle { AnketId = MyFunctions.AnketId };
                ekle.Show(frm);
                // The first save has no form name.
                Ortam.Isle(ekle, "cmdKaydet_Click");
                ekle.txtFormAdi.Text = "Deneme Formu";
                // "0" fails the greater-than-zero rule.
                ekle.txtBarkodSayisi.Text = "0";
                Ortam.Isle(ekle, "cmdKaydet_Click");
                // 29 is a valid count, but no sheet image is chosen yet.
                ekle.txtBarkodSayisi.Text = "29";
                Ortam.Isle(ekle, "cmdKaydet_Click");
                // Sets the private image path by reflection instead of through a file dialog; the
                // drawn sheet has 30 marks, so 29 is rejected.
                Ortam.AlanYaz(ekle, "MyDosya", Kagit.Ciz());
                Ortam.Isle(ekle, "cmdKaydet_Click");
                Assert.Equal(new[] { "Lütfen formun adını giriniz.", "Lütfen barkod çizgisi sayısını sıfırdan büyük bir sayı olarak giriniz.", "Lütfen boş optik formun resmini seçiniz.",
                    "Optik formda belirtiğiniz sayıda barkod çizgisi bulunamadı. Girdiğiniz sayıyı kontrol ediniz. Bulunan çizgi sayısı:30" }, y.Mesajlar);
                // The window stays open after every rejection, and nothing reaches Formlar.
                Assert.False(ekle.IsDisposed);
                Assert.Equal(0, Ortam.Sayi("Select count(*) from Formlar"));
            }
        }
    }
}
