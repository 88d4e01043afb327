using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// Raporlar → Yazdır: the four report commands on a session with three participants, a
    /// formula of two questions and two comment ranges. Each test reads the rows the command
    /// computed (MyFunctions.MyRaporTable) and the report window it opened.
    /// </summary>
    public class RaporTestleri : OrtamTesti
    {
        /// <summary>
        /// The survey with the coded field "Sınıf" (Id 2) and the extra coded fields given (each
        /// answered with its own name), three participants, and the formula "Başarı": slots 1-2
        /// of "Sorular" with every option (Carp 2, Topla 1) and slots 3-5 with option E only
        /// (Carp 1.5, Topla 0.5); comments for 0-11 and 11.5-20.
        /// </summary>
        private static FrmMain Kur(params string[] ekAlanlar)
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.AnketKur(frm, new[] { "Sınıf" }.Concat(ekAlanlar).ToArray());
            Ortam.KatilimciEkle(frm, 1, "101", new[] { Ortam.Gruplar("ABCDE"), "9A" }.Concat(ekAlanlar).ToArray());
            Ortam.KatilimciEkle(frm, 1, "102", new[] { Ortam.Gruplar("E DCB"), "9B" }.Concat(ekAlanlar).ToArray());
            Ortam.KatilimciEkle(frm, 1, "103", new[] { Ortam.Gruplar("AACDE"), "9A" }.Concat(ekAlanlar).ToArray());
            Ortam.Calistir("Insert into Formuller(AnketId,FormulAdi) values(1,'Başarı')");
            Ortam.Calistir("Insert into FormulSorular(FormulId,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla) values(1,1,1,2,0,2,1)");
            Ortam.Calistir("Insert into FormulSorular(FormulId,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla) values(1,1,3,5,5,1.5,0.5)");
            Ortam.Calistir("Insert into Yorumlar(FormulId,Puan1,Puan2,Yorum) values(1,0,11,'Gelişmeli')");
            Ortam.Calistir("Insert into Yorumlar(FormulId,Puan1,Puan2,Yorum) values(1,11.5,20,'Başarılı')");
            return frm;
        }

        /// <summary>The report window the command opened, with its grid (not an error text).</summary>
        private static DataGridView RaporTablosu(string raporAdi)
        {
            Assert.Equal(raporAdi, MyFunctions.RaporAdi);
            var rapor = (FrmRapor)Application.OpenForms["FrmRapor"];
            Assert.NotNull(rapor);
            Control gorunum = rapor.ReportViewer1.Controls[0];
            Assert.True(gorunum is DataGridView, gorunum.Text);
            return (DataGridView)gorunum;
        }

        /// <summary>
        /// Per display mode (the combo's items in order), chooses it, runs the command and
        /// returns the report's visible column headers and its row count, "Başlık|…:n".
        /// </summary>
        private static string[] Gorunumler(FrmMain frm, string combo, string komut, string raporAdi)
        {
            ToolStripItemCollection secenekler = frm.Controls.Find(combo, true).First().ContextMenuStrip.Items;
            return secenekler.Cast<ToolStripItem>().ToList().Select(secenek =>
            {
                secenek.PerformClick();
                Ortam.Yazdir(frm, komut);
                DataGridView tablo = RaporTablosu(raporAdi);
                string sonuc = string.Join("|", tablo.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText)) + ":" + tablo.Rows.Count;
                Application.OpenForms["FrmRapor"].Close();
                return sonuc;
            }).ToArray();
        }

        /// <summary>One text per row of the report data, in ordinal order.</summary>
        private static string[] Satirlar(DataTable tablo, Func<DataRow, string> satir)
        {
            return tablo.Rows.Cast<DataRow>().Select(satir).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void TopluSonucCevaplariPuanlariVeGrubuGosterir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Kur();
                // Grouped by the coded field "Sınıf" at level 1.
                frm.Controls.Find("CmbGrupSeviye1", true).First().ContextMenuStrip.Items["Seviye1_2"].PerformClick();
                Ortam.Yazdir(frm, "CmdTopluSonucYazdir");
                Assert.Empty(y.Mesajlar);

                string[] beklenen =
                {
                    "101:1:A:1:9A", "101:2:B:2:9A", "101:3:C:3:9A", "101:4:D:4:9A", "101:5:E:5:9A", "101::9A:0:9A",
                    "102:1:E:5:9B", "102:2::0:9B", "102:3:D:4:9B", "102:4:C:3:9B", "102:5:B:2:9B", "102::9B:0:9B",
                    "103:1:A:1:9A", "103:2:A:1:9A", "103:3:C:3:9A", "103:4:D:4:9A", "103:5:E:5:9A", "103::9A:0:9A",
                };
                Assert.Equal(beklenen, Satirlar(MyFunctions.MyRaporTable, r => r["KatilimciNo"] + ":" + r["SoruNo"] + ":" + r["Cevap"] + ":"
                    + Convert.ToDecimal(r["Puan"]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + ":" + r["Grup1"]));
                Assert.Equal(18, RaporTablosu("TopluSonuc").Rows.Count);
            }
        }

        /// <summary>
        /// Per slot of a formula row, count·Puan·Carp + Topla·count: 101 "ABCDE" scores
        /// (1·2+1)+(2·2+1) on slots 1-2 and 5·1.5+0.5 for the E on slot 5, 16; 102 "E DCB" 5·2+1,
        /// 11 (the upper bound of the first range); 103 "AACDE" 3+3+8, 14.
        /// </summary>
        private static void FormulPuanlariniDogrula(string raporAdi)
        {
            string[] beklenen = { "101:Başarı:16:Başarılı", "102:Başarı:11:Gelişmeli", "103:Başarı:14:Başarılı" };
            Assert.Equal(beklenen, Satirlar(MyFunctions.MyRaporTable, r => r["KatilimciNo"] + ":" + r["FormulAdi"] + ":"
                + Convert.ToDouble(r["Puan"]).ToString(System.Globalization.CultureInfo.InvariantCulture) + ":" + r["Yorum"]));
            Assert.Equal(3, RaporTablosu(raporAdi).Rows.Count);
        }

        [Fact]
        public void FormulYazdirPuanVeYorumHesaplar()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Kur();
                Ortam.Yazdir(frm, "CmdFormulYazdir");
                Assert.Empty(y.Mesajlar);
                FormulPuanlariniDogrula("FormulSonuc");
            }
        }

        [Fact]
        public void KatilimciProfiliPuanVeYorumHesaplar()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Kur();
                Ortam.Yazdir(frm, "CmdKatilimciProfiliYazdir");
                Assert.Empty(y.Mesajlar);
                FormulPuanlariniDogrula("KatilimciProfili");
            }
        }

        [Fact]
        public void SoruIstatistigiCevapSayilariniTabloVeGrafikOlarakGosterir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Kur();
                // "Sorular" is the only question listed, and it is checked.
                Ortam.Yazdir(frm, "CmdSoruIstatistigiYazdir");
                Assert.Empty(y.Mesajlar);
                string[] beklenen =
                {
                    "1:A:2", "1:E:1", "2::1", "2:A:1", "2:B:1", "3:C:2", "3:D:1", "4:C:1", "4:D:2", "5:B:1", "5:E:2",
                };
                Assert.Equal(beklenen, Satirlar(MyFunctions.MyRaporTable, r => r["SoruNo"] + ":" + r["Cevap"] + ":" + r["Sayi"]));
                Assert.All(MyFunctions.MyRaporTable.Rows.Cast<DataRow>(), r => Assert.Equal("Sorular", r["SoruAdi"]));
                Assert.Equal(11, RaporTablosu("SoruIstatistikTablo").Rows.Count);

                Application.OpenForms["FrmRapor"].Close();
                ((CheckBox)frm.Controls.Find("ChkIstatistikGorunum", true).First()).Checked = true;
                Ortam.Yazdir(frm, "CmdSoruIstatistigiYazdir");
                Assert.Equal(11, MyFunctions.MyRaporTable.Rows.Count);
                Assert.Equal(11, RaporTablosu("SoruIstatistikGrafik").Rows.Count);
            }
        }

        [Fact]
        public void TopluSonucGorunumSekliSutunlariSecer()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Kur();
                string[] beklenen =
                {
                    "Grup 1|Grup 2|Grup 3|Katılımcı No|Soru|Soru No|Cevap:18",
                    "Grup 1|Grup 2|Grup 3|Katılımcı No|Soru|Soru No|Puan:18",
                    "Grup 1|Grup 2|Grup 3|Katılımcı No|Soru|Soru No|Cevap|Puan:18",
                };
                Assert.Equal(beklenen, Gorunumler(frm, "CmbCevapGosterSekli", "CmdTopluSonucYazdir", "TopluSonuc"));
                Assert.Empty(y.Mesajlar);
            }
        }

        /// <summary>
        /// With two one-part questions the formula data has two rows per participant; the
        /// report shows one in each mode, with only the columns of the mode.
        /// </summary>
        private static void FormulGorunumleriniDogrula(string komut, string raporAdi)
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Kur("Şube");
                string[] beklenen = { "Grup 1|Grup 2|Grup 3|Katılımcı No|Formül|Puan:3", "Grup 1|Grup 2|Grup 3|Katılımcı No|Formül|Yorum:3", "Grup 1|Grup 2|Grup 3|Katılımcı No|Formül|Puan|Yorum:3" };
                Assert.Equal(beklenen, Gorunumler(frm, "CmbFormulGosterimSekli", komut, raporAdi));
                Assert.Equal(6, MyFunctions.MyRaporTable.Rows.Count);
                Assert.Empty(y.Mesajlar);
            }
        }

        [Fact]
        public void FormulYazdirGorunumSekliVeKatilimciBasinaBirSatir()
        {
            FormulGorunumleriniDogrula("CmdFormulYazdir", "FormulSonuc");
        }

        [Fact]
        public void KatilimciProfiliGorunumSekliVeKatilimciBasinaBirSatir()
        {
            FormulGorunumleriniDogrula("CmdKatilimciProfiliYazdir", "KatilimciProfili");
        }

        /// <summary>Both statistics layouts print the survey, the session and its date above the table.</summary>
        [Fact]
        public void SoruIstatistigiAnketUygulamaVeTarihiGosterir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Kur();
                foreach (bool grafik in new[] { false, true })
                {
                    ((CheckBox)frm.Controls.Find("ChkIstatistikGorunum", true).First()).Checked = grafik;
                    Ortam.Yazdir(frm, "CmdSoruIstatistigiYazdir");
                    RaporTablosu(grafik ? "SoruIstatistikGrafik" : "SoruIstatistikTablo");
                    Control baslik = ((FrmRapor)Application.OpenForms["FrmRapor"]).ReportViewer1.Controls["RaporBasligi"];
                    Assert.Equal("Anket: Deneme Anketi   Uygulama: 1. Dönem   Tarih: 01.12.2026", baslik?.Text);
                    Application.OpenForms["FrmRapor"].Close();
                }
                Assert.Empty(y.Mesajlar);
            }
        }
    }
}
