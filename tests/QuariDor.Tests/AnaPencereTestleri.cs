/*
 * Tests the main window's survey file export and import, the fixed-list update, survey and
 * application deletes, and the cancelled rename of an optical form. Each test opens a Yanitlayici
 * in a using block, and the callbacks set on it stand in for the user: Diyalog gets each opened
 * dialog form, and Cevap returns the DialogResult for a question's text. It then starts the window
 * with Ortam.Baslat, builds data through the forms or with direct SQL, and calls event handlers by
 * name through Ortam.Isle. Checks read the tree, the grid and the database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// The main window's survey import and export, what it selects after an import or a delete,
    /// and the renaming of an optical form.
    /// </summary>
    public class AnaPencereTestleri : OrtamTesti
    {
        /// <summary>
        /// Gives a unique path from a 32-digit Guid under the temp folder's QuariDorTest subfolder
        /// and creates that folder. The file is written only when content is given; without it, the
        /// path is for an export to create.
        /// </summary>
        private static string XmlDosyasi(string icerik = null)
        {
            string dosya = Path.Combine(Path.GetTempPath(), "QuariDorTest", Guid.NewGuid().ToString("N") + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(dosya));
            if (icerik != null)
                File.WriteAllText(dosya, icerik);
            return dosya;
        }

        /// <summary>
        /// Header texts of the visible grid columns, in the order of the Columns collection rather
        /// than by display position.
        /// </summary>
        private static string[] Sutunlar(FrmMain frm)
        {
            return frm.dgvAnket.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
        }

        /// <summary>
        /// A survey's questions, options, formulas and comments without their Ids.
        /// </summary>
        private static string Icerik(long anketId)
        {
            // Runs four queries and joins fields with "/", rows with ";" and queries with " | ".
            // The formula query joins Sorular to output the question's name instead of
            // FormulSorular.SoruId, so two surveys with identical content give identical text even
            // though their Ids differ.
            return string.Join(" | ", new[] {
                "Select SoruAdi,SoruTuru,SoruSayisi,SecenekSayisi,Coklu,Bos,SiraNo from Sorular where AnketId=" + anketId + " order by SiraNo",
                "Select SecenekNo,Secenek,Puan from Secenekler where AnketId=" + anketId + " order by SoruId,SecenekNo",
                "Select FormulAdi,SoruAdi,SoruNoIlk,SoruNoSon,FormulSorular.SecenekNo,Carp,Topla from Formuller,FormulSorular,Sorular where FormulId=Formuller.Id and Sorular.Id=FormulSorular.SoruId and Formuller.AnketId=" + anketId,
                "Select Puan1,Puan2,Yorum from Yorumlar,Formuller where FormulId=Formuller.Id and AnketId=" + anketId }
                .Select(sql => string.Join(";", Ortam.Tablo(sql).Rows.Cast<DataRow>().Select(r => string.Join("/", r.ItemArray)))));
        }

        // Anketler → Dosyaya Kaydet, Dosyadan Yükle; Veri → Sabit Listeye Göre Güncelle

        [Fact]
        public void DisaAktarilanAnketAyniYuklenirVeSabitListeyeGoreGuncellenir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                // Made in the survey editor, with no fixed-list column for any question.
                AnketEkleTestleri.MemnuniyetAnketiEkle(frm);
                Ortam.Calistir("Insert into Formuller(AnketId,FormulAdi) values(1,'Toplam')");
                Ortam.Calistir("Insert into FormulSorular(FormulId,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla) values(1,2,1,5,1,1.5,0)");
                Ortam.Calistir("Insert into Yorumlar(FormulId,Puan1,Puan2,Yorum) values(1,0,7.5,'Orta')");
                string dosya = XmlDosyasi();
                // Both the save and the open file dialogs get the same path, so the import reads
                // back exactly what the export wrote.
                y.Diyalog = f => Ortam.DosyaSec(f, dosya);
                Ortam.Isle(frm, "CmdDosyayaKaydet_Click");
                Ortam.Isle(frm, "CmdDosyadanYukle_Click");
                // The import adds a new survey, which gets Id 2 because the first is 1, and
                // selects its node.
                Assert.Equal("2", frm.TrvAnket.SelectedNode.Name);
                // The formula row inserted above comes back with 1.5 written as "1,50", so the
                // expected text assumes a culture with a comma decimal separator.
                Assert.EndsWith("| Toplam/Sorular/1/5/1/1,50/0,00 | 0,00/7,50/Orta", Icerik(1));
                Assert.Equal(Icerik(1), Icerik(2));

                // A participant of the imported survey whose number is in the fixed list.
                Ortam.Calistir("Insert into Uygulamalar(AnketId,UygulamaAdi,Tarih) values(2,'1. Dönem','2026-12-01')");
                Ortam.Calistir("Insert into Katilimcilar(AnketId,UygulamaId,KatilimciNo) values(2,1,'101')");
                Ortam.Calistir("Insert into KatilimciCevaplar(AnketId,UygulamaId,KatilimciId,SoruId,Cevap) values(2,1,1,3,'5')");
                Ortam.Calistir("Insert into SabitListe(KatilimciNo,AdiSoyadi) values('101','Ali Veli')");
                // Clears the grid's Tag and lists all records, so that SelectAll below takes in
                // participant 101.
                frm.dgvAnket.Tag = "";
                frm.KayitListele("");
                frm.dgvAnket.SelectAll();
                Ortam.Isle(frm, "CmdSabitListeyeGoreGuncelle_Click");
                // No imported question has a fixed-list column, so the update must leave the
                // stored answer at "5".
                Assert.Equal("5", Ortam.Tablo("Select Cevap from KatilimciCevaplar").Rows[0][0]);
            }
        }

        [Fact]
        public void BaskaAnketinUygulamasiSonUygulamaykenYuklenenAnketSecilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                // The file carries its own Ids 7 and 70; the import must not keep them, since the
                // next check expects survey Id 2 after the survey AnketKur set up.
                string dosya = XmlDosyasi(@"<NewDataSet><Anketler><Id>7</Id><AnketAdi>Memnuniyet Anketi</AnketAdi></Anketler>
<Sorular><Id>70</Id><SoruAdi>Sınıf</SoruAdi><SoruTuru>0</SoruTuru><SoruSayisi>1</SoruSayisi><SecenekSayisi>10</SecenekSayisi><Coklu /><Bos /><SiraNo>1</SiraNo><SabitListe /></Sorular></NewDataSet>");
                y.Diyalog = f => Ortam.DosyaSec(f, dosya);
                Ortam.Isle(frm, "CmdDosyadanYukle_Click");
                Assert.Equal("Memnuniyet Anketi", frm.TrvAnket.SelectedNode?.Text);
                Assert.Equal(2, MyFunctions.AnketId);
                Assert.Equal(new[] { "Katılımcı No", "Sınıf" }, Sutunlar(frm));
            }
        }

        // Anketler → Anket Sil, Uygulama Sil

        [Fact]
        public void AnketSilinincePencereKalanAnketeGecer()
        {
            // Answers Yes to every confirmation, so the delete goes ahead.
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.KatilimciEkle(frm, 1, "101");
                Ortam.Calistir("Insert into Anketler(AnketAdi) values('İkinci Anket')");
                Ortam.Calistir("Insert into Sorular(AnketId,SoruAdi,SoruTuru,SoruSayisi,SecenekSayisi,Coklu,Bos,SiraNo) values(2,'Sınıf',0,1,10,'','',1)");
                frm.AnketListele();
                frm.TrvAnket.SelectedNode = frm.TrvAnket.Nodes["1"];
                // Deleting survey 1 also takes participant 101; the window must switch to the
                // remaining survey, set its Id, rebuild the columns from its one question and show
                // no rows.
                Ortam.Isle(frm, "RbbAnketSil_Click_1");
                Assert.Equal("İkinci Anket", frm.TrvAnket.SelectedNode?.Text);
                Assert.Equal(2, MyFunctions.AnketId);
                Assert.Equal(new[] { "Katılımcı No", "Sınıf" }, Sutunlar(frm));
                Assert.Equal(0, frm.dgvAnket.Rows.Count);
            }
        }

        [Fact]
        public void UygulamaSilininceAgactanVeTablodanKalkar()
        {
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.KatilimciEkle(frm, 1, "101");
                // After the application is deleted, the survey node stays selected with no child
                // nodes, the grid is empty and the cursor is back to Default.
                Ortam.Isle(frm, "RbbUygulamaSil_Click");
                Assert.Same(frm.TrvAnket.Nodes["1"], frm.TrvAnket.SelectedNode);
                Assert.Empty(frm.TrvAnket.Nodes["1"].Nodes);
                Assert.Equal(0, frm.dgvAnket.Rows.Count);
                Assert.Equal(Cursors.Default, frm.Cursor);
            }
        }

        // Optik Formlar → İsim Değiştir

        [Fact]
        public void IsimDegistirmeIptalEdilinceFormunAdiKalir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                // Closes the rename dialog through its cancel button, so both the stored name and
                // the combo box entry must stay unchanged.
                y.Diyalog = f => f.CancelButton.PerformClick();
                Ortam.Isle(frm, "CmdIsimDegistir_Click");
                Assert.Equal("Deneme Formu", Ortam.Tablo("Select FormAdi from Formlar").Rows[0][0]);
                Assert.Equal("Deneme Formu", frm.CmbOptikFormlar.SelectedItem.Text);
            }
        }
    }
}
