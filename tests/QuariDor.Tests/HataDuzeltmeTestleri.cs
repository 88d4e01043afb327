using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// The slips mended in the first commit's code, each through the job where it showed.
    /// </summary>
    public class HataDuzeltmeTestleri : OrtamTesti
    {
        private static string Gruplar(string harfler)
        {
            return string.Concat(harfler.Select(h => h.ToString().Trim().PadRight(40))).TrimEnd();
        }

        /// <summary>
        /// Every stored answer as "number:question:answer", the answer's trailing spaces cut.
        /// </summary>
        private static string[] Kayitlar()
        {
            return Ortam.Tablo("Select KatilimciNo,SoruId,Cevap from Katilimcilar,KatilimciCevaplar where KatilimciId=Katilimcilar.Id order by Katilimcilar.Id,SoruId")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2].ToString().TrimEnd()).ToArray();
        }

        private static FrmMain FormluBaslat()
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.AnketKur(frm);
            Ortam.FormKur(frm);
            return frm;
        }

        private static void Oku(FrmMain frm, Yanitlayici y, params string[] kagitlar)
        {
            y.Diyalog = f => Ortam.DosyaSec(f, kagitlar);
            Ortam.Isle(frm, "CmdOku_Click");
        }

        // Optik Okuma → Oku

        [Fact]
        public void OkunanFormOptikFormlarKlasoruneKaydedilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = FormluBaslat();
                string klasor = Path.Combine(Path.GetTempPath(), "QuariDorTest", Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(klasor);
                MyFunctions.MyAppDataFolder = klasor;
                Ortam.Alan<RibbonCheckBox>(frm, "ChkFormKaydet").Checked = true;
                Oku(frm, y, Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }));
                long id = (long)Ortam.Tablo("Select Id from Katilimcilar").Rows[0][0];
                Assert.Equal(new[] { Path.Combine(klasor, "OptikFormlar") }, Directory.GetDirectories(klasor));
                using (Image resim = Image.FromFile(Path.Combine(klasor, "OptikFormlar", id + ".jpg")))
                    Assert.Equal(ImageFormat.Jpeg.Guid, resim.RawFormat.Guid);
            }
        }

        [Fact]
        public void KayitGuncellemedeTekrarOkunanKatilimcininCevaplariDegisir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = FormluBaslat();
                QuariDor.Properties.Settings.Default.KayitGuncelle = true;
                Oku(frm, y, Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }));
                Oku(frm, y, Kagit.Ciz("123", new[] { "E", "D", "C", "B", "A" }));
                Assert.Equal(new[] { "123:1:" + Gruplar("EDCBA") }, Kayitlar());
                Assert.Single(frm.dgvAnket.Rows.Cast<DataGridViewRow>());
                Assert.Empty(y.Mesajlar);
            }
        }

        [Fact]
        public void IptalTopluOkumayiIlkKagittanSonraDurdurur()
        {
            using (var y = new Yanitlayici())
            using (var iptal = new Timer { Interval = 1 })
            {
                FrmMain frm = FormluBaslat();
                // İptal is pressed once the progress window shows the first sheet; the click is
                // handled at the reading loop's next DoEvents, as a user's click would be.
                iptal.Tick += delegate
                {
                    var islem = (FrmIslem)Application.OpenForms["FrmIslem"];
                    if (islem != null && islem.prbIslem.Value == 1)
                        islem.Button1.PerformClick();
                };
                iptal.Start();
                Oku(frm, y, Kagit.Ciz("111", new[] { "A", "A", "A", "A", "A" }), Kagit.Ciz("222", new[] { "B", "B", "B", "B", "B" }), Kagit.Ciz("333", new[] { "C", "C", "C", "C", "C" }));
                Assert.Equal(new[] { "111:1:" + Gruplar("AAAAA") }, Kayitlar());
                Assert.Null(Application.OpenForms["FrmIslem"]);
                Assert.True(frm.Enabled);
            }
        }

        // Anketler → Anket Sil

        [Fact]
        public void AnketSilinceYalnizFormlarininOzelAlanlariVeBarkodlariSilinir()
        {
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.Calistir("Insert into Anketler(AnketAdi) values('İkinci Anket')");
                // The second survey's form is added first, so that no form has its survey's Id.
                Ortam.Calistir("Insert into Formlar(AnketId,FormAdi) values(2,'İkinci Form')");
                Ortam.Calistir("Insert into Formlar(AnketId,FormAdi) values(1,'Deneme Formu')");
                foreach (int formId in new[] { 1, 2 })
                {
                    Ortam.Calistir("Insert into Barkodlar(FormId,BarkodNo,BarkodY) values(" + formId + ",1,150)");
                    Ortam.Calistir("Insert into OzelAlanlar(FormId,AlanId,SutunNo,SatirSayisi,Degerler) values(" + formId + ",1,1,10,'0|1|2|3|4|5|6|7|8|9')");
                }
                frm.AnketListele();
                frm.TrvAnket.SelectedNode = frm.TrvAnket.Nodes["1"];
                Ortam.Isle(frm, "RbbAnketSil_Click_1");
                Assert.Equal(new[] { "Deneme Anketi isimli anketi silmeyi gerçekten istiyor musunuz?" }, y.Mesajlar);
                Assert.Equal(new[] { 1L }, Ortam.Tablo("Select FormId from Barkodlar").Rows.Cast<System.Data.DataRow>().Select(r => (long)r[0]));
                Assert.Equal(new[] { 1L }, Ortam.Tablo("Select FormId from OzelAlanlar").Rows.Cast<System.Data.DataRow>().Select(r => (long)r[0]));
            }
        }
    }
}
