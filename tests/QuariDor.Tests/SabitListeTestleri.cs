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
    /// and saving around "Numara Düzeni".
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
                liste.Kaydet.PerformClick();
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
                liste.Kaydet.PerformClick();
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

        /// <summary>
        /// A name changed before "Numara Düzeni" and one changed after it are both saved.
        /// </summary>
        [Fact]
        public void NumaraDuzenindenOnceVeSonrakiDuzeltmelerKaydedilir()
        {
            using (new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmSabitListe liste = Ac();
                DataGridView tablo = liste.dgvOgrenci;
                tablo.CurrentCell = tablo.Rows[2].Cells["AdiSoyadi"];
                Yaz(tablo, "AdiSoyadi", "Ece Su");
                tablo.CurrentCell = tablo.Rows[2].Cells["KimlikNo"];
                liste.TümünüSeçToolStripMenuItem.PerformClick();
                liste.HaneliToolStripMenuItem2.PerformClick();
                tablo.CurrentCell = tablo.Rows[1].Cells["AdiSoyadi"];
                Yaz(tablo, "AdiSoyadi", "Can Ak");
                tablo.CurrentCell = tablo.Rows[0].Cells["AdiSoyadi"];
                liste.Kaydet.PerformClick();
                Assert.Equal(new[] { "K1:5:A:00101:Ali", "K1:5:A:00102:Can Ak", "K1:5:A:00103:Ece Su" }, Kayitlar());
            }
        }

        /// <summary>
        /// A row typed into the new row and saved can be changed and deleted in the same window.
        /// </summary>
        [Fact]
        public void KaydedilenYeniSatirDuzeltilipSilinir()
        {
            using (new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmSabitListe liste = Ac();
                DataGridView tablo = liste.dgvOgrenci;
                Tikla(tablo, tablo.Rows[tablo.NewRowIndex].Cells["KatilimciNo"]);
                Yaz(tablo, "KatilimciNo", "104");
                Yaz(tablo, "AdiSoyadi", "Ela");
                tablo.CurrentCell = tablo.CurrentRow.Cells["KimlikNo"];
                liste.Kaydet.PerformClick();
                System.Func<DataGridViewRow> satir = () => tablo.Rows.Cast<DataGridViewRow>().Single(r => "104".Equals(r.Cells["KatilimciNo"].Value));
                tablo.CurrentCell = satir().Cells["AdiSoyadi"];
                Yaz(tablo, "AdiSoyadi", "Ela Su");
                tablo.CurrentCell = tablo.Rows[0].Cells["AdiSoyadi"];
                liste.Kaydet.PerformClick();
                Assert.Equal("K1:::104:Ela Su", Kayitlar().Last());
                Tikla(tablo, satir().Cells["AdiSoyadi"]);
                liste.Sil.PerformClick();
                Assert.Equal(new[] { "K1:5:A:101:Ali", "K1:5:A:102:Can", "K1:5:A:103:Ece" }, Kayitlar());
            }
        }

        /// <summary>
        /// The new row clicked into and left without typing stores nothing, as on Windows.
        /// </summary>
        [Fact]
        public void BosBirakilanYeniSatirKaydedilmez()
        {
            using (new Yanitlayici())
            {
                FrmSabitListe liste = Ac();
                DataGridView tablo = liste.dgvOgrenci;
                Tikla(tablo, tablo.Rows[tablo.NewRowIndex].Cells["AdiSoyadi"]);
                Tikla(tablo, tablo.Rows[0].Cells["AdiSoyadi"]);
                liste.Kaydet.PerformClick();
                Assert.Equal(new[] { "K1:5:A:101:Ali", "K1:5:A:102:Can", "K1:5:A:103:Ece" }, Kayitlar());
            }
        }

        /// <summary>
        /// A row saved without Alt Grup leaves the group list with the pairs there are.
        /// </summary>
        [Fact]
        public void AltGrubuOlmayanSatirKaydedilir()
        {
            using (new Yanitlayici())
            {
                FrmSabitListe liste = Ac();
                liste.cmbOkul.SelectedIndex = 1;
                DataGridView tablo = liste.dgvOgrenci;
                Tikla(tablo, tablo.Rows[tablo.NewRowIndex].Cells["KatilimciNo"]);
                Yaz(tablo, "KatilimciNo", "104");
                Yaz(tablo, "Grup", "6");
                tablo.CurrentCell = tablo.CurrentRow.Cells["KimlikNo"];
                liste.Kaydet.PerformClick();
                Assert.Equal("K1:6::104:", Kayitlar().Last());
                Assert.Equal(new[] { "Tümü", "5//A" }, liste.TsOgrenci_Sinif.Items.Cast<string>());
            }
        }
    }
}
