using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// Veri → Sabit Liste edited through its grid: a new row, an edit saved in its row, deleting,
    /// and saving after "Numara Düzeni".
    /// </summary>
    public class SabitListeTestleri : OrtamTesti
    {
        /// <summary>
        /// Opens the fixed list on one institution and three of its participants.
        /// </summary>
        private static FrmSabitListe Ac()
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.Calistir("Insert into Kurumlar(KurumKodu,KurumAdi) values('K1','Ana Okulu')");
            Ortam.Calistir("Insert into Kurumlar(KurumKodu,KurumAdi) values('K2','Fen Lisesi')");
            foreach (string satir in new[] { "'101','Ali'", "'102','Can'", "'103','Ece'" })
                Ortam.Calistir("Insert into SabitListe(KurumKodu,Grup,AltGrup,KatilimciNo,AdiSoyadi) values('K1','5','A'," + satir + ")");
            Ortam.Isle(frm, "CmdSabitListe_Click_1");
            return (FrmSabitListe)Application.OpenForms["FrmSabitListe"];
        }

        /// <summary>
        /// Goes to the column in the current row (as Tab does) and types the text into it.
        /// </summary>
        private static void Yaz(DataGridView tablo, string sutun, string metin)
        {
            tablo.CurrentCell = tablo.CurrentRow.Cells[sutun];
            tablo.BeginEdit(true);
            tablo.EditingControl.Text = metin;
        }

        /// <summary>
        /// Clicks the cell with the mouse, a real click on the display (xdotool), as a user does.
        /// </summary>
        private static void Tikla(DataGridView tablo, DataGridViewCell hucre)
        {
            Rectangle alan = tablo.RectangleToScreen(tablo.GetCellDisplayRectangle(hucre.ColumnIndex, hucre.RowIndex, false));
            Process.Start("xdotool", "mousemove " + (alan.X + alan.Width / 2) + " " + (alan.Y + alan.Height / 2) + " click 1").WaitForExit();
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(25);
                Application.DoEvents();
            }
        }

        private static string[] Kayitlar()
        {
            return Ortam.Tablo("Select KurumKodu,Grup,AltGrup,KatilimciNo,AdiSoyadi from SabitListe order by Id").Rows.Cast<DataRow>().Select(r => string.Join(":", r.ItemArray)).ToArray();
        }

        [Fact]
        public void YeniSatiraYazilanKaydedilir()
        {
            using (new Yanitlayici())
            {
                FrmSabitListe liste = Ac();
                // The second institution, with no rows yet: its list is only the new row.
                liste.cmbOkul.SelectedIndex = 2;
                DataGridView tablo = liste.dgvOgrenci;
                Tikla(tablo, tablo.Rows[tablo.NewRowIndex].Cells["KatilimciNo"]);
                Assert.Equal("KatilimciNo", tablo.CurrentCell.OwningColumn.Name);
                Yaz(tablo, "KatilimciNo", "104");
                Yaz(tablo, "AdiSoyadi", "Ela");
                Yaz(tablo, "Grup", "6");
                Yaz(tablo, "AltGrup", "B");
                // Enter: down to the new row again.
                tablo.CurrentCell = tablo.Rows[tablo.CurrentRow.Index + 1].Cells["AltGrup"];
                Yaz(tablo, "KatilimciNo", "105");
                Yaz(tablo, "AdiSoyadi", "Nur");
                Yaz(tablo, "Grup", "6");
                Yaz(tablo, "AltGrup", "B");
                tablo.CurrentCell = tablo.CurrentRow.Cells["KimlikNo"];
                liste.Ekle.PerformClick();
                Assert.Equal(new[] { "K1:5:A:101:Ali", "K1:5:A:102:Can", "K1:5:A:103:Ece", "K2:6:B:104:Ela", "K2:6:B:105:Nur" }, Kayitlar());
            }
        }

        [Fact]
        public void SatirdanCikmadanKaydedilenDuzeltmeYazilir()
        {
            using (new Yanitlayici())
            {
                FrmSabitListe liste = Ac();
                DataGridView tablo = liste.dgvOgrenci;
                tablo.CurrentCell = tablo.Rows[0].Cells["AdiSoyadi"];
                Yaz(tablo, "AdiSoyadi", "Ali Veli");
                tablo.CurrentCell = tablo.CurrentRow.Cells["KimlikNo"];
                liste.Ekle.PerformClick();
                Assert.Equal(new[] { "K1:5:A:101:Ali Veli", "K1:5:A:102:Can", "K1:5:A:103:Ece" }, Kayitlar());
            }
        }

        [Fact]
        public void SecilenSatirlarSilinir()
        {
            using (new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmSabitListe liste = Ac();
                liste.dgvOgrenci.Rows[0].Selected = true;
                liste.dgvOgrenci.Rows[2].Selected = true;
                liste.Sil.PerformClick();
                Assert.Equal(new[] { "K1:5:A:102:Can" }, Kayitlar());
            }
        }

        [Fact]
        public void NumaraDuzenindenSonraKaydedilir()
        {
            using (new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmSabitListe liste = Ac();
                DataGridView tablo = liste.dgvOgrenci;
                liste.TümünüSeçToolStripMenuItem.PerformClick();
                liste.HaneliToolStripMenuItem2.PerformClick();
                tablo.CurrentCell = tablo.Rows[2].Cells["AdiSoyadi"];
                Yaz(tablo, "AdiSoyadi", "Ece Su");
                tablo.CurrentCell = tablo.Rows[1].Cells["AdiSoyadi"];
                liste.Ekle.PerformClick();
                Assert.Equal(new[] { "K1:5:A:00101:Ali", "K1:5:A:00102:Can", "K1:5:A:00103:Ece Su" }, Kayitlar());
            }
        }
    }
}
