using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QuariDor
{
    /// <summary>
    /// The program's shared state (connection, current survey and session, the sheet being read)
    /// and the functions the forms share.
    /// </summary>
    public static class MyFunctions
    {
        public static string MyConnString;
        public static System.Data.SqlClient.SqlConnection MyConn;

        // Seçili anket ve uygulama; 0 = seçili değil
        public static long AnketId;
        public static long UygulamaId;

        // Seçili anketin soruları (Sorular, SiraNo sırasıyla)
        public static DataTable MyBolumTable;

        public static QuariDor.Functions.OptikForm MyOptikForm = new QuariDor.Functions.OptikForm();

        // Okunan formun resmi, kilitli verisi ve piksel baytları (B,G,R[,A]; satır dolgusu dahil)
        public static Bitmap MyOptikBitmap;
        public static BitmapData MyOptikBitmapData;
        public static byte[] MyOptikRgbValues = new byte[0];
        public static int MyPixelBasinaDeger;

        // Kağıdın ortalama gri değeri
        public static long MyOrtRenk;

        // Daire yarıçapı ve daireyi çevreleyen karenin piksel sayısı
        public static int YariCap;
        public static long PixelSayisi;

        public static int BulunanMaxBarkodSayisi;

        // Son taranan dairenin doluluk yüzdesi (0-100)
        public static int MySonOnaySayisi;
        public static bool MyCevapOkunuyor;

        // Tarayıcıdan alınan dosyalar, virgülle ayrılmış; "" = tarama yok
        public static string TaramaDosyalari = "";

        public static DataTable MyRaporTable;
        public static string RaporAdi;

        public static string MyKurumKodu;
        public static string MyKurumAdi;

        public static string MyAppDataFolder;

        public static Version MyVersion = typeof(MyFunctions).Assembly.GetName().Version;

        public static string MySeriNo;

        /// <summary>
        /// Opens MyConn on MyConnString. Returns false when the database can't be reached.
        /// </summary>
        public static bool FncBaglan()
        {
            try
            {
                MyConn = new System.Data.SqlClient.SqlConnection(MyConnString);
                MyConn.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string fncTersCevir(string Metin)
        {
            char[] harfler = Metin.ToCharArray();
            Array.Reverse(harfler);
            return new string(harfler);
        }

        /// <summary>
        /// One fixed-width field of the text export: exactly Uzunluk characters, left-aligned and
        /// padded with spaces, cut when longer. Mode 1 (numbers, participant number) drops the
        /// spaces around the number first; mode 2 (text) keeps the text as it is.
        /// </summary>
        public static string fncTxVeriDonustur(int Tur, string Veri, int Uzunluk)
        {
            Veri = Veri ?? "";
            if (Tur == 1)
                Veri = Veri.Trim();
            return Veri.Length > Uzunluk ? Veri.Substring(0, Uzunluk) : Veri.PadRight(Uzunluk);
        }

        /// <summary>
        /// Puts the captions of the strip's picture buttons on two lines ("Numara Düzeni" becomes
        /// "Numara" over "Düzeni").
        /// </summary>
        public static void sbIkiSatirYap(ToolStrip Serit)
        {
            foreach (ToolStripItem item in Serit.Items)
            {
                int bosluk = item.Text.IndexOf(' ');
                if (item.TextImageRelation == TextImageRelation.ImageAboveText & bosluk > 0)
                    item.Text = item.Text.Substring(0, bosluk) + "\n" + item.Text.Substring(bosluk + 1);
            }
        }

        /// <summary>
        /// This machine's serial number, the same on every run: derived from the machine id
        /// (/etc/machine-id, or the machine name where there is none). Also kept in MySeriNo.
        /// </summary>
        public static string fncSrn()
        {
            string kimlik = System.IO.File.Exists("/etc/machine-id") ? System.IO.File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                byte[] ozet = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(kimlik));
                MySeriNo = (BitConverter.ToUInt32(ozet, 0) % 100000000).ToString("00000000");
            }
            return MySeriNo;
        }

        /// <summary>
        /// Grey level 0-255 of MyOptikBitmap at column x, row y, as (R+G+B)/3; -1 outside the
        /// image.
        /// </summary>
        public static long fncRenkBul(long x, long y)
        {
            if (x < 0 || y < 0 || x >= MyOptikBitmap.Width || y >= MyOptikBitmap.Height)
                return -1;
            Color renk = MyOptikBitmap.GetPixel((int)x, (int)y);
            return (renk.R + renk.G + renk.B) / 3;
        }

        /// <summary>
        /// The image drawn at the given size on a new 32-bit bitmap (Mono does not show 24-bit
        /// ones in a PictureBox), encoded as BMP bytes for ImageConverter.ConvertFrom. The source
        /// image is left to its caller.
        /// </summary>
        public static byte[] fncResizeImage(Image Resim, int Genislik, int Yukseklik)
        {
            using (var yeni = new Bitmap(Genislik, Yukseklik, PixelFormat.Format32bppRgb))
            using (var akis = new System.IO.MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(yeni))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                    g.DrawImage(Resim, 0, 0, Genislik, Yukseklik);
                }
                yeni.Save(akis, ImageFormat.Bmp);
                return akis.ToArray();
            }
        }

        /// <summary>
        /// Keeps in the list (centres of dark runs in one column, top to bottom) only the evenly
        /// spaced timing marks: the longest run of items each one spacing below the one before,
        /// the spacing being the median gap. Split or doubled runs and stray runs before, between
        /// or after the strip are removed. Raises BulunanMaxBarkodSayisi to the count.
        /// </summary>
        public static void sbListTemizle(ListBox Liste)
        {
            int n = Liste.Items.Count;
            if (n > 2)
            {
                var y = new double[n];
                for (int i = 0; i < n; i++)
                    y[i] = Convert.ToDouble(Liste.Items[i]);
                var aralik = new double[n - 1];
                for (int i = 0; i < n - 1; i++)
                    aralik[i] = y[i + 1] - y[i];
                Array.Sort(aralik);
                double adim = aralik[(n - 1) / 2];
                var enIyi = new System.Collections.Generic.List<int>();
                for (int bas = 0; bas < n - enIyi.Count; bas++)
                {
                    var zincir = new System.Collections.Generic.List<int> { bas };
                    while (true)
                    {
                        // Of the runs within a quarter spacing of the expected place, the nearest
                        // one is the next mark.
                        int son = zincir[zincir.Count - 1], sonraki = -1;
                        double beklenen = y[son] + adim;
                        for (int k = son + 1; k < n && y[k] <= beklenen + adim / 4; k++)
                            if (Math.Abs(y[k] - beklenen) <= adim / 4 && (sonraki < 0 || Math.Abs(y[k] - beklenen) < Math.Abs(y[sonraki] - beklenen)))
                                sonraki = k;
                        if (sonraki < 0)
                            break;
                        zincir.Add(sonraki);
                    }
                    if (zincir.Count > enIyi.Count)
                        enIyi = zincir;
                }
                for (int i = n - 1; i >= 0; i--)
                    if (!enIyi.Contains(i))
                        Liste.Items.RemoveAt(i);
            }
            if (Liste.Items.Count > BulunanMaxBarkodSayisi)
                BulunanMaxBarkodSayisi = Liste.Items.Count;
        }

        /// <summary>
        /// Whether the bubble centred at (x, y) on the final sheet is marked. The centre first
        /// gets the calibration corrections that FrmKalibrasyon applies to its boxes; then, as
        /// FrmKalibrasyon.fncKareKontrol does, nine probes 3 px apart around it are tried, and
        /// the largest fncKodlamaTara count of a dark probe, as a share of PixelSayisi, is the
        /// fill percentage. It is kept in MySonOnaySayisi and compared with DolulukOrani.
        /// </summary>
        public static bool DaireTara(long x, long y)
        {
            var ayar = QuariDor.Properties.Settings.Default;
            double genislik = MyOptikBitmap.Width, yukseklik = MyOptikBitmap.Height;
            if (ayar.DuseySapmaVar)
                y = Convert.ToInt64(y + y / yukseklik * (x / genislik) * ayar.DuseyKaydirma);
            else
                y = Convert.ToInt64(y + x / genislik * ayar.DuseyKaydirma);
            x = Convert.ToInt64(x + x * (double)ayar.YatayKaydirma / 1000);

            long enCok = 0;
            for (long px = x - 3; px <= x + 3; px += 3)
                for (long py = y - 3; py <= y + 3; py += 3)
                    if (fncRenkBul(px, py) <= ayar.RenkHassasiyet && fncPixelTest(px, py))
                        enCok = Math.Max(enCok, fncKodlamaTara(px, py, true));
            MySonOnaySayisi = PixelSayisi > 0 ? (int)(100 * enCok / PixelSayisi) : 0;
            return PixelSayisi > 0 && MySonOnaySayisi >= ayar.DolulukOrani;
        }

        /// <summary>
        /// True when the pixel at (x, y) is dark in the locked pixel buffer and the bubble square
        /// that fncKodlamaTara scans around it lies inside the image.
        /// </summary>
        public static bool fncPixelTest(long x, long y)
        {
            int satirBoyu = MyOptikRgbValues.Length / Math.Max(MyOptikBitmap.Height, 1);
            if (x - YariCap < 0 || y - YariCap < 0 || (x + YariCap) * MyPixelBasinaDeger >= satirBoyu || y + YariCap >= MyOptikBitmap.Height)
                return false;
            return fncGri(x, y, satirBoyu) <= QuariDor.Properties.Settings.Default.RenkHassasiyet;
        }

        /// <summary>
        /// The number of dark pixels of the mark at (x, y): the dark pixels joined to it within
        /// the bubble square of side 2 YariCap centred on it, read from the locked pixel buffer.
        /// Both reading and calibration pass true for Kalibrasyon; it does not change the count.
        /// </summary>
        public static long fncKodlamaTara(long x, long y, bool Kalibrasyon)
        {
            int satirBoyu = MyOptikRgbValues.Length / Math.Max(MyOptikBitmap.Height, 1);
            int kenar = 2 * YariCap;
            long solX = x - YariCap, ustY = y - YariCap;
            var gorulen = new bool[kenar, kenar];
            var bekleyen = new System.Collections.Generic.Stack<long[]>();
            bekleyen.Push(new[] { x, y });
            long sayi = 0;
            while (bekleyen.Count > 0)
            {
                long[] p = bekleyen.Pop();
                long i = p[0] - solX, j = p[1] - ustY;
                if (i < 0 || j < 0 || i >= kenar || j >= kenar || gorulen[i, j])
                    continue;
                gorulen[i, j] = true;
                if (p[0] < 0 || p[1] < 0 || p[1] >= MyOptikBitmap.Height || (p[0] + 1) * MyPixelBasinaDeger > satirBoyu || fncGri(p[0], p[1], satirBoyu) > QuariDor.Properties.Settings.Default.RenkHassasiyet)
                    continue;
                sayi++;
                bekleyen.Push(new[] { p[0] + 1, p[1] });
                bekleyen.Push(new[] { p[0] - 1, p[1] });
                bekleyen.Push(new[] { p[0], p[1] + 1 });
                bekleyen.Push(new[] { p[0], p[1] - 1 });
            }
            return sayi;
        }

        // Grey level of (x, y) in the locked pixel buffer (B, G, R order).
        private static long fncGri(long x, long y, int satirBoyu)
        {
            long yer = y * satirBoyu + x * MyPixelBasinaDeger;
            return (MyOptikRgbValues[yer] + MyOptikRgbValues[yer + 1] + MyOptikRgbValues[yer + 2]) / 3;
        }
    }
}
