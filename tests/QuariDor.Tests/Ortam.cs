using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace QuariDor.Tests
{
    /// <summary>
    /// Starts the program's main form as Main does, on fresh databases, and answers the dialogs it
    /// opens. All tests run on one thread (the runner is started with -parallel none).
    /// </summary>
    public static class Ortam
    {
        /// <summary>
        /// Opens the main window; on fresh databases and default settings unless yeniden (a
        /// restart on what the last window left).
        /// </summary>
        public static FrmMain Baslat(bool yeniden = false)
        {
            Temizle();
            if (!yeniden)
            {
                foreach (string veritabani in new[] { "QuariDor.mdf", "Rapor.mdf" })
                    File.Delete(Path.Combine(Application.StartupPath, "Data", veritabani));
                // Settings back to their defaults (Reset only reloads the stored values under Mono).
                foreach (System.Configuration.SettingsProperty ayar in QuariDor.Properties.Settings.Default.Properties)
                    QuariDor.Properties.Settings.Default[ayar.Name] = System.ComponentModel.TypeDescriptor.GetConverter(ayar.PropertyType).ConvertFromInvariantString((string)ayar.DefaultValue);
            }
            var frm = new FrmMain();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Disposes the forms left open and runs the finalizers while the display is still
        /// there: Mono's controls fail when they are finalized at exit.
        /// </summary>
        public static void Temizle()
        {
            foreach (Form acik in Application.OpenForms.Cast<Form>().ToList())
                acik.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public static T Alan<T>(object nesne, string ad)
        {
            return (T)nesne.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(nesne);
        }

        public static void AlanYaz(object nesne, string ad, object deger)
        {
            nesne.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(nesne, deger);
        }

        /// <summary>
        /// A survey "Deneme Anketi" with one question group "Sorular" (5 questions, options A-E
        /// scored 1-5, "Boş" for a blank and "Çoklu" for several marks) and a session "1. Dönem",
        /// selected in the main window as the XML import leaves it.
        /// </summary>
        public static void AnketKur(FrmMain frm, params string[] kodluAlanlar)
        {
            Calistir("Insert into Anketler(AnketAdi) values('Deneme Anketi')");
            Calistir("Insert into Sorular(AnketId,SoruAdi,SoruTuru,SoruSayisi,SecenekSayisi,Coklu,Bos,SiraNo) values(1,'Sorular',1,5,5,'Çoklu','Boş',1)");
            // Coded fields (SoruTuru 0) go after the group, with Ids from 2 up.
            for (int i = 0; i < kodluAlanlar.Length; i++)
                Calistir("Insert into Sorular(AnketId,SoruAdi,SoruTuru,SoruSayisi,SecenekSayisi,Coklu,Bos,SiraNo) values(1,'" + kodluAlanlar[i] + "',0,1,0,'','',"  + (i + 2) + ")");
            for (int i = 1; i <= 5; i++)
                Calistir("Insert into Secenekler(AnketId,SoruId,SecenekNo,Secenek,Puan) values(1,1," + i + ",'" + (char)('A' + i - 1) + "'," + i + ")");
            Calistir("Insert into Uygulamalar(AnketId,UygulamaAdi,Tarih) values(1,'1. Dönem','2026-12-01')");
            QuariDor.Properties.Settings.Default.SonAnket = 1;
            QuariDor.Properties.Settings.Default.SonUygulama = 1;
            frm.dgvAnket.Tag = "";
            frm.AnketListele();
            frm.AnketYukle();
            frm.KayitListele("");
            frm.FormListele();
        }

        /// <summary>
        /// An optical form "Deneme Formu" defined from a blank sheet through FrmFormEkle, with the
        /// areas of Kagit's sheets: the participant number and the question group.
        /// </summary>
        public static void FormKur(FrmMain frm)
        {
            var ekle = new QuariDor.FormTanitim.FrmFormEkle { AnketId = MyFunctions.AnketId };
            frm.Enabled = false;
            ekle.Show(frm);
            ekle.txtFormAdi.Text = "Deneme Formu";
            ekle.txtBarkodSayisi.Text = Kagit.BarkodSayisi.ToString();
            AlanYaz(ekle, "MyDosya", Kagit.Ciz());
            Isle(ekle, "cmdKaydet_Click");
            foreach (Form acik in Application.OpenForms.Cast<Form>().Where(f => f.Name == "FrmFormTanitim").ToList())
                acik.Close();
            Calistir("Insert into Alanlar(FormId,SoruId,Satir,Sutun,SatirSayisi,SutunSayisi,SatirdanOku,Degerler,OzelAlan,TersAlan) values(1,0,1,1,10,3,'Hayir','0|1|2|3|4|5|6|7|8|9','Hayir','Hayir')");
            Calistir("Insert into Alanlar(FormId,SoruId,Satir,Sutun,SatirSayisi,SutunSayisi,SatirdanOku,Degerler,OzelAlan,TersAlan) values(1,1,12,1,5,5,'Evet','A|B|C|D|E','Hayir','Hayir')");
        }

        /// <summary>
        /// Answers a file dialog with the given files.
        /// </summary>
        public static void DosyaSec(Form diyalog, params string[] dosyalar)
        {
            // Mono's dialog opens on the desktop folder and refuses any file while that is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            var kutu = diyalog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            kutu.Text = dosyalar.Length == 1 ? dosyalar[0] : string.Join(" ", dosyalar.Select(d => "\"" + d + "\""));
            diyalog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        /// <summary>
        /// Adds a participant to the session with the given answers (in question Id order) and
        /// lists the session again.
        /// </summary>
        public static void KatilimciEkle(FrmMain frm, long uygulamaId, string numara, params string[] cevaplar)
        {
            Calistir("Insert into Katilimcilar(AnketId,UygulamaId,KatilimciNo) values(1," + uygulamaId + ",'" + numara + "')");
            for (int i = 0; i < cevaplar.Length; i++)
                Calistir("Insert into KatilimciCevaplar(AnketId,UygulamaId,KatilimciId,SoruId,Cevap) values(1," + uygulamaId + ",(Select max(Id) from Katilimcilar)," + (i + 1) + ",'" + cevaplar[i] + "')");
            frm.dgvAnket.Tag = "";
            frm.KayitListele("");
        }

        /// <summary>
        /// The answers of a question group, one letter a question, each in its 40-character slot.
        /// </summary>
        public static string Gruplar(string harfler)
        {
            return string.Concat(harfler.Select(h => h.ToString().Trim().PadRight(40)));
        }

        /// <summary>
        /// Clicks a command of the Raporlar tab's print menu.
        /// </summary>
        public static void Yazdir(FrmMain frm, string komut)
        {
            frm.Controls.Find("CmdTopluSonu", true).First().ContextMenuStrip.Items[komut].PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Optik Okuma → Oku on the given sheet files.
        /// </summary>
        public static void Oku(FrmMain frm, Yanitlayici y, params string[] kagitlar)
        {
            y.Diyalog = f => DosyaSec(f, kagitlar);
            Isle(frm, "CmdOku_Click");
        }

        /// <summary>
        /// Types into a row of the grid (the new-row line at NewRowIndex) from the given column on,
        /// moving to the next cell as Tab does.
        /// </summary>
        public static void Yaz(DataGridView tablo, int satir, int sutun, params string[] degerler)
        {
            foreach (string deger in degerler)
            {
                tablo.CurrentCell = tablo.Rows[satir].Cells[sutun++];
                tablo.BeginEdit(true);
                tablo.EditingControl.Text = deger;
                tablo.NotifyCurrentCellDirty(true);
            }
            tablo.EndEdit();
        }

        public static void Calistir(string sql)
        {
            dynamic komut = Activator.CreateInstance(typeof(FrmMain).Assembly.GetType("System.Data.SqlClient.SqlCommand"), sql, MyFunctions.MyConn);
            komut.ExecuteNonQuery();
        }

        /// <summary>
        /// Calls a private handler of a form, e.g. Isle(frm, "CmdOku_Click").
        /// </summary>
        public static void Isle(object nesne, string ad)
        {
            nesne.GetType().GetMethod(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(nesne, new object[] { nesne, EventArgs.Empty });
        }

        public static int Sayi(string sql)
        {
            var tablo = Tablo(sql);
            return Convert.ToInt32(tablo.Rows[0][0]);
        }

        public static System.Data.DataTable Tablo(string sql)
        {
            // The program's own SqlClient stand-in, which the test project can't name beside
            // System.Data's.
            var tablo = new System.Data.DataTable();
            dynamic adaptor = Activator.CreateInstance(typeof(FrmMain).Assembly.GetType("System.Data.SqlClient.SqlDataAdapter"), sql, MyFunctions.MyConn);
            adaptor.Fill(tablo);
            return tablo;
        }
    }

    /// <summary>
    /// Base of the test classes: cleans up after every test (see Ortam.Temizle).
    /// </summary>
    public abstract class OrtamTesti : IDisposable
    {
        public void Dispose()
        {
            Ortam.Temizle();
        }
    }

    /// <summary>
    /// While it lives, answers every modal dialog that opens: message boxes with Cevap (and their
    /// texts are kept in Mesajlar), other modal forms with Diyalog.
    /// </summary>
    public sealed class Yanitlayici : IDisposable
    {
        private readonly Timer zamanlayici = new Timer { Interval = 50 };
        private readonly Dictionary<Form, DateTime> gorulen = new Dictionary<Form, DateTime>();
        public readonly List<string> Mesajlar = new List<string>();
        public Func<string, DialogResult> Cevap = metin => DialogResult.OK;
        public Action<Form> Diyalog;

        public Yanitlayici()
        {
            zamanlayici.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible)
                        continue;
                    if (gorulen.TryGetValue(f, out DateTime acilis))
                    {
                        // A dialog that stays open fails its test instead of hanging the run.
                        if (DateTime.Now - acilis > TimeSpan.FromSeconds(60))
                            f.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    gorulen[f] = DateTime.Now;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        string metin = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        Mesajlar.Add(metin);
                        f.DialogResult = Cevap(metin);
                    }
                    else if (Diyalog != null)
                        f.BeginInvoke(Diyalog, f);
                }
            };
            zamanlayici.Start();
        }

        public void Dispose()
        {
            zamanlayici.Dispose();
        }
    }
}
