/*
 * Covers adding and renaming a session in the Uygulamalar table from the main window, adding an
 * institution from the fixed-list window, and the messages shown when input is rejected. The
 * helpers run each handler by name through Ortam.Isle and then take the opened window from
 * Application.OpenForms by its name. While a child window is open, the tests check that the window
 * behind it is disabled, and that it is enabled again once the child closes. Messages collected in
 * the Yanitlayici's Mesajlar must be empty when a save succeeds and must match the expected texts
 * when it fails.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    public class UygulamaKurumTestleri : OrtamTesti
    {
        /// <summary>
        /// Starts the main window with one survey, selected in the tree as after a start.
        /// </summary>
        static FrmMain AnketliBaslat()
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.Calistir("Insert into Anketler(AnketAdi) values('Memnuniyet')");
            // Lists the surveys into the tree, loads the selected one and lists its records with
            // an empty filter, so a survey is selected before any session is added.
            frm.AnketListele();
            frm.AnketYukle();
            frm.KayitListele("");
            return frm;
        }

        static FrmUygulamaEkle UygulamaEkleAc(FrmMain frm)
        {
            Ortam.Isle(frm, "RbbUygulamaEkle_Click");
            // The OpenForms indexer returns null when no open form has this name, so the result is
            // null if the handler opened nothing.
            return (FrmUygulamaEkle)Application.OpenForms["FrmUygulamaEkle"];
        }

        /// <summary>
        /// Returns the institutions window and, through out, the fixed-list window behind it, so
        /// callers can check that it is re-enabled.
        /// </summary>
        static SabitListe.FrmKurumlar KurumlarAc(out FrmSabitListe liste)
        {
            FrmMain frm = Ortam.Baslat();
            Ortam.Isle(frm, "CmdSabitListe_Click_1");
            liste = (FrmSabitListe)Application.OpenForms["FrmSabitListe"];
            Ortam.Isle(liste, "cmdKurumlar_Click");
            // The fixed list stays disabled while the institutions window is open.
            Assert.False(liste.Enabled);
            return (SabitListe.FrmKurumlar)Application.OpenForms["FrmKurumlar"];
        }

        [Fact]
        public void UygulamaEklenirVeAdiDegistirilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = AnketliBaslat();
                FrmUygulamaEkle ekle = UygulamaEkleAc(frm);
                // The main window stays disabled while the add window is open.
                Assert.False(frm.Enabled);
                ekle.txtUygulamaAdi.Text = "1. Dönem";
                Ortam.Isle(ekle, "cmdKaydet_Click");

                // A successful save both closes and disposes the add window and re-enables the
                // main window.
                Assert.True(ekle.IsDisposed);
                Assert.True(frm.Enabled);
                System.Data.DataRow satir = Ortam.Tablo("Select Id,AnketId,Tarih from Uygulamalar where UygulamaAdi='1. Dönem'").Rows[0];
                long id = (long)satir["Id"];
                Assert.Equal(MyFunctions.AnketId, (long)satir["AnketId"]);
                // The stored date has no time part, since it must equal DateTime.Today exactly.
                Assert.Equal(DateTime.Today, (DateTime)satir["Tarih"]);
                // The new session's tree node is named by its Id and is left selected.
                Assert.Equal(id.ToString(), frm.TrvAnket.SelectedNode.Name);
                Assert.Equal("1. Dönem " + DateTime.Today, frm.TrvAnket.SelectedNode.Text);

                // A participant of the session is listed after the next save.
                Ortam.Calistir("Insert into Katilimcilar(AnketId,UygulamaId,KatilimciNo) values(" + MyFunctions.AnketId + "," + id + ",'001')");
                // Invokes the private double-click handler through reflection with a left
                // double-click (2 clicks) on the selected node, which reopens the add window for
                // the same session.
                frm.GetType().GetMethod("TrvAnket_NodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { frm.TrvAnket, new TreeNodeMouseClickEventArgs(frm.TrvAnket.SelectedNode, MouseButtons.Left, 2, 0, 0) });
                ekle = (FrmUygulamaEkle)Application.OpenForms["FrmUygulamaEkle"];
                Assert.Equal("1. Dönem", ekle.txtUygulamaAdi.Text);
                ekle.txtUygulamaAdi.Text = "Güz Dönemi";
                Ortam.Isle(ekle, "cmdKaydet_Click");

                // Renaming updates the existing row: the count stays at 1 and no second session is
                // added.
                Assert.Equal("Güz Dönemi", Ortam.Tablo("Select UygulamaAdi from Uygulamalar where Id=" + id).Rows[0][0]);
                Assert.Equal(1, Ortam.Sayi("Select count(*) from Uygulamalar"));
                Assert.Equal("Güz Dönemi " + DateTime.Today, frm.TrvAnket.SelectedNode.Text);
                // The participant inserted directly with SQL shows in the grid, so saving the
                // session reloads the records.
                Assert.Contains(frm.dgvAnket.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["KatilimciNo"].Value == "001");
                Assert.True(frm.Enabled);
                Assert.Empty(y.Mesajlar);
            }
        }

        [Fact]
        public void KurumEklenir()
        {
            using (var y = new Yanitlayici())
            {
                FrmSabitListe liste;
                SabitListe.FrmKurumlar kurumlar = KurumlarAc(out liste);
                kurumlar.txtKurumKodu.Text = "K1";
                kurumlar.txtKurumAdi.Text = "Merkez Okulu";
                Ortam.Isle(kurumlar, "cmdEkle_Click");

                Assert.Equal("Merkez Okulu", Ortam.Tablo("Select KurumAdi from Kurumlar where KurumKodu='K1'").Rows[0][0]);
                Assert.Equal("K1", kurumlar.dgvKurumlar.Rows[0].Cells[0].Value);
                Ortam.Isle(kurumlar, "cmdKapat_Click");
                Assert.True(liste.Enabled);
                // The combo shows code and name joined by "//", as in K1//Merkez Okulu.
                Assert.Contains("K1//Merkez Okulu", liste.cmbOkul.Items.Cast<object>());
                Assert.Empty(y.Mesajlar);
            }
        }

        [Fact]
        public void HataliGirislerReddedilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmUygulamaEkle ekle = UygulamaEkleAc(AnketliBaslat());
                // A single space counts as no name, so the save is refused and nothing is stored.
                ekle.txtUygulamaAdi.Text = " ";
                Ortam.Isle(ekle, "cmdKaydet_Click");
                Assert.Equal(new[] { "Lütfen uygulama adını giriniz." }, y.Mesajlar);
                Assert.Equal(0, Ortam.Sayi("Select count(*) from Uygulamalar"));
                ekle.Close();

                // Drops the session message so the assert below sees only the institution
                // messages.
                y.Mesajlar.Clear();
                SabitListe.FrmKurumlar kurumlar = KurumlarAc(out _);
                kurumlar.txtKurumKodu.Text = "K1";
                kurumlar.txtKurumAdi.Text = "Merkez Okulu";
                Ortam.Isle(kurumlar, "cmdEkle_Click");
                // Four rejected inputs in turn: a code already stored, "//" in the code, "//" in
                // the name, and an empty name; each adds one message.
                foreach (var giris in new[] { new[] { "K1", "Başka Okul" }, new[] { "K//2", "Başka Okul" }, new[] { "K2", "Başka//Okul" }, new[] { "K2", "" } })
                {
                    kurumlar.txtKurumKodu.Text = giris[0];
                    kurumlar.txtKurumAdi.Text = giris[1];
                    Ortam.Isle(kurumlar, "cmdEkle_Click");
                }
                Assert.Equal(new[] { "K1 kodlu bir kurum zaten kayıtlı.", "Kurum kodu ve kurum adı \"//\" içeremez.", "Kurum kodu ve kurum adı \"//\" içeremez.", "Lütfen kurum kodunu ve kurum adını giriniz." }, y.Mesajlar);
                // Only the first K1 insert is stored.
                Assert.Equal(1, Ortam.Sayi("Select count(*) from Kurumlar"));
            }
        }
    }
}
