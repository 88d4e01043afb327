using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// Slips of the participant jobs: Sabit Liste's search, Filtrele, Toplu Kayıt Değiştir and
    /// TXT Veri Yükle.
    /// </summary>
    public class KatilimciHataTestleri : OrtamTesti
    {
        // Veri → Sabit Liste

        [Fact]
        public void SilmedenSonraAramaSecilenKurumdaYapilir()
        {
            using (new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.Calistir("Insert into Kurumlar(KurumKodu,KurumAdi) values('K1','Ana Okulu')");
                Ortam.Calistir("Insert into Kurumlar(KurumKodu,KurumAdi) values('K2','Fen Lisesi')");
                foreach (string satir in new[] { "'K1','101','Ali'", "'K1','102','Can'", "'K2','201','Ali Kaya'" })
                    Ortam.Calistir("Insert into SabitListe(KurumKodu,KatilimciNo,AdiSoyadi) values(" + satir + ")");
                Ortam.Isle(frm, "CmdSabitListe_Click_1");
                var liste = (FrmSabitListe)Application.OpenForms["FrmSabitListe"];
                liste.cmbOkul.SelectedIndex = 1;
                liste.dgvOgrenci.ClearSelection();
                liste.dgvOgrenci.Rows[1].Selected = true;
                liste.Sil.PerformClick();
                // Sil leaves no group chosen; the search is typed next.
                liste.txtArama.Focus();
                liste.txtArama.Text = "Ali";
                Assert.Equal(new[] { "101" }, liste.dgvOgrenci.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["KatilimciNo"].Value));
            }
        }

        // Veri → Filtrele, Toplu Kayıt Değiştir

        /// <summary>
        /// The survey of Ortam.AnketKur with the coded fields "Sınıf" (5A, 6B, 5A…) and "Cinsiyet"
        /// (E, E, K…) and the given number of participants, from 101 up.
        /// </summary>
        private static FrmMain KatilimcilarlaBaslat(int sayi)
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.AnketKur(frm, "Sınıf", "Cinsiyet");
            for (int i = 1; i <= sayi; i++)
                Ortam.KatilimciEkle(frm, 1, (100 + i).ToString(), "ABCDE", i % 2 == 1 ? "5A" : "6B", i % 3 == 0 ? "K" : "E");
            return frm;
        }

        [Fact]
        public void FiltrelerinHepsineUyanlarListelenir()
        {
            using (new Yanitlayici())
            {
                FrmMain frm = KatilimcilarlaBaslat(6);
                Ortam.Isle(frm, "CmdSuz_Click");
                var sorgu = (FrmSorgula)Application.OpenForms["FrmSorgula"];
                sorgu.Controls.Find("cmb_2", true)[0].Text = "5A";
                sorgu.Controls.Find("cmb_3", true)[0].Text = "K";
                sorgu.cmdKaydet.PerformClick();
                Assert.Equal(new[] { "103" }, frm.dgvAnket.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["KatilimciNo"].Value.ToString()));
            }
        }

        /// <summary>
        /// Runs a statement of SQLite's own on the program's database and returns its first value.
        /// </summary>
        private static object Sqlite(string sql)
        {
            dynamic komut = ((dynamic)Ortam.Alan<object>(MyFunctions.MyConn, "Sqlite")).CreateCommand();
            komut.CommandText = sql;
            return komut.ExecuteScalar();
        }

        [Fact]
        public void TopluDegisiklikHerSeciliCevabiBirKezYazar()
        {
            using (new Yanitlayici())
            {
                FrmMain frm = KatilimcilarlaBaslat(60);
                frm.dgvAnket.SelectAll();
                Ortam.Isle(frm, "CmdTopluKayitDegistir_Click");
                var toplu = (FrmTopluKayitDegistir)Application.OpenForms["FrmTopluKayitDegistir"];
                Ortam.Alan<ComboBox>(toplu, "CmbSoru").SelectedIndex = 1;
                Ortam.Alan<TextBox>(toplu, "TxtYeniDeger").Text = "7C";
                // Every write of a "Sınıf" answer is noted, straight in the SQLite file.
                Sqlite("Create temp table Yazilan(KatilimciId)");
                Sqlite("Create temp trigger Yaz after update on KatilimciCevaplar when new.SoruId=2 begin insert into Yazilan values(new.KatilimciId); end");
                toplu.cmdKaydet.PerformClick();
                Assert.Equal(60, Ortam.Sayi("Select count(*) from KatilimciCevaplar where SoruId=2 and Cevap='7C'"));
                Assert.Equal(60L, Sqlite("Select count(*) from Yazilan"));
            }
        }

        // Optik Okuma → TXT Veri Yükle

        [Fact]
        public void MetindenKisaVeBosCevaplarTamUzunluktaYuklenir()
        {
            string[] kayitli = null;
            using (var y = new Yanitlayici())
            {
                // The answers as stored when the import reports success: number, answer without
                // its padding, and length (5 questions of 40 characters).
                y.Cevap = metin =>
                {
                    if (metin == "Kayıtlar başarıyla aktarılmıştır.")
                        kayitli = Ortam.Tablo("Select KatilimciNo,Cevap from Katilimcilar,KatilimciCevaplar where KatilimciId=Katilimcilar.Id order by KatilimciNo")
                            .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1].ToString().Replace(" ", "") + ":" + r[1].ToString().Length).ToArray();
                    return DialogResult.Yes;
                };
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                string dosya = Path.Combine(Path.GetTempPath(), "QuariDorTest", System.Guid.NewGuid().ToString("N") + ".txt");
                Directory.CreateDirectory(Path.GetDirectoryName(dosya));
                // Two of the five answers, then a line with a number and no answers.
                File.WriteAllText(dosya, "101 ED\r\n102 \r\n");
                Ortam.Isle(frm, "CmdTxtYukle_Click");
                var txt = (FrmTxtAl)Application.OpenForms["FrmTxtAl"];
                y.Diyalog = f => Ortam.DosyaSec(f, dosya);
                Ortam.Isle(txt, "CmdDosyaSec_Click");
                txt.txtOgrenciNoIlk.Text = "0";
                txt.txtOgrenciNoSon.Text = "3";
                txt.txtCevaplar1Ilk.Text = "4";
                txt.txtCevaplar1Son.Text = "6";
                Ortam.Isle(txt, "CmdListele_Click");
                txt.dgvVeri.SelectAll();
                Ortam.Isle(txt, "CmdKaydet_Click");
                Assert.Equal(new[] { "101:ED:200", "102::200" }, kayitli);
            }
        }
    }
}
