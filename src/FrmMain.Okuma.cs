/*
 * Reads filled-in optical form images for the application selected in the survey tree. The Oku
 * button handler first checks that a form and a level-1 application node are selected. It then
 * loads the form's field rows into MyAlanTable and, if any are marked special, their columns into
 * MyOzelAlanTable, and confirms that every section in MyOkunacakBolumler is on the form. Next it
 * enforces the participant limit for unregistered copies and gathers image paths from the scanner
 * form or a file picker. Each image is measured, resized into MyFunctions.MyOptikBitmap and passed
 * to sbOkuma, and a finally block restores the window and shows the error report collected in
 * MyHataRaporu.
 */
using QuariDor;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region Okuma İşlemleri
        private void CmdOku_Click(System.Object sender, EventArgs e)
        {
            // Cleared at the start so that the report shown after a batch holds only this run's
            // errors.
            MyHataRaporu = "";
            if (CmbOptikFormlar.SelectedItem==null)
            {
                System.Windows.Forms.MessageBox.Show(this,"Lütfen önce optik form seçiniz","Uyarı");
                return;
            }
            if (TrvAnket.Nodes.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(this,"Anket listesi boş. Lütfen önce anket ekleyiniz.","Uyarı");
                return;
            }

            // A level-0 node is a survey; with no child nodes it has no application to read into.
            if (TrvAnket.SelectedNode != null && TrvAnket.SelectedNode.Level == 0 && TrvAnket.SelectedNode.Nodes.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(this,"Lütfen önce ankete bir uygulama ekleyiniz.","Uyarı");
                return;
            }

            // Only level-1 nodes are accepted, so a survey node that has children, or any deeper
            // node, is rejected here too.
            if (TrvAnket.SelectedNode == null || TrvAnket.SelectedNode.Level != 1)
            {
                System.Windows.Forms.MessageBox.Show(this,"Lütfen bir uygulama seçiniz.","Uyarı");
                return;
            }

            Cursor = Cursors.WaitCursor;
            // IslemSonlansin is checked before every file, so it has to be false before the loop
            // starts or nothing would be read.
            IslemSonlansin = false;
            string SQLString = "Select * from Alanlar where FormId=" + MyFunctions.MyOptikForm.Id.ToString();
            var da = new SqlDataAdapter(SQLString, MyFunctions.MyConn);
            MyAlanTable = new System.Data.DataTable();
            da.Fill(MyAlanTable);
            // Comma-separated Ids of the fields whose OzelAlan is "Evet"; for example, rows with
            // Id 4 and 9 give "4,9".
            string SoruIDListesi ="";
            foreach (System.Data.DataRow myRow in MyAlanTable.Rows)
            {
                if (myRow.Field<string>("OzelAlan")=="Evet") SoruIDListesi = SoruIDListesi + (SoruIDListesi.Length > 0 ? "," : "")?.ToString() + myRow.Field<int>("Id").ToString();
            }

            // Runs only when at least one special field exists, so with none MyOzelAlanTable is
            // not reloaded.
            if (SoruIDListesi.Length > 0)
            {
                SQLString = "Select * from OzelAlanlar where AlanId in (" +   SoruIDListesi + ") order by AlanId, SutunNo";
                da = new SqlDataAdapter(SQLString, MyFunctions.MyConn);
                MyOzelAlanTable = new System.Data.DataTable();
                da.Fill(MyOzelAlanTable);
            }
            System.Data.DataTable MyTable; 

            // Each section to be read needs at least one Alanlar row on this form; the first one
            // missing stops the read before any file is chosen.
            foreach (long SoruIdVal in MyOkunacakBolumler)
            {
                SQLString = "Select * from Alanlar where FormId=" + MyFunctions.MyOptikForm.Id.ToString() + " and SoruId=" + SoruIdVal.ToString();
                da = new SqlDataAdapter(SQLString, MyFunctions.MyConn);
                MyTable = new System.Data.DataTable();
                da.Fill(MyTable);
                if (MyTable.Rows.Count == 0)
                {
                    Interaction.MsgBox("Seçtiğiniz optik form bu anket için uygun değil. Okunacak soruların bir ya da daha fazlası formda yer almıyor.", MsgBoxStyle.OkOnly, "Uyarı");
                    Cursor = Cursors.Default;
                    return;
                }
            }




            SQLString = "Select count(*) from Katilimcilar where UygulamaId=" + MyFunctions.UygulamaId.ToString();
            da = new SqlDataAdapter(SQLString, MyFunctions.MyConn);
            MyTable = new System.Data.DataTable();
            da.Fill(MyTable);
            // count(*) comes back as int and is widened to long for the demo-limit comparison.
            long KatilimciSayisi = MyTable.Rows[0].Field<int>(0);
            var objCOwnerRegistration = new COwnerRegistration();
            var KeyKod = Interaction.GetSetting("QuariDor", "Lisans", "KayitKodu", "");
            var OwnerName = Interaction.GetSetting("QuariDor", "Lisans", "LisansNo", "");
            // The key and owner name come from the QuariDor/Lisans settings; when they fail the
            // check, reading goes on only while the application has fewer than 10 participants.
            if (!objCOwnerRegistration.IsKeyOK(KeyKod, OwnerName, MyFunctions.MySeriNo))
            {
                if (KatilimciSayisi >= 10)
                {
                    objCOwnerRegistration = null;
                    Cursor = Cursors.Default;
                    // On Yes the registration form opens non-modally, prefilled with the stored
                    // values, and the read is still abandoned.
                    if (Interaction.MsgBox("Programın demo sürümünü kullanıyorsunuz. Demo sürümden en fazla 10 öğrenci kaydı yapabilirsiniz. Şimdi kayıt olmak ister misiniz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.Yes)
                    {
                        var frmKyt = new FrmKyt();
                        frmKyt.txtOwner.Text = OwnerName;
                        frmKyt.txtKayitKodu.Text = KeyKod;
                        frmKyt.Show(this);
                    }
                    return;
                }
            }
            else
            {
                objCOwnerRegistration = null;
            }

            Cursor = Cursors.WaitCursor;


            string[] MyResimDosyalari;
            // When ChkTarayici is checked, FrmTarama is expected to leave a comma-separated path
            // list in TaramaDosyalari; it is emptied first so that an empty value means nothing
            // was scanned.
            if (ChkTarayici.Checked)
            {
                MyFunctions.TaramaDosyalari = "";
                var frmTarama = new FrmTarama();
                frmTarama.ShowDialog(this);
                if (MyFunctions.TaramaDosyalari.Length == 0)
                {
                    Cursor = Cursors.Default;
                    return;
                }

                // A limit of -1 keeps every piece, so "a.jpg,b.jpg" becomes two paths.
                MyResimDosyalari = Strings.Split(MyFunctions.TaramaDosyalari, ",", -1, CompareMethod.Binary);
            }
            else
            {
                var OpenFileDialog1 = new OpenFileDialog();
                OpenFileDialog1.Multiselect = true;
                OpenFileDialog1.Filter = "Resim Dosyaları|*.jpg;*.jpeg;*.png;*.gif;*.tif;*.bmp";

                // The non-short-circuit | evaluates both tests, and either one cancels the read.
                if (OpenFileDialog1.ShowDialog() != DialogResult.OK | (OpenFileDialog1.FileName is null))
                {
                    Cursor = Cursors.Default;
                    return;
                }
                if (OpenFileDialog1.FileNames.Length == 0)
                {
                    Cursor = Cursors.Default;
                    return;
                }
                MyResimDosyalari = OpenFileDialog1.FileNames.ToArray();
            }

            if (MyResimDosyalari.Length == 0)
            {
                Cursor = Cursors.Default;
                return;
            }

            // An empty first entry, for example from a split that produced only "", also ends the
            // read.
            if (MyResimDosyalari[0].Length == 0)
            {
                Cursor = Cursors.Default;
                return;
            }

            var frmIslem = new FrmIslem();
            frmIslem.prbIslem.Maximum = MyResimDosyalari.Length;
            frmIslem.prbIslem.Value = 0;
            int i = 0;
            Cursor = Cursors.WaitCursor;
            // More than one file turns on batch mode, which later decides whether the error report
            // dialog appears.
            if (MyResimDosyalari.Count() > 1) MyTopluOkuma = true; else MyTopluOkuma = false;
            // The main window is disabled while reading, and DoEvents lets it repaint before the
            // progress form is shown.
            Enabled = false;
            Application.DoEvents();

            frmIslem.Show();
            IslemSonlansin = false;
            // With EkSabitListe on, SabitListe rows whose KurumKodu is null or not in Kurumlar are
            // deleted first; unlike the adapters' Fill, ExecuteNonQuery needs MyConn to be open
            // already.
            if (Properties.Settings.Default.EkSabitListe)
            {
                SQLString = "Delete from SabitListe where KurumKodu not in (Select KurumKodu from Kurumlar) or KurumKodu is Null";
                var objCommand = new SqlCommand(SQLString, MyFunctions.MyConn);
                objCommand.ExecuteNonQuery();
            }


            // The window is enabled and the progress window closed even when a file can't be
            // read.
            try
            {
                foreach (string ResimDosyasi in MyResimDosyalari)
                {
                    // Lets pending UI events run between files, so IslemSonlansin can become true
                    // mid-batch and stop before the next file.
                    Application.DoEvents();
                    if (IslemSonlansin)
                    {
                        break;
                    }

                    SonOkunanDosya = ResimDosyasi;
                    var myBitmap = (Bitmap)Image.FromFile(ResimDosyasi);
                    // Every file overwrites the same Optik.jpg in the temp folder.
                    myBitmap.Save(Path.Combine(Path.GetTempPath(), "Optik.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);

                    // Ortalama Piksel Değeri Hesaplanır
                    var converter = new ImageConverter();
                    // The page is scaled onto a white 10x10 bitmap with bicubic interpolation, so
                    // each of the 100 pixels blends a region of the scan.
                    var imgThumbnail = new Bitmap(10, 10);
                    var mygraphics = Graphics.FromImage(imgThumbnail);
                    mygraphics.Clear(Color.White);

                    {
                        mygraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        mygraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        mygraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                        mygraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        mygraphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                        mygraphics.DrawImage(myBitmap, 0, 0, 10, 10);
                    }

                    long redValue;
                    long greenValue;
                    long blueValue;
                    long myGray;
                    Color myColor;

                    MyFunctions.MyOrtRenk = 0;
                    // x and y run from 1 to the size, and GetPixel is given x-1 and y-1 to get
                    // zero-based coordinates.
                    for (int x = 1, loopTo = imgThumbnail.Width; x <= loopTo; x++)
                    {
                        for (int y = 1, loopTo1 = imgThumbnail.Height; y <= loopTo1; y++)
                        {
                            myColor = imgThumbnail.GetPixel(x - 1, y - 1);
                            redValue = myColor.R;
                            greenValue = myColor.G;
                            blueValue = myColor.B;
                            // Integer gray per pixel; for example, R=200, G=210, B=220 gives 630/3
                            // = 210.
                            myGray = redValue + greenValue + blueValue;
                            myGray /= 3;
                            MyFunctions.MyOrtRenk += myGray;
                        }
                    }
                    // Divides the sum by 100 pixels; an average under 150 or over 255 is replaced
                    // by 235, so a dark scan averaging 120 is treated as 235.
                    MyFunctions.MyOrtRenk /= (long)imgThumbnail.Width * imgThumbnail.Height;
                    if (MyFunctions.MyOrtRenk > 255 | MyFunctions.MyOrtRenk < 150)
                        MyFunctions.MyOrtRenk = 235;
                    imgThumbnail.Dispose();
                    mygraphics.Dispose();

                    converter = new ImageConverter();
                    // The previous page's bitmap is disposed before the shared reference is
                    // replaced.
                    if (MyFunctions.MyOptikBitmap != null)
                        MyFunctions.MyOptikBitmap.Dispose();
                    // Rescaled to a width of 1050 with the aspect ratio kept by integer
                    // arithmetic; for example, 2100x2970 becomes 1050x1485.
                    MyFunctions.MyOptikBitmap = (Bitmap)converter.ConvertFrom(MyFunctions.fncResizeImage(myBitmap, 1050, myBitmap.Height * 1050 / myBitmap.Width));
                    myBitmap.Dispose();

                    // The counter feeds both the label and the progress bar, whose Maximum is the
                    // file count.
                    i += 1;
                    frmIslem.lblIslem.Text = "Okunan Dosya:" + ResimDosyasi + "\r\n"
                        + "Okunan Dosya No:" + i.ToString() + "/" + MyResimDosyalari.Length.ToString();
                    frmIslem.prbIslem.Value = i;
                    stbSoru.Refresh();
                    // Called only after MyOptikBitmap and MyOrtRenk have been set for this file.
                    sbOkuma();
                }
            }
            finally
            {
                // Runs after completion, a break or an exception: the Tag is cleared and the
                // record list is reloaded.
                dgvAnket.Tag = "";
                KayitListele("");
                {
                    Cursor = Cursors.Default;
                    Enabled = true;
                    frmIslem.prbIslem.Value = 0;
                    frmIslem.Close();
                    // The non-short-circuit & checks both terms; the report appears only for batch
                    // reads that logged errors.
                    if (MyTopluOkuma & MyHataRaporu.Length > 0)
                    {
                        var frmHataRaporu = new FrmHataRaporu();
                        frmHataRaporu.TxtHataRaporu.Text = MyHataRaporu;
                        frmHataRaporu.ShowDialog(this);
                    }
                }
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
