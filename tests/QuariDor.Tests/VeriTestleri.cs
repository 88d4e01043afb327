/*
 * Checks jobs that store data: importing a survey from a DataSet XML file, adding a record and
 * editing one answer cell, and saving edits made to the fixed list's DataSet. Each test runs the
 * form handlers by name through Ortam.Isle and reads the results back with SQL. The cell test
 * closes and restarts the main window, so its checks read the stored record instead of the grid in
 * memory.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// Jobs that store data: survey import from XML, adding a record, editing a cell, saving the
    /// fixed list.
    /// </summary>
    public class VeriTestleri : OrtamTesti
    {
        /// <summary>
        /// One survey (Id 7) with question 70 holding one item and question 71 holding three items
        /// with two scored options (2.5 and 1). It also has one formula over items 1–3 of question
        /// 71 and one comment for scores 0 to 7.5.
        /// </summary>
        private const string AnketXml = @"<?xml version=""1.0"" standalone=""yes""?>
<NewDataSet>
  <Anketler><Id>7</Id><AnketAdi>Memnuniyet Anketi</AnketAdi></Anketler>
  <Sorular><Id>70</Id><AnketId>7</AnketId><SoruAdi>Sınıf</SoruAdi><SoruTuru>0</SoruTuru><SoruSayisi>1</SoruSayisi><SecenekSayisi>10</SecenekSayisi><Coklu>*</Coklu><Bos /><SiraNo>1</SiraNo><SabitListe /></Sorular>
  <Sorular><Id>71</Id><AnketId>7</AnketId><SoruAdi>Sorular</SoruAdi><SoruTuru>1</SoruTuru><SoruSayisi>3</SoruSayisi><SecenekSayisi>2</SecenekSayisi><Coklu>*</Coklu><Bos /><SiraNo>2</SiraNo><SabitListe /></Sorular>
  <Secenekler><AnketId>7</AnketId><SoruId>71</SoruId><SecenekNo>1</SecenekNo><Secenek>A</Secenek><Puan>2.5</Puan></Secenekler>
  <Secenekler><AnketId>7</AnketId><SoruId>71</SoruId><SecenekNo>2</SecenekNo><Secenek>B</Secenek><Puan>1</Puan></Secenekler>
  <Formuller><Id>5</Id><AnketId>7</AnketId><FormulAdi>Toplam</FormulAdi></Formuller>
  <FormulSorular><FormulId>5</FormulId><SoruId>71</SoruId><SoruNoIlk>1</SoruNoIlk><SoruNoSon>3</SoruNoSon><SecenekNo>1</SecenekNo><Carp>1.5</Carp><Topla>0</Topla></FormulSorular>
  <Yorumlar><FormulId>5</FormulId><Puan1>0</Puan1><Puan2>7.5</Puan2><Yorum>Orta</Yorum></Yorumlar>
</NewDataSet>";

        [Fact]
        public void XmlDosyasindanAnketYuklenir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                string dosya = Path.Combine(Path.GetTempPath(), "QuariDorTest", "anket.xml");
                Directory.CreateDirectory(Path.GetDirectoryName(dosya));
                File.WriteAllText(dosya, AnketXml);
                // The file dialog is answered by choosing the file just written.
                y.Diyalog = f => Ortam.DosyaSec(f, dosya);
                Ortam.Isle(frm, "CmdDosyadanYukle_Click");
                Assert.Equal("Memnuniyet Anketi", frm.TrvAnket.SelectedNode.Text);
                // The visible columns are the participant number, the one-item question by its
                // name, then items 1, 2 and 3 of the three-item question.
                Assert.Equal(new[] { "Katılımcı No", "Sınıf", "1", "2", "3" }, frm.dgvAnket.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                Assert.Equal(2.5m, Ortam.Tablo("Select Puan from Secenekler where Secenek='A'").Rows[0][0]);
                var formul = Ortam.Tablo("Select FormulAdi,Carp,SoruId from Formuller,FormulSorular where FormulId=Formuller.Id").Rows[0];
                // SoruId is expected as 2 and not the file's 71, so Ids are renumbered on import
                // and the formula link follows the question's new Id.
                Assert.Equal(new object[] { "Toplam", 1.5m, 2L }, formul.ItemArray);
                Assert.Equal(new object[] { 0m, 7.5m, "Orta" }, Ortam.Tablo("Select Puan1,Puan2,Yorum from Yorumlar").Rows[0].ItemArray);
            }
        }

        [Fact]
        public void EklenenKayittaDuzenlenenHucreSaklanir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.Isle(frm, "CmdKayitEkle_Click");
                // The first added record gets participant number 1.
                Assert.Equal("1", frm.dgvAnket.Rows[0].Cells["KatilimciNo"].Value);
                int sutun = frm.dgvAnket.Columns["1_2"].Index;
                frm.dgvAnket.Rows[0].Cells[sutun].Value = "B";
                // Setting Value in code does not raise CellEndEdit, so the private handler is
                // invoked through reflection to store the edited cell.
                frm.GetType().GetMethod("DgvAnket_CellEndEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { frm.dgvAnket, new DataGridViewCellEventArgs(sutun, 0) });
                frm.Close();
                // Restarting makes the assertions below read what was saved.
                frm = Ortam.Baslat(yeniden: true);
                // The untouched cell reads "Boş" and the edited one reads "B", once trimmed.
                Assert.Equal("Boş", frm.dgvAnket.Rows[0].Cells["1_1"].Value.ToString().Trim());
                Assert.Equal("B", frm.dgvAnket.Rows[0].Cells["1_2"].Value.ToString().Trim());
                // The stored answer text is 200 characters long even though only one cell was
                // edited.
                Assert.Equal(200, Ortam.Tablo("Select Cevap from KatilimciCevaplar").Rows[0][0].ToString().Length);
            }
        }

        [Fact]
        public void SabitListeKaydedilir()
        {
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.Calistir("Insert into SabitListe(KatilimciNo,AdiSoyadi) values('100','Ali')");
                Ortam.Calistir("Insert into SabitListe(KatilimciNo,AdiSoyadi) values('200','Veli')");
                Ortam.Isle(frm, "CmdSabitListe_Click_1");
                var liste = (FrmSabitListe)Application.OpenForms["FrmSabitListe"];
                // The edits go straight into the window's private DataSet, read through
                // Ortam.Alan, without going through the grid.
                DataTable tablo = Ortam.Alan<DataSet>(liste, "dsOgrenci").Tables["SabitListe"];
                DataRow yeni = tablo.NewRow();
                yeni["KatilimciNo"] = "300";
                yeni["AdiSoyadi"] = "Ayşe";
                // Only the new row gets Yas, so Ali's row ends with an empty field in "100:Ali
                // Can:".
                yeni["Yas"] = 30;
                tablo.Rows.Add(yeni);
                tablo.Select("KatilimciNo='100'")[0]["AdiSoyadi"] = "Ali Can";
                // Delete only marks the row; the save has to remove it, so 200 is missing from the
                // result.
                tablo.Select("KatilimciNo='200'")[0].Delete();
                // One save writes the insert, the update and the delete together, and any question
                // it asks is answered Yes.
                Ortam.Isle(liste, "Kaydet_Click");
                Assert.Equal(new[] { "100:Ali Can:", "300:Ayşe:30" }, Ortam.Tablo("Select KatilimciNo,AdiSoyadi,Yas from SabitListe order by KatilimciNo").Rows.Cast<DataRow>().Select(r => string.Join(":", r.ItemArray)));
            }
        }
    }
}
