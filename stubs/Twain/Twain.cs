// Stand-in for the TWAIN scanner library (Saraff.Twain) that FrmTarama uses: a scanner is a device
// that can't be had here. This "scanner" has one source when the environment variable
// QUARIDOR_TARAYICI names an existing folder, and none otherwise. Scanning that source feeds the
// folder's image files (jpg, jpeg, png, gif, tif, tiff, bmp) in name order as pages, handing over
// one Image per file. The files are only read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Saraff.Twain
{
    /// <summary>
    /// The scanner sources found on this machine.
    /// </summary>
    public static class TarayiciKaynaklari
    {
        /// <summary>
        /// One source when QUARIDOR_TARAYICI names an existing folder; an empty list otherwise.
        /// </summary>
        public static IList<TarayiciKaynagi> Listele()
        {
            var kaynaklar = new List<TarayiciKaynagi>();
            string klasor = Environment.GetEnvironmentVariable("QUARIDOR_TARAYICI");
            if (!string.IsNullOrEmpty(klasor) && Directory.Exists(klasor))
                kaynaklar.Add(new TarayiciKaynagi(Path.GetFullPath(klasor)));
            return kaynaklar;
        }
    }

    /// <summary>
    /// One scanner source; its paper feed is a folder of image files.
    /// </summary>
    public sealed class TarayiciKaynagi
    {
        private static readonly string[] ResimUzantilari = { ".jpg", ".jpeg", ".png", ".gif", ".tif", ".tiff", ".bmp" };
        private readonly string Klasor;

        internal TarayiciKaynagi(string klasor)
        {
            Klasor = klasor;
        }

        /// <summary>
        /// The name shown in the list of sources.
        /// </summary>
        public string Adi
        {
            get { return "Klasör Tarayıcısı (" + Klasor + ")"; }
        }

        public override string ToString()
        {
            return Adi;
        }

        /// <summary>
        /// Scans the pages in the feed: one Image per image file of the folder, in name order.
        /// Each page is read when it is asked for; the caller disposes it.
        /// </summary>
        public IEnumerable<Image> Tara()
        {
            return Directory.GetFiles(Klasor)
                .Where(d => ResimUzantilari.Contains(Path.GetExtension(d).ToLowerInvariant()))
                .OrderBy(d => Path.GetFileName(d), StringComparer.Ordinal)
                .Select(d => Image.FromFile(d));
        }
    }
}
