/*
 * Tests the survey editor form: a new survey saved through its grids as a user would fill them,
 * editing an existing one, removing a question, and rejection of bad input. MemnuniyetAnketiEkle
 * is shared with the main window tests; it leaves the form open so a test can change it and save
 * again. Results are read back from the database with SQL and from the main window's tree and grid
 * columns.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    public class AnketEkleTestleri : OrtamTesti
    {
        /// <summary>
        /// Adds "Memnuniyet Anketi" through the form as the user does: a coded field Sınıf and a
        /// group Sorular of 5 questions with options A–E scored 1–5.
        /// </summary>
        internal static FrmAnketEkle MemnuniyetAnketiEkle(FrmMain frm)
        {
            // Zero as the record Id with KayitDuzenle false makes the save create a new survey.
            var ekle = new FrmAnketEkle { KayitDuzenle = false, MyKayitId = 0 };
            ekle.Show(frm);
            ekle.TxtAnketAdi.Text = "Memnuniyet Anketi";
            ekle.DgvSoru.Rows.Add(null, "Sınıf", "Kodlu Alan", "1", "10", "", "*", "");
            ekle.DgvSoru.Rows.Add(null, "Sorular", "Seçenekli Soru", "5", "0", "", "*", "");
            // Making the Sorular row current binds the option grid to that question, so the five
            // options below are saved for it.
            ekle.DgvSoru.CurrentCell = ekle.DgvSoru.Rows[1].Cells[1];
            // i runs 1 to 5, giving the rows ("A","1") through ("E","5").
            for (int i = 1; i <= 5; i++)
                ekle.DgvSecenek.Rows.Add(((char)('A' + i - 1)).ToString(), i.ToString());
            Ortam.Isle(ekle, "cmdKaydet_Click");
            return ekle;
        }

        /// <summary>
        /// All rows of a query as text: fields joined by ",", rows by " | ".
        /// </summary>
        static string Satirlar(string sql)
        {
            return string.Join(" | ", Ortam.Tablo(sql).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        [Fact]
        public void EklenenAnketAgactaVeSutunlardaGorunur()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                MemnuniyetAnketiEkle(frm);
                Assert.Equal(new[] { "Anket başarıyla kaydedilmiştir." }, y.Mesajlar);
                // The option count is typed as "0" for Sorular but saved as 5, the number of
                // options entered. The two question types are stored as 0 and 1, and SiraNo
                // follows row order.
                Assert.Equal("Sınıf,0,1,10,*,,1, | Sorular,1,5,5,*,,2,", Satirlar("Select SoruAdi,SoruTuru,SoruSayisi,SecenekSayisi,Coklu,Bos,SiraNo,SabitListe from Sorular order by SiraNo"));
                Assert.Equal("1,A,1 | 2,B,2 | 3,C,3 | 4,D,4 | 5,E,5", Satirlar("Select SecenekNo,Secenek,cast(Puan as int) from Secenekler where SoruId=(Select Id from Sorular where SoruAdi='Sorular') order by SecenekNo"));
                Assert.Equal("Memnuniyet Anketi", frm.TrvAnket.SelectedNode.Text);
                // The five-question group adds one column per question, headed 1 to 5, after the
                // coded field.
                Assert.Equal(new[] { "Katılımcı No", "Sınıf", "1", "2", "3", "4", "5" }, frm.dgvAnket.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            }
        }

        [Fact]
        public void BaskaAnketinUygulamasiSonUygulamaykenEklenenAnketSecilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                // Points the last-used application setting at an Id the new survey doesn't have;
                // the new survey must still be the one selected.
                QuariDor.Properties.Settings.Default.SonUygulama = 99;
                MemnuniyetAnketiEkle(frm);
                Assert.Equal("Memnuniyet Anketi", frm.TrvAnket.SelectedNode?.Text);
                Assert.Contains("Sınıf", frm.dgvAnket.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            }
        }

        [Fact]
        public void DuzenlenenAnketYeniAdVeSecenekleKaydedilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                MemnuniyetAnketiEkle(frm).Close();
                int soruId = Ortam.Sayi("Select Id from Sorular where SoruAdi='Sorular'");

                // KayitDuzenle with the survey's Id loads it for editing instead of creating a new
                // one.
                var duzenle = new FrmAnketEkle { KayitDuzenle = true, MyKayitId = Ortam.Sayi("Select Id from Anketler") };
                duzenle.Show(frm);
                Assert.Equal("Memnuniyet Anketi", duzenle.TxtAnketAdi.Text);
                duzenle.TxtAnketAdi.Text = "Memnuniyet Anketi 2";
                // Selecting the Sorular row loads its five saved options into the option grid.
                duzenle.DgvSoru.CurrentCell = duzenle.DgvSoru.Rows[1].Cells[1];
                Assert.Equal(5, duzenle.DgvSecenek.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                duzenle.DgvSecenek.Rows.Add("F", "6");
                Ortam.Isle(duzenle, "cmdKaydet_Click");

                Assert.Equal("Memnuniyet Anketi 2", frm.TrvAnket.SelectedNode.Text);
                Assert.Equal("1", Satirlar("Select count(*) from Anketler"));
                // The edit updates rows in place: still one survey, and the question keeps its Id
                // while its option count becomes 6.
                Assert.Equal(soruId + ",6", Satirlar("Select Id,SecenekSayisi from Sorular where SoruAdi='Sorular'"));
                Assert.Equal("6,F,6", Satirlar("Select SecenekNo,Secenek,cast(Puan as int) from Secenekler where SecenekNo=6"));
                // Six in all, because only Sorular has options: the five first saved plus F.
                Assert.Equal(6, Ortam.Sayi("Select count(*) from Secenekler"));
            }
        }

        [Fact]
        public void KaldirilanSoruSecenekleriyleSilinir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                FrmAnketEkle ekle = MemnuniyetAnketiEkle(frm);
                // Removes the Sorular row from the still-open form; the second save must delete
                // the question and its five options.
                ekle.DgvSoru.Rows.RemoveAt(1);
                Ortam.Isle(ekle, "cmdKaydet_Click");

                Assert.Equal("1", Satirlar("Select count(*) from Anketler"));
                Assert.Equal("Sınıf", Satirlar("Select SoruAdi from Sorular"));
                Assert.Equal(0, Ortam.Sayi("Select count(*) from Secenekler"));
                Assert.Equal(new[] { "Katılımcı No", "Sınıf" }, frm.dgvAnket.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            }
        }

        [Fact]
        public void EksikVeHataliGirislerReddedilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                var ekle = new FrmAnketEkle { KayitDuzenle = false, MyKayitId = 0 };
                ekle.Show(frm);
                // A name of only a space counts as missing, so this first save gives the first
                // message.
                ekle.TxtAnketAdi.Text = " ";
                ekle.DgvSoru.Rows.Add(null, "Sınıf", "Kodlu Alan", "1", "10", "", "", "");
                Ortam.Isle(ekle, "cmdKaydet_Click");

                ekle.TxtAnketAdi.Text = "Memnuniyet Anketi";
                // Each bad row is added after the valid Sınıf row at index 0, saved, then removed
                // at index 1, so each save meets exactly one fault: blank name, duplicate name,
                // non-numeric count, and an option question with no options.
                foreach (object[] satir in new[] {
                    new object[] { null, " ", "Kodlu Alan", "1", "10" },
                    new object[] { null, "Sınıf", "Kodlu Alan", "1", "10" },
                    new object[] { null, "Numara", "Kodlu Alan", "beş", "10" },
                    new object[] { null, "Sorular", "Seçenekli Soru", "5", "5" } })
                {
                    ekle.DgvSoru.Rows.Add(satir);
                    Ortam.Isle(ekle, "cmdKaydet_Click");
                    ekle.DgvSoru.Rows.RemoveAt(1);
                }

                Assert.Equal(new[] {
                    "Lütfen anket adını giriniz.",
                    "Lütfen soru adını giriniz.",
                    "\"Sınıf\" soru adı birden fazla kullanılmış. Soru adları farklı olmalıdır.",
                    "Lütfen soru sayısı ve seçenek sayısı için sayısal bir değer giriniz.",
                    "\"Sorular\" sorusu için en az bir seçenek giriniz." }, y.Mesajlar);
                // Every save was rejected, so neither the survey nor any question reached the
                // database.
                Assert.Equal(0, Ortam.Sayi("Select count(*) from Anketler") + Ortam.Sayi("Select count(*) from Sorular"));
            }
        }
    }
}
