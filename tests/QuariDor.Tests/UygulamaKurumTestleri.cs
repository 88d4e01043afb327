using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    public class UygulamaKurumTestleri : IDisposable
    {
        /// <summary>
        /// Runs after each test. The forms' leftover drawing buffers are finalized here, while the
        /// display is still open: Mono's finalizers for them throw when they run as the test
        /// domain unloads, and the runner's summary is then lost.
        /// </summary>
        public void Dispose()
        {
            SonUygulamayiSil();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Runs a statement through the program's own SqlClient stand-in.
        /// </summary>
        static void Calistir(string sql)
        {
            dynamic komut = Activator.CreateInstance(typeof(FrmMain).Assembly.GetType("System.Data.SqlClient.SqlCommand"), sql, MyFunctions.MyConn);
            komut.ExecuteNonQuery();
        }

        /// <summary>
        /// A saved session is stored as the last one used. Under Mono, Settings.Reset in
        /// Ortam.Baslat reloads the stored values instead of the defaults, so they are cleared
        /// here: a stored session that no longer exists leaves the tree with nothing selected.
        /// </summary>
        static void SonUygulamayiSil()
        {
            QuariDor.Properties.Settings.Default.SonAnket = 0;
            QuariDor.Properties.Settings.Default.SonUygulama = 0;
            QuariDor.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Starts the main window with one survey, selected in the tree as after a start.
        /// </summary>
        static FrmMain AnketliBaslat()
        {
            FrmMain frm = Ortam.Baslat();
            SonUygulamayiSil();
            Calistir("Insert into Anketler(AnketAdi) values('Memnuniyet')");
            frm.AnketListele();
            frm.AnketYukle();
            frm.KayitListele("");
            return frm;
        }

        static FrmUygulamaEkle UygulamaEkleAc(FrmMain frm)
        {
            Ortam.Isle(frm, "RbbUygulamaEkle_Click");
            return (FrmUygulamaEkle)Application.OpenForms["FrmUygulamaEkle"];
        }

        static SabitListe.FrmKurumlar KurumlarAc(out FrmSabitListe liste)
        {
            // Opened as CmdSabitListe_Click opens it. Mono 6.8's DataGridView throws when a data
            // source is bound while AutoSizeColumnsMode is AllCells and the new row is shown, which
            // FrmSabitListe_Load does, so the grid is bound here without auto sizing.
            FrmMain frm = Ortam.Baslat();
            frm.Enabled = false;
            liste = new FrmSabitListe();
            liste.dgvOgrenci.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            liste.Show(frm);
            Ortam.Isle(liste, "ToolStripButton1_Click");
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
                Assert.False(frm.Enabled);
                ekle.txtUygulamaAdi.Text = "1. Dönem";
                Ortam.Isle(ekle, "cmdKaydet_Click");

                Assert.True(ekle.IsDisposed);
                Assert.True(frm.Enabled);
                System.Data.DataRow satir = Ortam.Tablo("Select Id,AnketId,Tarih from Uygulamalar where UygulamaAdi='1. Dönem'").Rows[0];
                long id = (long)satir["Id"];
                Assert.Equal(MyFunctions.AnketId, (long)satir["AnketId"]);
                Assert.Equal(DateTime.Today, (DateTime)satir["Tarih"]);
                Assert.Equal(id.ToString(), frm.TrvAnket.SelectedNode.Name);
                Assert.Equal("1. Dönem " + DateTime.Today, frm.TrvAnket.SelectedNode.Text);

                // A participant of the session is listed after the next save.
                Calistir("Insert into Katilimcilar(AnketId,UygulamaId,KatilimciNo) values(" + MyFunctions.AnketId + "," + id + ",'001')");
                frm.GetType().GetMethod("TrvAnket_NodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { frm.TrvAnket, new TreeNodeMouseClickEventArgs(frm.TrvAnket.SelectedNode, MouseButtons.Left, 2, 0, 0) });
                ekle = (FrmUygulamaEkle)Application.OpenForms["FrmUygulamaEkle"];
                Assert.Equal("1. Dönem", ekle.txtUygulamaAdi.Text);
                ekle.txtUygulamaAdi.Text = "Güz Dönemi";
                Ortam.Isle(ekle, "cmdKaydet_Click");

                Assert.Equal("Güz Dönemi", Ortam.Tablo("Select UygulamaAdi from Uygulamalar where Id=" + id).Rows[0][0]);
                Assert.Equal(1, Ortam.Sayi("Select count(*) from Uygulamalar"));
                Assert.Equal("Güz Dönemi " + DateTime.Today, frm.TrvAnket.SelectedNode.Text);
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
                ekle.txtUygulamaAdi.Text = " ";
                Ortam.Isle(ekle, "cmdKaydet_Click");
                Assert.Equal(new[] { "Lütfen uygulama adını giriniz." }, y.Mesajlar);
                Assert.Equal(0, Ortam.Sayi("Select count(*) from Uygulamalar"));
                ekle.Close();

                y.Mesajlar.Clear();
                SabitListe.FrmKurumlar kurumlar = KurumlarAc(out _);
                kurumlar.txtKurumKodu.Text = "K1";
                kurumlar.txtKurumAdi.Text = "Merkez Okulu";
                Ortam.Isle(kurumlar, "cmdEkle_Click");
                foreach (var giris in new[] { new[] { "K1", "Başka Okul" }, new[] { "K//2", "Başka Okul" }, new[] { "K2", "Başka//Okul" }, new[] { "K2", "" } })
                {
                    kurumlar.txtKurumKodu.Text = giris[0];
                    kurumlar.txtKurumAdi.Text = giris[1];
                    Ortam.Isle(kurumlar, "cmdEkle_Click");
                }
                Assert.Equal(new[] { "K1 kodlu bir kurum zaten kayıtlı.", "Kurum kodu ve kurum adı \"//\" içeremez.", "Kurum kodu ve kurum adı \"//\" içeremez.", "Lütfen kurum kodunu ve kurum adını giriniz." }, y.Mesajlar);
                Assert.Equal(1, Ortam.Sayi("Select count(*) from Kurumlar"));
            }
        }
    }
}
