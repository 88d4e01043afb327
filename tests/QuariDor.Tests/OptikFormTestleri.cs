using System.Linq;
using System.Windows.Forms;
using QuariDor.FormTanitim;
using Xunit;

namespace QuariDor.Tests
{
    public class OptikFormTestleri
    {
        [Fact]
        public void BosFormdanOptikFormEklenir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                var ekle = new FrmFormEkle { AnketId = MyFunctions.AnketId };
                frm.Enabled = false;
                ekle.Show(frm);
                ekle.txtFormAdi.Text = "Deneme Formu";
                ekle.txtBarkodSayisi.Text = Kagit.BarkodSayisi.ToString();
                Ortam.AlanYaz(ekle, "MyDosya", Kagit.Ciz());
                Ortam.Isle(ekle, "cmdKaydet_Click");
                System.Console.WriteLine(string.Join("|", y.Mesajlar));
                var form = Ortam.Tablo("Select * from Formlar").Rows[0];
                System.Console.WriteLine(string.Join(",", form.ItemArray.Take(13)));
                Assert.True(ekle.IsDisposed);
                Assert.True(frm.Enabled);
                Assert.Equal("Deneme Formu", frm.CmbOptikFormlar.SelectedItem.Text);
                Assert.Equal(Kagit.BarkodSayisi, Ortam.Sayi("Select count(*) from Barkodlar"));
            }
        }
    }
}
