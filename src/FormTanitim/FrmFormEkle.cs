/*
 * Collects a form name, timing-mark side and count, and a blank-sheet image taken from the scanner
 * or a file, then checks them. It writes them into the shared MyFunctions.MyOptikForm and gives
 * the resized image and the paper's average brightness to FrmFormTanitim, whose sbFormAnaliz
 * decides whether this dialog closes. cmdResimSec_Click must set MyDosya before cmdKaydet_Click
 * can get past its checks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace QuariDor.FormTanitim
{
    /// <summary>
    /// New optical form: takes the form's name, the side and number of its timing marks and a
    /// blank sheet, then has FrmFormTanitim analyse the sheet and save the form.
    /// </summary>
    public partial class FrmFormEkle : Form
    {
        /// <summary>
        /// Zero leaves MyOptikForm.AnketId as it already is; any other value replaces it.
        /// </summary>
        public long AnketId;
        /// <summary>
        /// Empty until an image is chosen; a cancelled file dialog or an empty scan keeps the
        /// previous path.
        /// </summary>
        private string MyDosya = "";

        public FrmFormEkle()
        {
            InitializeComponent();
            // Starts on "Sol", so BarkodYeri is never saved empty.
            cmbBarkodYeri.SelectedIndex = 0;
        }

        private void cmdResimSec_Click(object sender, EventArgs e)
        {
            var Fr = (FrmMain)Application.OpenForms["FrmMain"];
            // The main window's ribbon checkbox chooses between scanning and picking a file.
            if (((RibbonItem)Fr.ChkTarayici).Checked)
            {
                // Taranan sayfalardan ilki boş form olarak alınır.
                MyFunctions.TaramaDosyalari = "";
                new FrmTarama().ShowDialog(this);
                // TaramaDosyalari is cleared before the scan, so a list left by an earlier scan is
                // not reused; only its first comma-separated path is kept.
                if (MyFunctions.TaramaDosyalari.Length > 0)
                    MyDosya = MyFunctions.TaramaDosyalari.Split(',')[0];
            }
            else
            {
                var dlg = new OpenFileDialog();
                dlg.Filter = "Resim Dosyaları|*.jpg;*.jpeg;*.png;*.gif;*.tif;*.bmp";
                if (dlg.ShowDialog() == DialogResult.OK)
                    MyDosya = dlg.FileName;
            }
            txtResim.Text = MyDosya;
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            if (Strings.Trim(txtFormAdi.Text).Length == 0)
            {
                Interaction.MsgBox("Lütfen formun adını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            // IsNumeric rejects text such as "abc", and the Val check rejects 0 and negatives.
            if (!Information.IsNumeric(txtBarkodSayisi.Text) || Conversion.Val(txtBarkodSayisi.Text) < 1)
            {
                Interaction.MsgBox("Lütfen barkod çizgisi sayısını sıfırdan büyük bir sayı olarak giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            if (MyDosya.Length == 0)
            {
                Interaction.MsgBox("Lütfen boş optik formun resmini seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }

            // FrmFormTanitim.cmdYeni_Click keeps the survey in MyOptikForm and sets no AnketId.
            MyFunctions.MyOptikForm.Id = 0;
            if (AnketId != 0)
                MyFunctions.MyOptikForm.AnketId = AnketId;
            MyFunctions.MyOptikForm.Adi = Strings.Trim(txtFormAdi.Text);
            MyFunctions.MyOptikForm.BarkodYeri = cmbBarkodYeri.Text;
            // A decimal entry is rounded, e.g. "2.6" becomes 3.
            MyFunctions.MyOptikForm.BarkodSayisi = Convert.ToInt32(Conversion.Val(txtBarkodSayisi.Text));
            MyFunctions.MyOptikForm.YatayKaydirma = 0;
            MyFunctions.MyOptikForm.DuseyKaydirma = 0;
            MyFunctions.MyOptikForm.GenislemeKatsayisi = 0;

            // Opened from FrmFormTanitim, the dialog reuses that window; otherwise a new one is
            // made.
            var MyForm = Owner as FrmFormTanitim ?? new FrmFormTanitim();
            using (var Resim = (Bitmap)Image.FromFile(MyDosya))
            {
                // Kağıdın ortalama rengi, CmdOku'daki gibi 10x10'luk küçük resimden bulunur.
                long OrtRenk = 0;
                using (var Kucuk = new Bitmap(10, 10))
                {
                    using (Graphics g = Graphics.FromImage(Kucuk))
                    {
                        g.Clear(Color.White);
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.DrawImage(Resim, 0, 0, 10, 10);
                    }
                    for (int x = 0; x < 10; x++)
                        for (int y = 0; y < 10; y++)
                        {
                            Color Renk = Kucuk.GetPixel(x, y);
                            OrtRenk += (Renk.R + Renk.G + Renk.B) / 3;
                        }
                }
                // Each pixel adds the integer mean of its channels, e.g. 100 pixels of
                // (200,200,200) sum to 20000, and 20000 / 100 gives 200.
                OrtRenk /= 100;
                // An average below 150 or above 255 falls back to 235.
                MyForm.MyOrtRenk = OrtRenk > 255 | OrtRenk < 150 ? 235 : (int)OrtRenk;
                // The width becomes 1050 and the height keeps the ratio: 2100x2970 becomes
                // 1050x1485, with the multiplication done before the integer division.
                MyForm.picForm.Image = (Image)new ImageConverter().ConvertFrom(MyFunctions.fncResizeImage(Resim, 1050, Resim.Height * 1050 / Resim.Width));
            }
            if (!MyForm.Visible)
                MyForm.Show(Owner);
            // On failure FrmFormTanitim has given its message and closed; this dialog stays open
            // for a correction.
            if (MyForm.sbFormAnaliz())
                Close();
        }

        private void cmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmFormEkle_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The owner is re-enabled however the dialog closes, by either button or the title
            // bar.
            if (Owner != null)
                Owner.Enabled = true;
        }
    }
}
