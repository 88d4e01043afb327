using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace QuariDor.Tests
{
    /// <summary>
    /// Draws optical sheets: a white page, a strip of 30 evenly spaced timing marks on the left,
    /// and a grid of bubbles at the mark spacing. Rows 1-10 of columns 1-3 are the participant
    /// number's digits 0-9; rows 12-16 are five questions with options A-E in columns 1-5.
    /// </summary>
    public static class Kagit
    {
        public const int BarkodSayisi = 30;
        private const int Aralik = 25, IlkBarkod = 150, BarkodSol = 40, BarkodSag = 70;

        /// <summary>
        /// Draws the sheet at the given scale and tilt (degrees) and saves it as PNG; numara
        /// holds the digits to mark, cevaplar one string per question ("A", "", "AC").
        /// </summary>
        public static string Ciz(string numara = "", string[] cevaplar = null, double olcek = 1, float aci = 0, int barkodSayisi = BarkodSayisi)
        {
            int w = (int)(1050 * olcek), h = (int)(1485 * olcek);
            using (var bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.TranslateTransform(w / 2f, h / 2f);
                g.RotateTransform(aci);
                g.TranslateTransform(-w / 2f, -h / 2f);
                g.ScaleTransform((float)olcek, (float)olcek);
                for (int k = 0; k < barkodSayisi; k++)
                    g.FillRectangle(Brushes.Black, BarkodSol, IlkBarkod + k * Aralik - 5, BarkodSag - BarkodSol, 10);
                for (int satir = 1; satir <= 16; satir++)
                    for (int sutun = 1; sutun <= 5; sutun++)
                    {
                        bool dolu = satir <= 10 ? sutun <= numara.Length && numara[sutun - 1] - '0' == satir - 1
                            : satir >= 12 && cevaplar != null && cevaplar[satir - 12].Contains(((char)('A' + sutun - 1)).ToString());
                        float x = BarkodSag + 12.5f + (sutun - 1) * Aralik, y = IlkBarkod + (satir - 1) * Aralik;
                        if (dolu)
                            g.FillEllipse(Brushes.Black, x - 9, y - 9, 18, 18);
                        else
                            g.DrawEllipse(Pens.Gray, x - 9, y - 9, 18, 18);
                    }
                string dosya = Path.Combine(Path.GetTempPath(), "QuariDorTest", Guid.NewGuid().ToString("N") + ".png");
                Directory.CreateDirectory(Path.GetDirectoryName(dosya));
                bmp.Save(dosya, ImageFormat.Png);
                return dosya;
            }
        }
    }
}
