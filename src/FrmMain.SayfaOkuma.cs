/*
 * Straightens and measures a scanned optical form, reads its fields and stores the answers in SQL
 * Server. It also lets the user pick or delete a stored form layout. sbOkuma works on the shared
 * MyFunctions.MyOptikBitmap and MyFunctions.MyOptikForm. It finds the column of timing bars on the
 * side named by BarkodYeri, estimates the skew from the first and last bar and rotates the image.
 * It then rescales the image by the measured bar spacing and derives the bar rows, answer columns
 * and mark radius into BarkodDizi, SutunDizi and MyFunctions. Answers come from fncAlanOku or a
 * SabitListe row and are written in one transaction batch, optionally followed by saving the image
 * under the participant Id. The layout values that drive every scan are the ones
 * CmbOptikFormlar_DropDownItemClicked copies into MyOptikForm.
 */
namespace QuariDor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using QuariDor.Functions;
    using Microsoft.VisualBasic;

    public partial class FrmMain : Form
    {
        public void sbOkuma()
        {
            long RenkHassasiyet;
            // Two brightness thresholds are used throughout: a pixel below EnAz counts as dark,
            // below EnCok as darkish, and above EnCok as light.
            RenkHassasiyet = Properties.Settings.Default.RenkHassasiyet;
            // Duzelt shifts both thresholds by how far the page's average brightness lies from
            // 235. For example, RenkHassasiyet 150 and MyOrtRenk 245 give Duzelt 10, EnAz 125 and
            // EnCok 195; both are then clamped to 0..255.
            int Duzelt = (int)MyFunctions.MyOrtRenk - 235;
            long EnAz = RenkHassasiyet + Duzelt - 35;
            long EnCok = RenkHassasiyet + Duzelt + 35;
            if (EnAz < 0L)
            {
                EnAz = 0L;
            }

            if (EnCok > 255L)
            {
                EnCok = 255L;
            }

            long i;
            int X;
            int y;
            int z;
            long Renk;
            int ilkx;
            int ilky;

            // Sağdan sola arama
            int j;
            int Sayac;
            int j2;
            int j3 = 0;
            int IlkXBulundu;
            bool Bulundu;

            IlkXBulundu = 0;
            BulunanMaxBarkodSayisi = 0;
            ilkx = 0;
            Bulundu = false;
            // First pass: walk columns from the edge named by BarkodYeri toward the middle of the
            // width. "Sag" starts at the right edge and moves left; any other value starts at x=1
            // and moves right.
            y = MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? MyFunctions.MyOptikBitmap.Width - 1 : 1;
            while (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? y >= MyFunctions.MyOptikBitmap.Width / 2 : y <= MyFunctions.MyOptikBitmap.Width / 2)
            {
                X = 0;
                // Rows are read bottom-up from three quarters of the height to one tenth of it, so
                // only that band is searched.
                z = 3 * MyFunctions.MyOptikBitmap.Height / 4;
                while (z >= MyFunctions.MyOptikBitmap.Height / 10)
                {
                    Renk = MyFunctions.fncRenkBul(y, z);
                    if (Renk < EnAz)
                        X += 1;
                    // Once two pixels in this column are darker than EnAz, the next 10 columns
                    // inward on the same row are checked. More than 7 of them below EnCok means a
                    // bar at least that wide has been reached, so ilkx takes this column and both
                    // loops are left.
                    if (X > 1)
                    {
                        X = 0;
                        j = MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? y - 1 : y + 1;
                        while (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? j >= y - 10 : j <= y + 10)
                        {
                            Renk = MyFunctions.fncRenkBul((int)j, z);
                            if (Renk < EnCok)
                                X += 1;
                            if (X > 7)
                            {
                                ilkx = y;
                                goto SonDongu;
                            }

                            j += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1;
                        }
                    }

                    z += -1;
                }

                y += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1;
            }

// If no column qualifies, ilkx stays 0.
SonDongu:
            ;
            ilky = 0;
            // Aşağıdan yukarıya
            var Liste = new ListBox();
            System.Drawing.Graphics graph = Graphics.FromImage(MyFunctions.MyOptikBitmap);

            // Second pass: each column from 5 to 20 pixels inward of ilkx is read top to bottom.
            // "Sol" moves right, any other value moves left. Liste only stores the estimated
            // centre row of every bar found (as doubles) and is never shown.
            y = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? ilkx + 5 : ilkx - 5;
            while (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? y <= ilkx + 20 : y >= ilkx - 20)
            {
                Liste.Items.Clear();
                X = 0;
                Sayac = 0;
                IlkXBulundu = 0;
                z = 1;
                while (z <= MyFunctions.MyOptikBitmap.Height - 1)
                {
                    // Past half the height with no bar collected yet, this column is given up and
                    // the next one tried.
                    if (z > MyFunctions.MyOptikBitmap.Height / 2 & Liste.Items.Count == 0)
                        goto SatirSonu;
                    Renk = MyFunctions.fncRenkBul(y, z);
                    // Results of -1 from fncRenkBul are never counted. A pixel below EnAz marks
                    // the run as holding a truly dark pixel, and one below EnCok lengthens the run
                    // X. One above EnCok adds to the light count Sayac; a pixel exactly at EnCok
                    // does neither.
                    if (Renk > -1L & Renk < EnAz)
                    {
                        IlkXBulundu += 1;
                        Sayac = 0;
                    }

                    if (Renk > -1L & Renk < EnCok)  // siyah olsun
                    {
                        X += 1;
                        Sayac = 0;
                    }

                    if (Renk > EnCok)
                        Sayac += 1;
                    // Three light pixels since the last darkish one close the run. The run is kept
                    // only if it held a pixel below EnAz, and its centre is taken as z - 2 - X/2.
                    // For example, a run of X=10 over rows 100..109 followed by light rows closes
                    // at z=112 and records 105.
                    if (Sayac>2)
                    {
                        if (IlkXBulundu > 0 & X > 0)
                            Liste.Items.Add(z - 2 - X / (double)2);
                        X = 0;
                        Sayac = 0;
                        IlkXBulundu = 0;
                    }

                    z += 1;
                }

                MyFunctions.sbListTemizle(Liste);
                // BulunanMaxBarkodSayisi keeps the largest bar count seen over all columns; the
                // warning shown when the count never matches reports it.
                if (Liste.Items.Count > BulunanMaxBarkodSayisi)
                    BulunanMaxBarkodSayisi = Liste.Items.Count;
                // More than a third of the expected bars is enough to measure the skew. This uses
                // integer division, so 30 expected bars need at least 11.
                if (Liste.Items.Count > MyFunctions.MyOptikForm.BarkodSayisi / 3)
                {
                    // From the image edge inward, find where the first bar begins on its row: a
                    // pixel below EnAz with more than 4 of the 16 pixels from there inward below
                    // EnCok. ilky gets that x.
                    j = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : MyFunctions.MyOptikBitmap.Width - 1;
                    while (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? j <= y + 5 : j >= y - 5)
                    {
                        Renk = MyFunctions.fncRenkBul(j, Convert.ToInt32(Liste.Items[0]));
                        if (Renk > -1L & Renk < EnAz)
                        {
                            X = 0;
                            for (j2 = j; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? j2 <= j + 15 : j2 >= j - 15; j2 += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
                            {
                                Renk = MyFunctions.fncRenkBul(j2, Convert.ToInt32(Liste.Items[0]));
                                if (Renk > -1L & Renk < EnCok)
                                    X += 1;
                            }

                            if (X > 4)  // en az 5 piksel
                            {
                                ilky = j;
                                break;
                            }
                        }

                        j += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1;
                    }

                    // Same search on the row of the last bar, giving j3. If nothing qualifies, j3
                    // keeps its value from an earlier column, or 0.
                    j = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : MyFunctions.MyOptikBitmap.Width - 1;
                    while (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? j <= y + 5 : j >= y - 5)
                    {
                        Renk = MyFunctions.fncRenkBul(j, Convert.ToInt32(Liste.Items[Liste.Items.Count - 1]));
                        if (Renk > -1L & Renk < EnAz)
                        {
                            X = 0;
                            for (j2 = j; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? j2 <= j + 15 : j2 >= j - 15; j2 += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
                            {
                                Renk = MyFunctions.fncRenkBul(j2, Convert.ToInt32(Liste.Items[Liste.Items.Count - 1]));
                                if (Renk > -1L & Renk < EnCok)
                                    X += 1;
                            }

                            if (X > 4)
                            {
                                j3 = j;
                                break;
                            }
                        }

                        j += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1;
                    }

                    // Without a start for the first bar, the skew cannot be measured, so the next
                    // column is tried.
                    if (ilky == 0)
                        goto SatirSonu;
                    double Derece;
                    // The skew is the horizontal drift between the first and last bar divided by
                    // their vertical distance. For example, j3 - ilky = 10 over 1000 rows gives
                    // slope 0.01, about 0.573 degrees.
                    Derece = Math.Round((j3 - ilky) / (Convert.ToDouble(Liste.Items[Liste.Items.Count - 1]) - Convert.ToDouble(Liste.Items[0])), 6);
                    Derece = Math.Atan(Derece) * 180d / Math.PI;
                    int kaydirma;
                    kaydirma = Math.Abs(j3 - ilky);
                    // An angle under 0.001 degrees or over 3 ends the search without rotating.
                    // Bulundu then stays false and Liste keeps this column's bars for the check
                    // after the rescan label.
                    if (Math.Abs(Derece) < 0.001 |
                        Math.Abs(Derece) > 3)
                    {
                        break;
                    }

                    // Resmi döndür
                    Image src;
                    // The new canvas is wider by the drift and taller in the same proportion to
                    // the width, giving the rotated page room. For example, a 2000x3000 image with
                    // drift 10 gives 2010x3015.
                    src = new Bitmap(Convert.ToInt32(MyFunctions.MyOptikBitmap.Width + kaydirma), Convert.ToInt32(MyFunctions.MyOptikBitmap.Height + MyFunctions.MyOptikBitmap.Height * kaydirma / MyFunctions.MyOptikBitmap.Width));
                    graph = Graphics.FromImage(src);

                    // Clear canvas
                    graph.Clear(Color.White);

                    // Calculate the matrix transformation.
                    var matrix = new System.Drawing.Drawing2D.Matrix();
                    // The matrix turns by Derece about the centre of the enlarged canvas; the
                    // white fill covers the corners the source no longer reaches.
                    matrix.RotateAt((float)Derece, new Point(src.Width / 2, src.Height / 2), System.Drawing.Drawing2D.MatrixOrder.Prepend);

                    // Draw the image onto the new bitmap while rotating.
                    graph.Transform = matrix;
                    graph.DrawImage(MyFunctions.MyOptikBitmap, 0, 0);

                    // The rotated image replaces MyFunctions.MyOptikBitmap, whose size all later
                    // scans and resizes use.
                    MyFunctions.MyOptikBitmap = (Bitmap)src;
                    Bulundu = true;
                    break;
                }

SatirSonu:
                ;
                y += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1;
            }
            // Hedef büyüklüğe getir
            if (Bulundu == false)
                goto SonDongu1;
            var converter = new ImageConverter();
            // After a rotation, the image is scaled to 1050 pixels wide with height kept in
            // proportion, so 2010x3015 becomes 1050x1575. fncResizeImage's result is turned into a
            // Bitmap through ImageConverter.
            MyFunctions.MyOptikBitmap = (Bitmap)converter.ConvertFrom(MyFunctions.fncResizeImage(MyFunctions.MyOptikBitmap, 1050, MyFunctions.MyOptikBitmap.Height * 1050 / MyFunctions.MyOptikBitmap.Width));
            // Rotating and scaling moved the bar column, so the edge-inward search of the first
            // pass is repeated, this time also ignoring -1 values.
            y = MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? MyFunctions.MyOptikBitmap.Width - 1 : 1;
            while (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? y >= MyFunctions.MyOptikBitmap.Width / 2 : y <= MyFunctions.MyOptikBitmap.Width / 2)
            {
                X = 0;
                z = 3 * MyFunctions.MyOptikBitmap.Height / 4;
                while (z >= MyFunctions.MyOptikBitmap.Height / 10)
                {
                    Renk = MyFunctions.fncRenkBul(y, z);
                    if (Renk > -1L & Renk < EnAz)
                        X += 1;
                    if (X > 1)
                    {
                        X = 0;
                        j = MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? y - 1 : y + 1;
                        while (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? j >= y - 10 : j <= y + 10)
                        {
                            Renk = MyFunctions.fncRenkBul((int)j, z);
                            if (Renk > -1L & Renk < EnCok)
                                X += 1;
                            if (X > 7)
                            {
                                ilkx = y;
                                goto SonDongu1;
                            }

                            j += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1;
                        }
                    }

                    z += -1;
                }

                y += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1;
            }

            // Aşağıdan yukarıya
SonDongu1:
            if ((Bulundu == false) & Liste.Items.Count == MyFunctions.MyOptikForm.BarkodSayisi)
                goto SayiKontrol;
            // The check above skips this rescan when no rotation happened and the last column read
            // already had exactly BarkodSayisi bars. Otherwise, columns near ilkx are read again
            // until one gives exactly that many; if none does, Liste holds the last column's
            // result.
            y = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? ilkx + 5 : ilkx - 5;
            while (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? y <= ilkx + 20 : y >= ilkx - 20)
            {
                Liste.Items.Clear();
                X = 0;
                Sayac = 0;
                IlkXBulundu = 0;
                z = 1;
                while (z <= MyFunctions.MyOptikBitmap.Height - 1)
                {
                    if (z > MyFunctions.MyOptikBitmap.Height / 2 & Liste.Items.Count == 0)
                        goto SatirSonu2;
                    Renk = MyFunctions.fncRenkBul(y, z);
                    if (Renk > -1L & Renk < EnAz)
                    {
                        IlkXBulundu += 1;
                        Sayac = 0;
                    }

                    if (Renk > -1L & Renk < EnCok) // siyah bulundu
                    {
                        X += 1;
                        Sayac = 0;
                    }

                    if (Renk > EnCok)
                        Sayac += 1;
                    if (Sayac>2)
                    {
                        if (IlkXBulundu > 0 & X > 0)
                            Liste.Items.Add(z - 2 - X / (double)2);
                        X = 0;
                        Sayac = 0;
                        IlkXBulundu = 0;
                    }

                    z += 1;
                }

                MyFunctions.sbListTemizle(Liste);
                if (Liste.Items.Count > BulunanMaxBarkodSayisi)
                    BulunanMaxBarkodSayisi = Liste.Items.Count;
                // Unlike the straightening pass, only an exact match with BarkodSayisi ends this
                // search.
                if (Liste.Items.Count == MyFunctions.MyOptikForm.BarkodSayisi)
                {
                    break;
                }

SatirSonu2:
                y += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1;
            }

SayiKontrol:
            // Optik Formu öğrenildi. Şimdi Alanları öğrenelim.
            if (!(Liste.Items.Count == MyFunctions.MyOptikForm.BarkodSayisi))
            {
                // On a wrong bar count, the user is asked only when stopping on errors is checked
                // or this is not a batch read. In a batch read without that option, the file name
                // is appended to MyHataRaporu on a line of its own and nothing is saved.
                if (ChkHatadaDurdur.Checked | MyTopluOkuma == false)
                {
                    Cursor = Cursors.Default;
                    if (Interaction.MsgBox("Optik formda belirtilen sayıda barkod çizgisi bulunamadı.\r\nBulunan çizgi sayısı:" + BulunanMaxBarkodSayisi.ToString() + "\r\nFormu görmek ister misiniz?", Microsoft.VisualBasic.MsgBoxStyle.YesNo, "Uyarı") == Microsoft.VisualBasic.MsgBoxResult.Yes)
                    {
                        // Choosing Yes sets IslemSonlansin, disables this form and swaps the
                        // processed bitmap for Optik.jpg from the temp folder. It then closes
                        // FrmIslem and opens FrmKalibrasyon owned by this form.
                        IslemSonlansin = true;
                        Enabled = false;
                        if (MyFunctions.MyOptikBitmap != null)
                            MyFunctions.MyOptikBitmap.Dispose();
                        MyFunctions.MyOptikBitmap = (Bitmap)Image.FromFile(Path.Combine(Path.GetTempPath(), "Optik.jpg"));
                        Application.OpenForms["FrmIslem"].Close();
                        var Form = new FrmKalibrasyon();
                        Form.Show(this);
                    }
                }
                else
                {
                    MyHataRaporu = MyHataRaporu + 
                                   (MyHataRaporu.Length > 0 ? "\r\n" : "") +
                                   SonOkunanDosya;
                }
            }
            else
            {
                // öğrenilen formu temel alarak hizalamayı düzenliyoruz
                double Oran;
                // Oran is the mean spacing between bar rows: 101 bars from row 100 to row 2100
                // give Oran 20.
                Oran = ((Convert.ToDouble(Liste.Items[Liste.Items.Count - 1]) - Convert.ToDouble(Liste.Items[0])) / (Liste.Items.Count - 1));
                var converter1 = new ImageConverter();
                // The width becomes 21000 / Oran, for example 840 for Oran 25. For a 1050-wide
                // image this is a scale of 20 / Oran. That is the factor applied below to ilkx and
                // to every bar row, so the bars end up about 20 pixels apart.
                MyFunctions.MyOptikBitmap = (Bitmap)converter1.ConvertFrom(MyFunctions.fncResizeImage(MyFunctions.MyOptikBitmap, Convert.ToInt32(21000d / Oran), Convert.ToInt32(MyFunctions.MyOptikBitmap.Height * (21000d / Oran) / MyFunctions.MyOptikBitmap.Width)));
                ilkx = Convert.ToInt32(20 * ilkx / Oran);
                X = 0;
                for (i = 1L; i <= Liste.Items.Count; i++)
                    Liste.Items[(int)i - 1] = 20 * (Convert.ToDouble(Liste.Items[(int)(i - 1L)]) / Oran);

                // Barkod başlangıcı
                i = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? (ilkx - 5 > 0 ? ilkx - 5 : 1) : ilkx + 5;
                // Along the middle bar's row, i runs from just outside ilkx (at least x=1 on
                // "Sol") up to 200 pixels inward. The barcode start is a pixel below EnAz with
                // more than 3 of the next 10 pixels below EnCok. Its end is the first pixel above
                // EnCok from 11 to 45 pixels further in. If a start has no end, the loop runs on;
                // if no end is ever found, BarkodBitis keeps its earlier value.
                while (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? i <= ilkx + 200 : i >= ilkx - 200)
                {
                    Renk = MyFunctions.fncRenkBul((int)i, Convert.ToInt32(Liste.Items[Convert.ToInt32(Liste.Items.Count / 2)]));
                    if (Renk < EnAz) // siyah
                    {
                        X = 0;
                        for (y = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? (int)(i + 1L) : (int)(i - 1L); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? y <= (int)(i + 10L) : y >= (int)(i - 10L); y += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
                        {
                            Renk = MyFunctions.fncRenkBul(y, Convert.ToInt32(Liste.Items[Convert.ToInt32(Liste.Items.Count / 2)]));
                            if (Renk < EnCok)
                                X += 1;
                        }

                        if (X > 3)
                        {
                            MyFunctions.MyOptikForm.BarkodBaslangic = i;
                            for (y = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? (int)(i + 11L) : (int)(i - 11L); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? y <= (int)(i + 45L) : y >= (int)(i - 45L); y += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
                            {
                                Renk = MyFunctions.fncRenkBul(y, Convert.ToInt32(Liste.Items[Convert.ToInt32(Liste.Items.Count / 2)]));
                                if (Renk > EnCok)
                                {
                                    MyFunctions.MyOptikForm.BarkodBitis = y;
                                    goto BarkodSonu;
                                }
                            }
                        }
                    }

                    i += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1;
                }

BarkodSonu:
                ;
                MyFunctions.MyOptikForm.BarkodOrta = (MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2;
                // BarkodAraligi is the bar spacing on the rescaled image. The column count fits as
                // many spacings as lie between the barcode end, less 4 pixels and one spacing, and
                // the far edge. For example, on "Sol", width 840, BarkodBitis 60 and spacing 20
                // give 756/20 = 37.8, rounded to 38, plus 1 = 39.
                MyFunctions.MyOptikForm.BarkodAraligi = Math.Round(((Convert.ToDouble(Liste.Items[Liste.Items.Count - 1]) - Convert.ToDouble(Liste.Items[0])) / (Liste.Items.Count - 1)), 10);
                // X Ekseninde kaç sütun var?
                if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
                    MyFunctions.MyOptikForm.SutunSayisi = Convert.ToInt32((MyFunctions.MyOptikBitmap.Width - MyFunctions.MyOptikForm.BarkodBitis - 4 - MyFunctions.MyOptikForm.BarkodAraligi) / MyFunctions.MyOptikForm.BarkodAraligi) + 1;
                else
                    MyFunctions.MyOptikForm.SutunSayisi = Convert.ToInt32((MyFunctions.MyOptikForm.BarkodBitis - 4 - MyFunctions.MyOptikForm.BarkodAraligi) / MyFunctions.MyOptikForm.BarkodAraligi) + 1;
                // The mark radius is 0.375 of the spacing, and PixelSayisi is the area of the
                // square around it. Spacing 20 gives 7.5, which Convert.ToInt32 rounds to the even
                // 8, and 16 x 16 = 256 pixels.
                MyFunctions.YariCap = Convert.ToInt32(0.375 * MyFunctions.MyOptikForm.BarkodAraligi);
                MyFunctions.PixelSayisi = (long)(MyFunctions.YariCap * 2d * (MyFunctions.YariCap * 2d));

                // BarkodDizi gets each bar row, rounded and shifted by the form's DuseyKaydirma.
                Array.Resize(ref BarkodDizi, Liste.Items.Count);
                i = 0L;
                foreach (object item in Liste.Items)
                {
                    BarkodDizi[i] = Convert.ToInt32(Convert.ToInt32(item) + MyFunctions.MyOptikForm.DuseyKaydirma);
                    i += 1L;
                }

                // SutunDizi holds the x of each answer column. On "Sol" the columns start 2 pixels
                // past BarkodBitis plus the radius, so the first is 60 + 2 + 8 = 70 with no shift.
                // They then step by the spacing plus GenislemeKatsayisi, with YatayKaydirma added
                // to each. Otherwise the columns step leftward from BarkodBitis, first moved back
                // by three quarters of the rounded spacing, which is 15 for 20.
                Array.Resize(ref SutunDizi, (int)MyFunctions.MyOptikForm.SutunSayisi);
                for (int i1 = 1, loopTo2 = (int)MyFunctions.MyOptikForm.SutunSayisi; i1 <= loopTo2; i1 += 1)
                {
                    if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
                        SutunDizi[i1 - 1] = Convert.ToInt32(MyFunctions.MyOptikForm.BarkodBitis + 2 + (i1 - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (i1 - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi + MyFunctions.YariCap);
                    else
                        SutunDizi[i1 - 1] = Convert.ToInt32(MyFunctions.MyOptikForm.BarkodBitis - 2 - 3 * Convert.ToInt32(MyFunctions.MyOptikForm.BarkodAraligi) / 4 - (i1 - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (i1 - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi + MyFunctions.YariCap);
                }

                LockBitmap(MyFunctions.MyOptikBitmap);
                UnlockBitmap(MyFunctions.MyOptikBitmap);
                string Katilimci;
                Katilimci = "";
                // When reading from files with DosyaAdiKatilimciNo set, the participant number is
                // the file name without its extension, cut to 50 characters; "12345.jpg" gives
                // "12345". Otherwise field 0 is read from the form.
                if (!ChkTarayici.Checked & Properties.Settings.Default.DosyaAdiKatilimciNo)
                {
                    string dosyaAdi = Path.GetFileName(SonOkunanDosya);
                    string uzanti = Path.GetExtension(SonOkunanDosya);
                    Katilimci = dosyaAdi.Substring(0, dosyaAdi.Length - uzanti.Length);
                    Katilimci = Katilimci.Length > 50 ? Katilimci.Substring(0, 50) : Katilimci;
                }
                else
                {
                    Katilimci = fncAlanOku(0L);
                }

                string SQL;
                SQL = "";
                var Tablo = new DataTable();
                Tablo.Columns.Add(new DataColumn("SoruId", typeof(long)));
                Tablo.Columns.Add(new DataColumn("Cevap", typeof(string)));
                // A SabitListe row for the participant can supply an answer. Numeric numbers are
                // also matched by the text of their value, so "00123" also finds "123".
                if (Properties.Settings.Default.EkSabitListe & Katilimci.Length > 0)
                {
                    if (Information.IsNumeric(Katilimci))
                        SQL = "Select * from SabitListe where (KatilimciNo=@KatilimciNoSayi or KatilimciNo=@KatilimciNo)";
                    else
                        SQL = "Select * from SabitListe where KatilimciNo=@KatilimciNo";
                    var adaptor = new SqlDataAdapter(SQL, MyFunctions.MyConn);
                    adaptor.SelectCommand.Parameters.AddWithValue("@KatilimciNo", Katilimci);
                    if (Information.IsNumeric(Katilimci))
                        adaptor.SelectCommand.Parameters.AddWithValue("@KatilimciNoSayi", Conversion.Val(Katilimci).ToString());
                    var Tablo1 = new DataTable();
                    adaptor.Fill(Tablo1);
                    if (Tablo1.Rows.Count > 0)
                    {
                        // Only the first question of this survey that names a SabitListe column
                        // gets a value. That named column of the participant's first SabitListe
                        // row becomes its answer.
                        SQL = "Select Id,SabitListe from Sorular where AnketId=" + MyFunctions.AnketId.ToString() + " and len(SabitListe)>0 ";
                        adaptor = new SqlDataAdapter(SQL, MyFunctions.MyConn);
                        var Tablo2 = new DataTable();
                        adaptor.Fill(Tablo2);
                        if (Tablo2.Rows.Count > 0)
                        {
                            Tablo.Rows.Add();
                            Tablo.Rows[Tablo.Rows.Count - 1]["SoruId"] = Tablo2.Rows[0].Field<long>("Id");
                            // A NULL becomes an empty answer and a number its text (Yas is an int column).
                            Tablo.Rows[Tablo.Rows.Count - 1]["Cevap"] = Convert.ToString(Tablo1.Rows[0][Tablo2.Rows[0].Field<string>("SabitListe")]);
                        }
                    }
                }

                // Every section id to read gets a row unless one exists already. So a SabitListe
                // answer wins over reading the form, and a repeated id gets just one row, which
                // keeps the @Cevap parameter names below unique.
                foreach (long Bolum in MyOkunacakBolumler)
                {
                    var Satirlar = Tablo.Select("SoruId=" + Bolum.ToString());
                    if (Satirlar.Length == 0)
                    {
                        Tablo.Rows.Add();
                        Tablo.Rows[Tablo.Rows.Count - 1]["SoruId"] = Bolum;
                        Tablo.Rows[Tablo.Rows.Count - 1]["Cevap"] = fncAlanOku(Bolum);
                    }
                }

                string cd2;
                long MaxKatilimci;
                MaxKatilimci = 0L;
                cd2 = "";
                // All statements go into one batch between Begin tran and Commit tran, run by a
                // single ExecuteNonQuery.
                SQL = "Begin tran; ";
                // With KayitGuncelle, an existing participant with this number in this UygulamaId
                // is reused through its Id in MaxKatilimci. Without it, or when no match exists, a
                // new Katilimcilar row is inserted in the batch.
                if (Properties.Settings.Default.KayitGuncelle)
                {
                    cd2 = "Select Id from Katilimcilar where UygulamaId=" +
                        MyFunctions.UygulamaId.ToString() + " and KatilimciNo=@KatilimciNo";
                    var adaptor = new SqlDataAdapter(cd2, MyFunctions.MyConn);
                    adaptor.SelectCommand.Parameters.AddWithValue("@KatilimciNo", Katilimci);
                    var Tablo3 = new DataTable();
                    adaptor.Fill(Tablo3);
                    if (Tablo3.Rows.Count == 0)
                    {
                        SQL = SQL + "Insert into Katilimcilar(KatilimciNo,AnketId,UygulamaId) values(@KatilimciNo," + MyFunctions.AnketId.ToString() + "," + MyFunctions.UygulamaId.ToString() + ");";
                    }
                    else
                    {
                        MaxKatilimci = Tablo3.Rows[0].Field<long>("Id");
                    }
                }
                else
                {
                    SQL = SQL + "Insert into Katilimcilar(KatilimciNo,AnketId,UygulamaId) values(@KatilimciNo," + MyFunctions.AnketId.ToString() + "," + MyFunctions.UygulamaId.ToString() + ");";
                }

                foreach (System.Data.DataRow dr in Tablo.Rows)
                {
                    // For an existing participant, the delete of each answer being re-read and
                    // its insert are added to the batch, so a failed batch keeps the old answer.
                    if (MaxKatilimci != 0L)
                    {
                        cd2 = "Delete from KatilimciCevaplar where KatilimciId=" + MaxKatilimci.ToString() + " and UygulamaId=" + MyFunctions.UygulamaId.ToString() + " and SoruId=" + dr.Field<long>("SoruId").ToString();
                        SQL = SQL + cd2 + "; ";
                        SQL = SQL + "insert into KatilimciCevaplar(KatilimciId,AnketId,UygulamaId,SoruId,Cevap) values(" + MaxKatilimci.ToString() + "," + MyFunctions.AnketId.ToString() + "," + MyFunctions.UygulamaId.ToString() + "," + dr.Field<long>("SoruId").ToString() + ",@Cevap" + dr.Field<long>("SoruId").ToString() + "); ";
                    }
                    else
                    {
                        // New answers link to (Select Max(Id) from Katilimcilar), meaning the row
                        // this batch just inserted when it holds the highest Id.
                        SQL = SQL + "insert into KatilimciCevaplar(KatilimciId,AnketId,UygulamaId,SoruId,Cevap) values((Select Max(Id) from Katilimcilar)," + MyFunctions.AnketId.ToString() + "," + MyFunctions.UygulamaId.ToString() + "," + dr.Field<long>("SoruId").ToString() + ",@Cevap" + dr.Field<long>("SoruId").ToString() + "); ";
                    }
                }

                SQL = SQL + "Commit tran; ";
                var cmd = new System.Data.SqlClient.SqlCommand(SQL, MyFunctions.MyConn);
                // Each answer is bound to a parameter named after its SoruId, such as @Cevap42,
                // matching the names written into the batch.
                cmd.Parameters.AddWithValue("@KatilimciNo", Katilimci);
                foreach (System.Data.DataRow dr in Tablo.Rows)
                {
                    cmd.Parameters.AddWithValue("@Cevap" + dr.Field<long>("SoruId").ToString(), dr.Field<string>("Cevap"));
                }
                
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception Ex)
                {
                    // On failure the error is shown, and both the Id lookup and the image save are
                    // skipped.
                    MessageBox.Show("Beklenmeyen bir hata oluştu.\r\n" + Ex.Message, "Hata", MessageBoxButtons.OK);
                    goto KayitSonu;
                }

                if (MaxKatilimci == 0L)
                {
                    // A new participant's Id is read back as the highest Id for this survey and
                    // application; it names the saved image.
                    cd2 = "Select max(Id) from Katilimcilar where AnketId=" + MyFunctions.AnketId.ToString() + " and UygulamaId=" + MyFunctions.UygulamaId.ToString();
                    var adaptor = new SqlDataAdapter(cd2, MyFunctions.MyConn);
                    var Tablo5 = new DataTable();
                    adaptor.Fill(Tablo5);
                    MaxKatilimci = Tablo5.Rows[0].Field<long>(0);
                }
                
                // The folder is created, any old image with this Id removed, and the bitmap saved
                // as JPEG. Each step swallows its own errors, so a failure only leaves the image
                // unsaved.
                if (ChkFormKaydet.Checked)
                {
                    try
                    {
                        Directory.CreateDirectory(Path.Combine(MyFunctions.MyAppDataFolder, "OptikFormlar"));
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        File.Delete(Path.Combine(MyFunctions.MyAppDataFolder, "OptikFormlar", MaxKatilimci + ".jpg"));
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        MyFunctions.MyOptikBitmap.Save(Path.Combine(MyFunctions.MyAppDataFolder, "OptikFormlar", MaxKatilimci + ".jpg"), ImageFormat.Jpeg);
                    }
                    catch (Exception)
                    {
                    }
                }

KayitSonu:
                graph.Dispose();
            }
        }

        /// <summary>
        /// Copies the chosen layout's first matching Formlar row into MyFunctions.MyOptikForm.
        /// sbOkuma reads BarkodYeri, BarkodSayisi and the shift and widening values from it, and
        /// overwrites the barcode positions, spacing and column count with what it measures.
        /// </summary>
        private void CmbOptikFormlar_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            string SQL;
            SQL = "Select * from Formlar where Id=@Id";
            var adaptor = new SqlDataAdapter(SQL, MyFunctions.MyConn);
            adaptor.SelectCommand.Parameters.AddWithValue("@Id", CmbOptikFormlar.SelectedValue);
            var Tablo = new DataTable();
            adaptor.Fill(Tablo);
            MyFunctions.MyOptikForm.Id = Tablo.Rows[0].Field<long>("Id");
            MyFunctions.MyOptikForm.AnketId = Tablo.Rows[0].Field<long>("AnketId");
            MyFunctions.MyOptikForm.Adi = Tablo.Rows[0].Field<string>("FormAdi");
            // BarkodAraligi goes from decimal through text to double, while GenislemeKatsayisi is
            // cast directly.
            MyFunctions.MyOptikForm.BarkodAraligi = Convert.ToDouble(Tablo.Rows[0].Field<decimal>("BarkodAraligi").ToString());
            MyFunctions.MyOptikForm.BarkodBaslangic = Tablo.Rows[0].Field<int>("BarkodBaslangic");
            MyFunctions.MyOptikForm.BarkodBitis = Tablo.Rows[0].Field<int>("BarkodBitis");
            MyFunctions.MyOptikForm.BarkodOrta = Tablo.Rows[0].Field<int>("BarkodOrta");
            MyFunctions.MyOptikForm.BarkodSayisi = Tablo.Rows[0].Field<int>("BarkodSayisi");
            MyFunctions.MyOptikForm.BarkodYeri = Tablo.Rows[0].Field<string>("BarkodYeri");
            MyFunctions.MyOptikForm.DuseyKaydirma = Tablo.Rows[0].Field<int>("DuseyKaydirma");
            MyFunctions.MyOptikForm.GenislemeKatsayisi = (double)Tablo.Rows[0].Field<decimal>("GenislemeKatsayisi");
            MyFunctions.MyOptikForm.YatayKaydirma = Tablo.Rows[0].Field<int>("YatayKaydirma");
            MyFunctions.MyOptikForm.SutunSayisi = Tablo.Rows[0].Field<int>("SutunSayisi");
        }

        /// <summary>
        /// After confirmation, deletes the selected layout. The Alanlar and OzelAlanlar rows
        /// carrying its FormId go first, then its Formlar row, each as a separate command outside
        /// any transaction.
        /// </summary>
        private void CmdFormSil_Click(object sender, EventArgs e)
        {
            if (CmbOptikFormlar.DropDownItems.Count == 0)
            {
                MessageBox.Show(this, "Kayıtlı hiç bir form yok", "Uyarı", MessageBoxButtons.OK);
            }
            else if (CmbOptikFormlar.SelectedItem == null)
            {
                MessageBox.Show(this, "Lütfen önce silmek istediğiniz formu seçiniz", "Uyarı", MessageBoxButtons.OK);
            }
            else
            {
                if (MessageBox.Show(this, CmbOptikFormlar.SelectedItem.Text + " isimli formu silmeyi gerçekten istiyor musunuz?", "Optik Form Silme", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                string SQL = "Delete from Alanlar where FormId=@Id";
                var komut = new SqlCommand(SQL, MyFunctions.MyConn);
                komut.Parameters.AddWithValue("@Id", CmbOptikFormlar.SelectedValue);
                komut.ExecuteNonQuery();
                SQL = "Delete from OzelAlanlar where FormId=@Id";
                komut = new SqlCommand(SQL, MyFunctions.MyConn);
                komut.Parameters.AddWithValue("@Id", CmbOptikFormlar.SelectedValue);
                komut.ExecuteNonQuery();
                SQL = "Delete from Formlar where Id=@Id";
                komut = new SqlCommand(SQL, MyFunctions.MyConn);
                komut.Parameters.AddWithValue("@Id", CmbOptikFormlar.SelectedValue);
                komut.ExecuteNonQuery();
                // The dropdown then selects its first remaining item, or clears its text and
                // selection when none are left.
                CmbOptikFormlar.DropDownItems.Remove(CmbOptikFormlar.SelectedItem);
                if (CmbOptikFormlar.DropDownItems.Count > 0)
                {
                    CmbOptikFormlar.SelectedItem = CmbOptikFormlar.DropDownItems[0];
                }
                else
                {
                    CmbOptikFormlar.TextBoxText = "";
                    CmbOptikFormlar.SelectedItem = null;
                }
            }
        }
    }
}
