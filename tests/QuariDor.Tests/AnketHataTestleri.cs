/*
 * Drives survey commands of FrmMain through the Ortam helpers and checks their messages, cursor,
 * stored rows and open files. Each test wraps its work in a Yanitlayici and reads the message
 * texts it gathers in Mesajlar; tests that need a file picked set its Diyalog. XmlDosyasi builds
 * the import file that both XML tests load through CmdDosyadanYukle_Click. AcikRaporDosyalari
 * counts this process's open handles on the report database after each report runs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// Slips of the main window's survey jobs: commands without a selected session, editing a
    /// sub-answer, text and Excel export, the reports and the XML import.
    /// </summary>
    public class AnketHataTestleri : OrtamTesti
    {
        /// <summary>
        /// Writes a survey export to a new XML file and returns its path: survey 7, question group
        /// 70 with 3 questions and 2 options, one option worth 2.5, and formula 5. The caller's
        /// elements go just before the closing NewDataSet tag, so they can refer to these ids.
        /// </summary>
        private static string XmlDosyasi(string icerik)
        {
            // The "N" format gives 32 hex digits without hyphens, so each call gets its own file
            // under the QuariDorTest folder of the temp path.
            string dosya = Path.Combine(Path.GetTempPath(), "QuariDorTest", Guid.NewGuid().ToString("N") + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(dosya));
            // Puan is written with a dot, so an import that parsed it by the current culture would
            // read it differently under a comma culture.
            File.WriteAllText(dosya, "<NewDataSet><Anketler><Id>7</Id><AnketAdi>Memnuniyet Anketi</AnketAdi></Anketler>"
                + "<Sorular><Id>70</Id><SoruAdi>Sorular</SoruAdi><SoruTuru>1</SoruTuru><SoruSayisi>3</SoruSayisi><SecenekSayisi>2</SecenekSayisi><Coklu /><Bos /><SiraNo>1</SiraNo></Sorular>"
                + "<Secenekler><SoruId>70</SoruId><SecenekNo>1</SecenekNo><Secenek>A</Secenek><Puan>2.5</Puan></Secenekler>"
                + "<Formuller><Id>5</Id><FormulAdi>Toplam</FormulAdi></Formuller>" + icerik + "</NewDataSet>");
            return dosya;
        }

        /// <summary>
        /// readlink from libc resolves a symbolic link; the entries of /proc/self/fd are such
        /// links, so this helper works only on Linux.
        /// </summary>
        [DllImport("libc")]
        private static extern int readlink(string yol, byte[] tampon, int boy);

        /// <summary>The files of the report database that this process holds open.</summary>
        private static int AcikRaporDosyalari()
        {
            // One buffer serves every descriptor; readlink does not null-terminate, so only the
            // first n bytes it returns are decoded.
            var tampon = new byte[4096];
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                // A descriptor can close between the listing and this call (the listing's own
                // handle, for one); readlink then returns -1, and the n > 0 check skips it.
                int n = readlink(fd, tampon, tampon.Length);
                return n > 0 && Encoding.UTF8.GetString(tampon, 0, n).EndsWith("Rapor.mdf");
            });
        }

        [Fact]
        public void UygulamaSecilmeyinceKomutlarUyariVerir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                // Seven commands, each of which needs a session selected in the tree.
                string[] komutlar = { "CmdKayitEkle_Click", "CmdTxtYukle_Click", "CmdKayitBirlestir_Click", "CmdTopluSonucYazdir_Click", "CmdFormulYazdir_Click", "CmdSoruIstatistigiYazdir_Click", "CmdKatilimciProfiliYazdir_Click" };
                foreach (string komut in komutlar)
                {
                    // Cleared before each command, so every one runs with nothing selected.
                    frm.TrvAnket.SelectedNode = null;
                    Ortam.Isle(frm, komut);
                }
                // Exactly one warning per command and nothing else: seven equal messages.
                Assert.Equal(Enumerable.Repeat("Lütfen bir uygulama seçiniz.", komutlar.Length), y.Mesajlar);
            }
        }

        [Fact]
        public void KirkKarakterlikAltCevapSonrakileriKaydirmaz()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.KatilimciEkle(frm, 1, "101", Ortam.Gruplar("ABCDE"));
                // Column "1_2" holds the second 40-character field of the answer string, as the
                // expected value shows.
                frm.dgvAnket.CurrentCell = frm.dgvAnket.Rows[0].Cells["1_2"];
                frm.dgvAnket.BeginEdit(true);
                // Five characters more than a field holds.
                frm.dgvAnket.EditingControl.Text = new string('X', 45);
                // Marks the cell dirty so that EndEdit commits the editor's text to the cell and
                // the database.
                frm.dgvAnket.NotifyCurrentCellDirty(true);
                frm.dgvAnket.EndEdit();
                // The 45 X's are cut to 40, so the fields after them stay at their offsets: C
                // still starts at character 80, not 85.
                Assert.Equal("A".PadRight(40) + new string('X', 40) + Ortam.Gruplar("CDE"), Ortam.Tablo("Select Cevap from KatilimciCevaplar").Rows[0][0]);
            }
        }

        [Fact]
        public void ExcelYokkenUyariVerir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.KatilimciEkle(frm, 1, "101", Ortam.Gruplar("ABCDE"));
                frm.dgvAnket.SelectAll();
                Ortam.Isle(frm, "CmdExceleAktar_Click");
                Assert.Equal(new[] { "Bilgisayarınızda Excel yüklü değil." }, y.Mesajlar);
                // The window's cursor is back to Default even though the export stopped.
                Assert.Equal(Cursors.Default, frm.Cursor);
                // Sabit Liste's Excel import gives the same message.
                var excel = new QuariDor.SabitListe.FrmExcel();
                excel.Show();
                // Any existing file will do here, so the window gets the application's own
                // assembly.
                excel.txtDosya.Text = typeof(FrmMain).Assembly.Location;
                excel.cmdTamam.PerformClick();
                // Two in total: one from the main window's export and one from this window.
                Assert.Equal(2, y.Mesajlar.Count(m => m == "Bilgisayarınızda Excel yüklü değil."));
                Assert.Equal(Cursors.Default, excel.Cursor);
            }
        }

        /// <summary>
        /// Formül and Katılımcı Profili on a survey of one question group only: 101 "ABCDE" scores
        /// 1+2+3+4+5, 102 "E DCB" 5+4+3+2.
        /// </summary>
        [Fact]
        public void YalnizCokCevapliSorularlaFormulRaporlariHesaplanir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.KatilimciEkle(frm, 1, "101", Ortam.Gruplar("ABCDE"));
                Ortam.KatilimciEkle(frm, 1, "102", Ortam.Gruplar("E DCB"));
                // The first formula row in the table, so FormulId 1 in the next insert refers to
                // it.
                Ortam.Calistir("Insert into Formuller(AnketId,FormulAdi) values(1,'Toplam')");
                // Counts question group 1 over questions 1 to 5, with multiplier 1 and addend 0.
                Ortam.Calistir("Insert into FormulSorular(FormulId,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla) values(1,1,1,5,0,1,0)");
                foreach (string komut in new[] { "CmdFormulYazdir", "CmdKatilimciProfiliYazdir" })
                {
                    Ortam.Yazdir(frm, komut);
                    // Sorted with the ordinal comparer, so the order of the report's rows does not
                    // matter.
                    Assert.Equal(new[] { "101:15", "102:14" }, MyFunctions.MyRaporTable.Rows.Cast<System.Data.DataRow>()
                        .Select(r => r["KatilimciNo"] + ":" + r["Puan"]).OrderBy(s => s, StringComparer.Ordinal));
                    // Closing the report means the next command's lookup by name finds that
                    // command's own window.
                    Application.OpenForms["FrmRapor"].Close();
                }
                Assert.Empty(y.Mesajlar);
            }
        }

        [Fact]
        public void RaporlarVeritabaniBaglantisiniKapatir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm, "Sınıf");
                Ortam.KatilimciEkle(frm, 1, "101", Ortam.Gruplar("ABCDE"), "9A");
                Ortam.Calistir("Insert into Formuller(AnketId,FormulAdi) values(1,'Toplam')");
                foreach (string komut in new[] { "CmdTopluSonucYazdir", "CmdFormulYazdir" })
                {
                    Ortam.Yazdir(frm, komut);
                    // Checked after each report, not only after both, so each command must release
                    // the database file itself.
                    Assert.Equal(0, AcikRaporDosyalari());
                }
                Assert.Empty(y.Mesajlar);
            }
        }

        [Fact]
        public void NoktaliKulturdeKesirliPuanlarAyniYuklenir()
        {
            // The thread's culture is saved and restored in the finally block, so tests that run
            // later on this thread keep their culture.
            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            // en-US uses a dot as its decimal separator.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (var y = new Yanitlayici())
                {
                    FrmMain frm = Ortam.Baslat();
                    string dosya = XmlDosyasi("<FormulSorular><FormulId>5</FormulId><SoruId>70</SoruId><SoruNoIlk>1</SoruNoIlk><SoruNoSon>3</SoruNoSon><SecenekNo>1</SecenekNo><Carp>1.5</Carp><Topla>0.5</Topla></FormulSorular>"
                        + "<Yorumlar><FormulId>5</FormulId><Puan1>0.5</Puan1><Puan2>7.5</Puan2><Yorum>Orta</Yorum></Yorumlar>");
                    // The file dialog is answered with the generated file.
                    y.Diyalog = f => Ortam.DosyaSec(f, dosya);
                    Ortam.Isle(frm, "CmdDosyadanYukle_Click");
                    // Compared as decimals, so 2.5 must load exactly, not as 25 or 2.
                    Assert.Equal(2.5m, Ortam.Tablo("Select Puan from Secenekler").Rows[0][0]);
                    Assert.Equal(new object[] { 1.5m, 0.5m }, Ortam.Tablo("Select Carp,Topla from FormulSorular").Rows[0].ItemArray);
                    Assert.Equal(new object[] { 0.5m, 7.5m }, Ortam.Tablo("Select Puan1,Puan2 from Yorumlar").Rows[0].ItemArray);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultur;
            }
        }

        [Fact]
        public void YuklenemeyenDosyadanAnketParcasiKalmaz()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                // The formula names a question that the file does not have.
                string dosya = XmlDosyasi("<FormulSorular><FormulId>5</FormulId><SoruId>99</SoruId><SoruNoIlk>1</SoruNoIlk><SoruNoSon>3</SoruNoSon><SecenekNo>1</SecenekNo><Carp>1</Carp><Topla>0</Topla></FormulSorular>");
                y.Diyalog = f => Ortam.DosyaSec(f, dosya);
                Ortam.Isle(frm, "CmdDosyadanYukle_Click");
                // Assert.Single requires exactly one message; only its opening text is fixed, and
                // any detail after it is not checked.
                Assert.StartsWith("Bu XML dosyası yüklenemedi.", Assert.Single(y.Mesajlar));
                // One sum over four tables, so a row left behind in any of them fails the check.
                Assert.Equal(0, Ortam.Sayi("Select (Select count(*) from Anketler)+(Select count(*) from Sorular)+(Select count(*) from Secenekler)+(Select count(*) from Formuller)"));
                Assert.Empty(frm.TrvAnket.Nodes);
            }
        }
    }
}
