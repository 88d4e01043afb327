/*
 * Drives FrmMain and its child windows through the program's own click handlers, with one test for
 * each mended slip. Each test then checks the stored rows, the message texts the Yanitlayici
 * collected and which forms are left open. Every test starts from Ortam.Baslat. The reading tests
 * add the survey and optical form through FormluBaslat and feed sheets drawn by Kagit.Ciz.
 * Kayitlar flattens stored answers into number:question:answer strings, and Gruplar trims expected
 * answers the same way so the two compare equal. MetinYukle and SabitListeAc hold the shared steps
 * of the TXT import and the fixed-list window, and settings such as KayitGuncelle are set before
 * the job that reads them.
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
    /// The slips mended in the first commit's code, each through the job where it showed.
    /// </summary>
    public class HataDuzeltmeTestleri : OrtamTesti
    {
        /// <summary>
        /// Cuts any trailing whitespace from Ortam.Gruplar's result, matching the TrimEnd that
        /// Kayitlar applies to stored answers.
        /// </summary>
        private static string Gruplar(string harfler)
        {
            return Ortam.Gruplar(harfler).TrimEnd();
        }

        /// <summary>
        /// Every stored answer as "number:question:answer", the answer's trailing spaces cut.
        /// </summary>
        private static string[] Kayitlar()
        {
            // Ordering by participant Id and then SoruId makes the array follow the order
            // participants were stored in, which the tests' expected arrays rely on.
            return Ortam.Tablo("Select KatilimciNo,SoruId,Cevap from Katilimcilar,KatilimciCevaplar where KatilimciId=Katilimcilar.Id order by Katilimcilar.Id,SoruId")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2].ToString().TrimEnd()).ToArray();
        }

        /// <summary>
        /// Sets up the survey and then its optical form on the started window, the state the
        /// reading tests need before Ortam.Oku.
        /// </summary>
        private static FrmMain FormluBaslat()
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.AnketKur(frm);
            Ortam.FormKur(frm);
            return frm;
        }

        // Optik Okuma → Oku

        [Fact]
        public void OkunanFormOptikFormlarKlasoruneKaydedilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = FormluBaslat();
                // A fresh folder for each run under the temp path, so the GetDirectories check
                // below sees only what the read created.
                string klasor = Path.Combine(Path.GetTempPath(), "QuariDorTest", Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(klasor);
                // Points the program's data folder at the empty temp folder, and the saved image
                // is looked for under it.
                MyFunctions.MyAppDataFolder = klasor;
                Ortam.Alan<RibbonCheckBox>(frm, "ChkFormKaydet").Checked = true;
                Ortam.Oku(frm, y, Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }));
                // The single participant's Id names the saved image file, as Id.jpg.
                long id = (long)Ortam.Tablo("Select Id from Katilimcilar").Rows[0][0];
                // The read must leave exactly one subfolder, OptikFormlar.
                Assert.Equal(new[] { Path.Combine(klasor, "OptikFormlar") }, Directory.GetDirectories(klasor));
                // Kagit.Ciz saves PNG, so a JPEG RawFormat shows the sheet was re-encoded and not
                // just copied under a .jpg name; the using releases the file before the folder is
                // reused.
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
                // With KayitGuncelle on, the second read of number 123 is expected to replace the
                // first read's answers rather than add a participant.
                QuariDor.Properties.Settings.Default.KayitGuncelle = true;
                Ortam.Oku(frm, y, Kagit.Ciz("123", new[] { "A", "B", "C", "D", "E" }));
                Ortam.Oku(frm, y, Kagit.Ciz("123", new[] { "E", "D", "C", "B", "A" }));
                // Only the second sheet's answers, EDCBA, remain under question 1.
                Assert.Equal(new[] { "123:1:" + Gruplar("EDCBA") }, Kayitlar());
                // One grid row and no message at all: the repeat read raises no prompt.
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
                    // The progress window is looked up by name on each tick; it is null before
                    // reading starts and after it closes, so early and late ticks do nothing.
                    var islem = (FrmIslem)Application.OpenForms["FrmIslem"];
                    // Pressing only at Value 1 makes the expected result exactly one stored
                    // participant, 111, with 222 and 333 never read.
                    if (islem != null && islem.prbIslem.Value == 1)
                        islem.CmdIptal.PerformClick();
                };
                iptal.Start();
                // Three sheets, each with its own number and one option for all five questions, so
                // the stored rows show which sheets were read.
                Ortam.Oku(frm, y, Kagit.Ciz("111", new[] { "A", "A", "A", "A", "A" }), Kagit.Ciz("222", new[] { "B", "B", "B", "B", "B" }), Kagit.Ciz("333", new[] { "C", "C", "C", "C", "C" }));
                Assert.Equal(new[] { "111:1:" + Gruplar("AAAAA") }, Kayitlar());
                // After the cancel, the progress window must be closed and the main form enabled
                // again.
                Assert.Null(Application.OpenForms["FrmIslem"]);
                Assert.True(frm.Enabled);
            }
        }

        // Anketler → Anket Sil

        [Fact]
        public void AnketSilinceYalnizFormlarininOzelAlanlariVeBarkodlariSilinir()
        {
            // Yes answers the delete confirmation, whose text is checked below.
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                // The inserts below rely on the new survey getting Id 2 and on the forms getting
                // Ids 1 and 2 in insert order.
                Ortam.Calistir("Insert into Anketler(AnketAdi) values('İkinci Anket')");
                // The second survey's form is added first, so that no form has its survey's Id.
                Ortam.Calistir("Insert into Formlar(AnketId,FormAdi) values(2,'İkinci Form')");
                Ortam.Calistir("Insert into Formlar(AnketId,FormAdi) values(1,'Deneme Formu')");
                // Each form gets one barcode and one custom field, so the rows left after the
                // delete show whose rows went.
                foreach (int formId in new[] { 1, 2 })
                {
                    Ortam.Calistir("Insert into Barkodlar(FormId,BarkodNo,BarkodY) values(" + formId + ",1,150)");
                    Ortam.Calistir("Insert into OzelAlanlar(FormId,AlanId,SutunNo,SatirSayisi,Degerler) values(" + formId + ",1,1,10,'0|1|2|3|4|5|6|7|8|9')");
                }
                frm.AnketListele();
                // Survey 1 is chosen, and its only form is form 2 by the insert order above.
                frm.TrvAnket.SelectedNode = frm.TrvAnket.Nodes["1"];
                Ortam.Isle(frm, "RbbAnketSil_Click_1");
                Assert.Equal(new[] { "Deneme Anketi isimli anketi silmeyi gerçekten istiyor musunuz?" }, y.Mesajlar);
                // Only form 1's rows are left. Form 1 belongs to survey 2, so matching rows on the
                // deleted survey's Id 1 would have removed these instead of form 2's.
                Assert.Equal(new[] { 1L }, Ortam.Tablo("Select FormId from Barkodlar").Rows.Cast<System.Data.DataRow>().Select(r => (long)r[0]));
                Assert.Equal(new[] { 1L }, Ortam.Tablo("Select FormId from OzelAlanlar").Rows.Cast<System.Data.DataRow>().Select(r => (long)r[0]));
            }
        }

        // Optik Okuma → TXT Veri Yükle

        private static void MetinYukle(FrmMain frm, Yanitlayici y, string satir, params string[] aralik)
        {
            // Writes satir as a one-line file and runs the TXT import on it. aralik holds start
            // and end positions in pairs: the number first, then one pair for each answer field.
            string dosya = Path.Combine(Path.GetTempPath(), "QuariDorTest", Guid.NewGuid().ToString("N") + ".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(dosya));
            File.WriteAllText(dosya, satir + "\r\n");
            Ortam.Isle(frm, "CmdTxtYukle_Click");
            var txt = (FrmTxtAl)Application.OpenForms["FrmTxtAl"];
            // The file dialog opened by Dosya Seç is answered with this file's path.
            y.Diyalog = f => Ortam.DosyaSec(f, dosya);
            Ortam.Isle(txt, "CmdDosyaSec_Click");
            txt.txtOgrenciNoIlk.Text = aralik[0];
            txt.txtOgrenciNoSon.Text = aralik[1];
            // Pairs from index 2 on fill field i; for example, six values fill i=1 from indices 2
            // and 3 and i=2 from 4 and 5, and the loop stops at i=3 because 7 is not below 6.
            for (int i = 1; 2 * i + 1 < aralik.Length; i++)
            {
                txt.pnlAlanlar.Controls["txtCevaplar" + i + "Ilk"].Text = aralik[2 * i];
                txt.pnlAlanlar.Controls["txtCevaplar" + i + "Son"].Text = aralik[2 * i + 1];
            }
            Ortam.Isle(txt, "CmdListele_Click");
            txt.dgvVeri.SelectAll();
            Ortam.Isle(txt, "CmdKaydet_Click");
            // The last message shown must be the import's success text.
            Assert.Equal("Kayıtlar başarıyla aktarılmıştır.", y.Mesajlar.Last());
        }

        [Fact]
        public void KayitGuncellemedeMetindenYuklenenCevaplarEskileriniDegistirir()
        {
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                // One extra question, so question 1 holds the answers and question 2 holds Sınıf.
                Ortam.AnketKur(frm, "Sınıf");
                // A session whose Id is no question's Id.
                Ortam.Calistir("Insert into Uygulamalar(AnketId,UygulamaAdi,Tarih) values(1,'2. Dönem','2026-12-02')");
                Ortam.Calistir("Insert into Uygulamalar(AnketId,UygulamaAdi,Tarih) values(1,'3. Dönem','2026-12-03')");
                // Session 3 is made current, so the participant below and the import both go into
                // it.
                QuariDor.Properties.Settings.Default.SonUygulama = 3;
                frm.AnketListele();
                // Old values ABCDE and class 9, which the import must overwrite.
                Ortam.KatilimciEkle(frm, 3, "101", Gruplar("ABCDE"), "9");
                QuariDor.Properties.Settings.Default.KayitGuncelle = true;
                // In "101 EDCBA 10 " the number sits at 0-3, the answers at 4-9 and the class at
                // 10-12.
                MetinYukle(frm, y, "101 EDCBA 10 ", "0", "3", "4", "9", "10", "12");
                // Both answers are replaced in place and no second participant appears.
                Assert.Equal(new[] { "101:1:" + Gruplar("EDCBA"), "101:2:10" }, Kayitlar());
            }
        }

        [Fact]
        public void SabitListedenGelenDegerKendiSorusunaYazilir()
        {
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm, "Ad", "Sınıf");
                // Question 2 (Ad) takes its value from the fixed list's AdiSoyadi column.
                Ortam.Calistir("Update Sorular set SabitListe='AdiSoyadi' where SoruAdi='Ad'");
                Ortam.Calistir("Insert into SabitListe(KatilimciNo,AdiSoyadi) values('101','Ali Veli')");
                frm.dgvAnket.Tag = "";
                frm.AnketYukle();
                QuariDor.Properties.Settings.Default.EkSabitListe = true;
                // No range for "Ad": its answer comes from the fixed list.
                MetinYukle(frm, y, "101 EDCBA 10 ", "0", "3", "4", "9", "", "", "10", "12");
                // The list's name lands on question 2 and the text's class on question 3, neither
                // shifted onto the other.
                Assert.Equal(new[] { "101:1:" + Gruplar("EDCBA"), "101:2:Ali Veli", "101:3:10" }, Kayitlar());
            }
        }

        [Fact]
        public void SabitListeyeGoreGuncellemeBosVeSayiDegerlerindeDurmaz()
        {
            using (new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm, "Meslek", "Yaş", "Ad");
                // Question 2 (Meslek) uses its own name as the column; question 3 reads Yas and
                // question 4 reads AdiSoyadi.
                Ortam.Calistir("Update Sorular set SabitListe=SoruAdi where Id=2");
                Ortam.Calistir("Update Sorular set SabitListe='Yas' where Id=3");
                Ortam.Calistir("Update Sorular set SabitListe='AdiSoyadi' where Id=4");
                // Participant 101 has no Meslek and a numeric Yas, while 102 has all three values.
                Ortam.Calistir("Insert into SabitListe(KatilimciNo,AdiSoyadi,Yas) values('101','Ali Veli',35)");
                Ortam.Calistir("Insert into SabitListe(KatilimciNo,AdiSoyadi,Yas,Meslek) values('102','Can',40,'Öğretmen')");
                frm.dgvAnket.Tag = "";
                frm.AnketYukle();
                // Each participant starts with "-" in the three list-fed questions.
                Ortam.KatilimciEkle(frm, 1, "101", "A", "-", "-", "-");
                Ortam.KatilimciEkle(frm, 1, "102", "B", "-", "-", "-");
                frm.dgvAnket.SelectAll();
                Ortam.Isle(frm, "CmdSabitListeyeGoreGuncelle_Click");
                // 101's empty Meslek leaves "-", yet its later Yas and name are still written; 102
                // gets all three.
                Assert.Equal(new[] { "101:1:A", "101:2:-", "101:3:35", "101:4:Ali Veli", "102:1:B", "102:2:Öğretmen", "102:3:40", "102:4:Can" }, Kayitlar());
            }
        }

        // Anketler → Yorumlar

        [Fact]
        public void YorumKaydiTablodakiTumSatirlariKorur()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.Calistir("Insert into Formuller(AnketId,FormulAdi) values(1,'Toplam')");
                // One saved comment for formula 1, covering scores 0 to 10.
                Ortam.Calistir("Insert into Yorumlar(FormulId,Puan1,Puan2,Yorum) values(1,0,10,'Düşük')");
                Ortam.Isle(frm, "RbbYorumlar_Click");
                var yorum = (FrmYorumEkle)Application.OpenForms["FrmYorumEkle"];
                var tablo = Ortam.Alan<DataGridView>(yorum, "DgvYorum");
                // A new row with a null Id cell, standing for an unsaved comment.
                tablo.Rows.Add(null, "11", "25", "Yüksek");
                Ortam.Isle(yorum, "CmdKaydet_Click");
                // A second save in a row must neither drop nor duplicate rows.
                Ortam.Isle(yorum, "CmdKaydet_Click");
                var kayitli = Ortam.Tablo("Select Id,Yorum from Yorumlar order by Id").Rows.Cast<System.Data.DataRow>();
                Assert.Equal(new[] { "Düşük", "Yüksek" }, kayitli.Select(r => (string)r["Yorum"]));
                // The grid's Id cells must match the stored Ids, so the added row carries its
                // assigned Id after saving.
                Assert.Equal(kayitli.Select(r => Convert.ToInt64(r["Id"])), tablo.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToInt64(r.Cells[0].Value)));
                // Each save reports success once.
                Assert.Equal(new[] { "Yorum başarıyla kaydedilmiştir.", "Yorum başarıyla kaydedilmiştir." }, y.Mesajlar);
            }
        }

        // Veri → Sabit Liste

        private static FrmSabitListe SabitListeAc()
        {
            // Two institutions: K1 has one list row and K2 has two in different groups, so the
            // listing shows which institution is chosen.
            FrmMain frm = Ortam.Baslat();
            Ortam.Calistir("Insert into Kurumlar(KurumKodu,KurumAdi) values('K1','Ana Okulu')");
            Ortam.Calistir("Insert into Kurumlar(KurumKodu,KurumAdi) values('K2','Bilim Okulu')");
            Ortam.Calistir("Insert into SabitListe(KurumKodu,Grup,AltGrup,KatilimciNo,AdiSoyadi) values('K1','5','A','101','Ali')");
            Ortam.Calistir("Insert into SabitListe(KurumKodu,Grup,AltGrup,KatilimciNo,AdiSoyadi) values('K2','5','A','201','Can')");
            Ortam.Calistir("Insert into SabitListe(KurumKodu,Grup,AltGrup,KatilimciNo,AdiSoyadi) values('K2','6','B','202','Ece')");
            Ortam.Isle(frm, "CmdSabitListe_Click_1");
            return (FrmSabitListe)Application.OpenForms["FrmSabitListe"];
        }

        private static string[] Listelenen(FrmSabitListe liste)
        {
            // Number column of every row except the grid's empty new row.
            return liste.dgvOgrenci.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["KatilimciNo"].Value).ToArray();
        }

        [Fact]
        public void SecilenKurumunKayitlariListelenir()
        {
            using (new Yanitlayici())
            {
                FrmSabitListe liste = SabitListeAc();
                // Index 2 picks K2, shown as code//name.
                liste.cmbOkul.SelectedIndex = 2;
                Assert.Equal("K2//Bilim Okulu", liste.cmbOkul.Text);
                // Both of K2's numbers are listed, across its two groups.
                Assert.Equal(new[] { "201", "202" }, Listelenen(liste));
            }
        }

        [Fact]
        public void KurumlarKapatilincaKayitliKurumSeciliKalir()
        {
            using (new Yanitlayici())
            {
                FrmSabitListe liste = SabitListeAc();
                liste.cmbOkul.SelectedIndex = 2;
                // Opening and closing the institutions window must leave K2 as MyKurumKodu and as
                // the combo's text.
                Ortam.Isle(liste, "cmdKurumlar_Click");
                Ortam.Isle(Application.OpenForms["FrmKurumlar"], "cmdKapat_Click");
                Assert.Equal("K2", MyFunctions.MyKurumKodu);
                Assert.Equal("K2//Bilim Okulu", liste.cmbOkul.Text);
            }
        }
    }
}
