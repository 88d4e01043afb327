/*
 * Reads sheets that Kagit.Ciz draws through Ortam.Oku and checks the stored answers; it also
 * covers the form editor's grid buttons and the calibration window. Cevap builds the expected
 * answer string, Kayitlar lists what was stored, and Ekle draws extra marks on a copy of a sheet.
 * Several tests change Properties.Settings values before reading.
 */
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
    /// Form definition, calibration and sheet reading: the mended faults, each through its job.
    /// </summary>
    public class FormOkumaHataTestleri : OrtamTesti
    {
        private static string Cevap(params string[] sorular)
        {
            // Each answer fills a 40-character field: Cevap("A", "B") is 80 characters, with B
            // starting at character 40.
            return string.Concat(sorular.Select(s => s.PadRight(40)));
        }

        private static string[] Kayitlar()
        {
            // Lines of the form "participant:question:answer", ordered by participant row id and
            // then by question, so participants appear in the order they were read.
            return Ortam.Tablo("Select KatilimciNo,SoruId,Cevap from Katilimcilar,KatilimciCevaplar where KatilimciId=Katilimcilar.Id order by Katilimcilar.Id,SoruId")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2]).ToArray();
        }

        /// <summary>
        /// A copy of a sheet of Kagit with more drawn on it (Kagit's bubble of question row r and
        /// option s is centred at 82.5 + 25 (s - 1), 150 + 25 (r - 1)).
        /// </summary>
        private static string Ekle(string kagit, Action<Graphics> ciz)
        {
            // Goes next to the source sheet under a new name, so the source stays as it was.
            string dosya = Path.Combine(Path.GetDirectoryName(kagit), Guid.NewGuid().ToString("N") + ".png");
            // The Bitmap keeps its source file open, so the result is saved to a different path.
            using (var bmp = new Bitmap(kagit))
            {
                // The Graphics object is disposed before Save, so all drawing is in the bitmap
                // when it is written.
                using (Graphics g = Graphics.FromImage(bmp))
                    ciz(g);
                bmp.Save(dosya, ImageFormat.Png);
            }
            return dosya;
        }

        // Optik Okuma → Oku

        [Fact]
        public void BarkodOnundekiLekelerSutunlariKaydirmaz()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                string kagit = Ekle(Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }), g =>
                {
                    // The fifth mark reaches further out, so the strip's search starts well
                    // before the middle mark, where thin specks lie on its row.
                    g.FillRectangle(Brushes.Black, 21, 245, 20, 10);
                    // Four specks, each one pixel wide and 10 high, at x 16, 24, 29 and 34 on row
                    // 520.
                    foreach (int x in new[] { 16, 24, 29, 34 })
                        g.FillRectangle(Brushes.Black, x, 520, 1, 10);
                });
                Ortam.Oku(frm, y, kagit);
                // All five answers sit in their own fields, so no speck was taken for a column.
                Assert.Equal(new[] { "123:1:" + Cevap("A", "B", "C", "D", "E") }, Kayitlar());
            }
        }

        [Fact]
        public void ZayifIsaretYoksayilirkenOncekiSorununIsaretiSayilmaz()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                // Turned on before the sheet is read.
                QuariDor.Properties.Settings.Default.CevapYoksay = true;
                // The second question has B filled and C half filled (a bar through the bubble).
                string kagit = Ekle(Kagit.Ciz("123", new[] { "A", "B", "", "", "" }), g => g.FillRectangle(Brushes.Black, 82.5f + 50 - 9, 450 - 4.5f, 18, 9));
                // The bar spans x 123.5 to 141.5 and y 445.5 to 454.5, so it is centred at 132.5,
                // 450: option 3 of sheet row 13 (82.5 + 25·2, 150 + 25·12), which is the second
                // question.
                Ortam.Oku(frm, y, kagit);
                // Question 2 keeps only B, and questions 3 to 5 read Boş rather than a mark
                // carried over from the question before.
                Assert.Equal(new[] { "123:1:" + Cevap("A", "B", "Boş", "Boş", "Boş") }, Kayitlar());
            }
        }

        [Fact]
        public void OkunamayanDosyadanSonraAnaPencereKullanilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                string bozuk = Path.Combine(Path.GetTempPath(), "QuariDorTest", Guid.NewGuid().ToString("N") + ".png");
                Directory.CreateDirectory(Path.GetDirectoryName(bozuk));
                // The text content is not an image, so the read has to fail.
                File.WriteAllText(bozuk, "resim değil");
                Assert.ThrowsAny<Exception>(() => Ortam.Oku(frm, y, bozuk));
                // After the failure the main window is usable again and the progress window is
                // gone.
                Assert.True(frm.Enabled);
                Assert.Null(Application.OpenForms["FrmIslem"]);
            }
        }

        [Fact]
        public void SabitListedekiBosVeSayiDegerleriKagittanOkunurkenYazilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm, "Yaş");
                Ortam.FormKur(frm);
                // An area for question 2: one cell at row 1, column 6.
                Ortam.Calistir("Insert into Alanlar(FormId,SoruId,Satir,Sutun,SatirSayisi,SutunSayisi,SatirdanOku,Degerler,OzelAlan,TersAlan) values(1,2,1,6,1,1,'Hayir','1','Hayir','Hayir')");
                // Question 2 takes its value from the Yas column of the fixed list.
                Ortam.Calistir("Update Sorular set SabitListe='Yas' where Id=2");
                Ortam.Calistir("Insert into Kurumlar(KurumKodu,KurumAdi) values('K1','Okul')");
                Ortam.Calistir("Insert into SabitListe(KurumKodu,KatilimciNo,Yas) values('K1','123',35)");
                // The second participant has no Yas value.
                Ortam.Calistir("Insert into SabitListe(KurumKodu,KatilimciNo) values('K1','045')");
                QuariDor.Properties.Settings.Default.EkSabitListe = true;
                // Both sheets are read in one run.
                Ortam.Oku(frm, y, Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }), Kagit.Ciz("045", new[] { "E", "D", "C", "B", "A" }));
                // 123 gets 35 from the list, 045 gets an empty answer, and the leading zero is
                // kept.
                Assert.Equal(new[] { "123:1:" + Cevap("A", "B", "C", "D", "E"), "123:2:35", "045:1:" + Cevap("E", "D", "C", "B", "A"), "045:2:" }, Kayitlar());
            }
        }

        // Optik Formlar → Ekle, then Oku with the definition window still open

        [Fact]
        public void TanitimPenceresiAcikkenKagitOkununcaResmiKalir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                // Ties the new form to the survey that AnketKur selected.
                var ekle = new QuariDor.FormTanitim.FrmFormEkle { AnketId = MyFunctions.AnketId };
                ekle.Show(frm);
                ekle.txtFormAdi.Text = "Deneme Formu";
                ekle.txtBarkodSayisi.Text = Kagit.BarkodSayisi.ToString();
                // The form's image file is a blank sheet.
                Ortam.AlanYaz(ekle, "MyDosya", Kagit.Ciz());
                // Saving opens the definition window, which stays open while the sheet is read.
                Ortam.Isle(ekle, "cmdKaydet_Click");
                var tanitim = (QuariDor.FormTanitim.FrmFormTanitim)Application.OpenForms["FrmFormTanitim"];
                // The barcode area: question id 0, 10 rows by 3 columns, with digits 0 to 9,
                // enough for the number "123".
                Ortam.Calistir("Insert into Alanlar(FormId,SoruId,Satir,Sutun,SatirSayisi,SutunSayisi,SatirdanOku,Degerler,OzelAlan,TersAlan) values(1,0,1,1,10,3,'Hayir','0|1|2|3|4|5|6|7|8|9','Hayir','Hayir')");
                // The answer area: from row 12, 5 rows by 5 options, read by row with values A to
                // E.
                Ortam.Calistir("Insert into Alanlar(FormId,SoruId,Satir,Sutun,SatirSayisi,SutunSayisi,SatirdanOku,Degerler,OzelAlan,TersAlan) values(1,1,12,1,5,5,'Evet','A|B|C|D|E','Hayir','Hayir')");
                Ortam.Oku(frm, y, Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }));
                Assert.Equal(new[] { "123:1:" + Cevap("A", "B", "C", "D", "E") }, Kayitlar());
                // The window paints its sheet again (a disposed image throws here).
                Assert.True(tanitim.picForm.Image.Width > 0);
            }
        }

        // Optik Form Düzenle: the grid's shift and size buttons

        [Fact]
        public void FormYokkenIzgaraDugmeleriBirSeyYapmaz()
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.AnketKur(frm);
            Ortam.FormKur(frm);
            // As Kaydet of Optik Form Ekle leaves it before the new sheet is analysed: no form,
            // the last form's spacing kept.
            MyFunctions.MyOptikForm.Id = 0;
            var tanitim = new QuariDor.FormTanitim.FrmFormTanitim();
            tanitim.Show(frm);
            // Every grid button is clicked with no form to act on.
            foreach (Button dugme in new[] { tanitim.cmdSola2, tanitim.cmdYukari, tanitim.cmdAsagi, tanitim.cmdDaralt, tanitim.cmdGenislet })
                dugme.PerformClick();
            // No box table was built.
            Assert.Null(tanitim.MyKareTable);
        }

        // Kalibrasyon Yap

        [Fact]
        public void KalibrasyondaKaydedilenKaydirmaUygulayincaKutulardaKalir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                string kagit = Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" });
                // The calibration's file dialog is answered with the drawn sheet.
                y.Diyalog = f => Ortam.DosyaSec(f, kagit);
                Ortam.Isle(frm, "CmdKalibrasyon_Click");
                var kal = (FrmKalibrasyon)Application.OpenForms["FrmKalibrasyon"];
                // Lets queued window messages run before the box table is read.
                Application.DoEvents();
                // The X of each box before any shift.
                int[] ilk = kal.MyKareTable.Rows.Cast<System.Data.DataRow>().Select(r => (int)r["X"]).ToArray();
                // 15 on the trackbar means 15 per thousand, as the expected values show: 200
                // becomes 203, and 100 gives 101.5, which Convert.ToInt32 rounds to the even 102.
                kal.trbYatayKaydirma.Value = 15;
                kal.cmdKaydet.PerformClick();
                kal.cmdDuzeltmeUygula.PerformClick();
                // Stretched by 1.5 %, as Uygula alone gives: 58 becomes 59.
                Assert.Equal(ilk.Select(x => Convert.ToInt32(x + x * 15 / 1000.0)), kal.MyKareTable.Rows.Cast<System.Data.DataRow>().Select(r => (int)r["X"]));
            }
        }

        [Fact]
        public void BarkodlarBulunamayincaKalibrasyonDugmeleriCalisir()
        {
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                // Starts non-zero, so the last assertion shows the button clicks reset it.
                QuariDor.Properties.Settings.Default.YatayKaydirma = 5;
                // The sheet has 25 barcodes, so the barcodes are not found and the calibration
                // window opens.
                Ortam.Oku(frm, y, Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }, barkodSayisi: 25));
                var kal = (FrmKalibrasyon)Application.OpenForms["FrmKalibrasyon"];
                Application.DoEvents();
                // No boxes were found, and the buttons must still work with the null table.
                Assert.Null(kal.MyKareTable);
                foreach (Button dugme in new[] { kal.cmdVarsayilan, kal.cmdYenidenCiz, kal.cmdKaydet })
                    dugme.PerformClick();
                Assert.Equal(0, QuariDor.Properties.Settings.Default.YatayKaydirma);
            }
        }
    }
}
