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
        public static FrmMain Baslat()
        {
            foreach (Form acik in Application.OpenForms.Cast<Form>().ToList())
                acik.Dispose();
            foreach (string veritabani in new[] { "QuariDor.mdf", "Rapor.mdf" })
                File.Delete(Path.Combine(Application.StartupPath, "Data", veritabani));
            QuariDor.Properties.Settings.Default.Reset();
            var frm = new FrmMain();
            frm.Show();
            Application.DoEvents();
            return frm;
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
        public static void AnketKur(FrmMain frm)
        {
            Calistir("Insert into Anketler(AnketAdi) values('Deneme Anketi')");
            Calistir("Insert into Sorular(AnketId,SoruAdi,SoruTuru,SoruSayisi,SecenekSayisi,Coklu,Bos,SiraNo) values(1,'Sorular',1,5,5,'Çoklu','Boş',1)");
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
    /// While it lives, answers every modal dialog that opens: message boxes with Cevap (and their
    /// texts are kept in Mesajlar), other modal forms with Diyalog.
    /// </summary>
    public sealed class Yanitlayici : IDisposable
    {
        private readonly Timer zamanlayici = new Timer { Interval = 50 };
        private readonly HashSet<Form> gorulen = new HashSet<Form>();
        public readonly List<string> Mesajlar = new List<string>();
        public Func<string, DialogResult> Cevap = metin => DialogResult.OK;
        public Action<Form> Diyalog;

        public Yanitlayici()
        {
            zamanlayici.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || gorulen.Contains(f))
                        continue;
                    gorulen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        string metin = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        Mesajlar.Add(metin);
                        f.DialogResult = Cevap(metin);
                    }
                    else
                        Diyalog?.Invoke(f);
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
