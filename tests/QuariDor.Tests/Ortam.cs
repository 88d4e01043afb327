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
