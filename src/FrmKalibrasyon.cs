/*
 * Calibrates reading of a scanned optical answer form. On load the page is scaled to 1050 px wide,
 * and sbFormAnaliz finds the vertical strip of timing marks (barkod) on the side given by
 * MyOptikForm.BarkodYeri. If the strip leans between 0.001 and 3 degrees the page is rotated, then
 * scaled so the marks are 20 px apart, and a box is placed over each answer cell listed in the
 * Alanlar and OzelAlanlar tables. The boxes are kept in MyKareTable, which sbDuzeltmeYap shifts by
 * the offset trackbars and sbYenidenCiz redraws on the transparent picIzgara overlay, red where
 * fncKareKontrol reaches DolulukOrani. cmdOku then sets the page's average brightness, hands
 * reading over to FrmMain and closes the window.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.IO;
namespace QuariDor
{
	public partial class FrmKalibrasyon : Form
	{
		
		public FrmKalibrasyon()
		{
			// Builds the controls from the designer part; the analysis waits for the Load event,
			// when MyFunctions.MyOptikBitmap must already hold the scanned page.
			InitializeComponent();
		}
		
		public long CizimSayisi = 0L;
		public bool isSecim = false;
		
		public bool AlanDuzenle = false; // AlanEkle yada AlanDuzenle
		
		public DataTable MyBarkodTable;
		
		public int SecimX, SecimY, SecimSatir, SecimSutun, SecimSatirSayisi, SecimSutunSayisi;
		
		private void FrmKalibrasyon_Load(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// With picForm as parent, the overlay's 0,0 position is picForm's top-left corner, and
			// its transparent background lets the scan show through. This only lines up because
			// both pictures are later sized to the same bitmap.
			picIzgara.Parent = picForm;
			picIzgara.Left = 0;
			picIzgara.Top = 0;
			// Both pictures stay hidden until sbFormAnaliz has sized and filled them, so a
			// half-built image is never shown.
			picForm.Visible = false;
			picIzgara.Visible = false;
			// TrackBar.Value throws ArgumentOutOfRangeException outside the designer ranges, so
			// stored settings must stay within 5–80 (DolulukOrani), 100–200 (RenkHassasiyet) and
			// -15..15 (both offsets).
			trbDoluluk.Value = Properties.Settings.Default.DolulukOrani;
			txtDoluluk.Text = Properties.Settings.Default.DolulukOrani.ToString();
			trbRenk.Value = Properties.Settings.Default.RenkHassasiyet;
			txtRenk.BackColor = Color.FromArgb(255, trbRenk.Value, trbRenk.Value, trbRenk.Value);
			txtRenk.Text = trbRenk.Value.ToString();
			trbDuseyKaydirma.Value = Properties.Settings.Default.DuseyKaydirma;
			txtDuseyKaydirma.Text = trbDuseyKaydirma.Value.ToString();
			trbYatayKaydirma.Value = Properties.Settings.Default.YatayKaydirma;
			txtYatayKaydirma.Text = trbYatayKaydirma.Value.ToString();
			ImageConverter myConverter = new ImageConverter();
			// Scales to 1050 px wide and keeps the aspect ratio with integer division. For
			// example, 2100×2970 becomes 1050×1485.
			MyFunctions.MyOptikBitmap = (Bitmap)myConverter.ConvertFrom(MyFunctions.fncResizeImage(MyFunctions.MyOptikBitmap, 1050, MyFunctions.MyOptikBitmap.Height * 1050 / MyFunctions.MyOptikBitmap.Width));
			sbFormAnaliz();
			this.Cursor = Cursors.Default;
		}

		private void trbRenk_Scroll(object sender, EventArgs e)
		{
			// Acts only while the trackbar has focus. The swatch shows the value as a grey level
			// (150 gives RGB 150,150,150), and the setting changes at once but is written to disk
			// only by cmdKaydet.
			if (!this.trbRenk.Focused)
				return;
			txtRenk.BackColor = Color.FromArgb(255, trbRenk.Value, trbRenk.Value, trbRenk.Value);
			txtRenk.Text = trbRenk.Value.ToString();
			Properties.Settings.Default.RenkHassasiyet = trbRenk.Value;
		}
		
		private void trbDoluluk_Scroll(object sender, EventArgs e)
		{
			if (!this.trbDoluluk.Focused)
				return;
			txtDoluluk.Text = trbDoluluk.Value.ToString();
			// The value goes into the settings through the text box just filled. fncKareKontrol
			// and the box colours read it on their next run.
			Properties.Settings.Default.DolulukOrani = System.Convert.ToInt32(txtDoluluk.Text);
		}
		
		private void trbDuseyKaydirma_Scroll(object sender, EventArgs e)
		{
			// Only the text changes here; the boxes move when cmdDuzeltmeUygula runs sbDuzeltmeYap.
			txtDuseyKaydirma.Text = trbDuseyKaydirma.Value.ToString();
		}
		
		private void trbYatayKaydirma_Scroll(object sender, EventArgs e)
		{
			// As with the vertical offset, only the text changes until the correction is applied.
			txtYatayKaydirma.Text = trbYatayKaydirma.Value.ToString();
		}
		
		/// <summary>
		/// Runs once from Load. It finds the timing marks, may straighten the page, fixes the mark
		/// spacing at 20 px, records the strip edges and column count in MyOptikForm, and builds
		/// MyKareTable with one row for each answer box.
		/// </summary>
		public void sbFormAnaliz()
		{
			
			Graphics myG;
			// The colour thresholds follow the page brightness that cmdOku measures. With
			// MyOrtRenk 235 and RenkHassasiyet 150, Renk is 115 and Renk1 is 185: pixels below
			// Renk count as dark, pixels above Renk1 as blank, and pixels in between only extend a
			// mark.
			long RenkAlt = MyFunctions.MyOrtRenk - 235;
			
			long Renk = Properties.Settings.Default.RenkHassasiyet + RenkAlt - 35;
			long Renk1 = Properties.Settings.Default.RenkHassasiyet + RenkAlt + 35;
			
			// The thresholds are clamped to the 0–255 grey range, so a dark page or a high
			// sensitivity cannot push them outside it.
			if (Renk < 0)
				Renk = 0;
			if (Renk1 > 255)
				Renk1 = 255;
			long Tarama;
			long Konum;
			int TaramaSayac = 0;
			int BosSayac = 0;
			int Satir;
			int KenarX;
			int TaramaSayac2 = 0;
			int IlkKenar = 0;
			int SonKenar = 0;
			
			int BarkodX = 0;
			
			
			bool TaramaSonuc = false;
			bool Bulundu = false;
			
			
			
			// Form üzerindeki çentiğin X koordinatını bul
			
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sag") {
				Satir = MyFunctions.MyOptikBitmap.Width - 1;
			} else {
				Satir = 1;
			}
			// Walks inward from the strip's side to the middle. In the scan loops, Satir holds an
			// x coordinate and Sutun a y coordinate. A column qualifies when, scanning upward from
			// 3/4 to 1/10 of the height, more than one dark pixel has been counted and then more
			// than 7 of the next 10 pixels toward the centre are below Renk1. If no column
			// qualifies, BarkodX stays 0.
			for (; MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? Satir >= MyFunctions.MyOptikBitmap.Width / 2 : Satir <= MyFunctions.MyOptikBitmap.Width / 2; Satir += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1) {
				TaramaSayac = 0;
				for (int Sutun = 3 * MyFunctions.MyOptikBitmap.Height / 4; Sutun >= MyFunctions.MyOptikBitmap.Height / 10; Sutun += -1) {
					Tarama = MyFunctions.fncRenkBul(Satir, Sutun);
					if (Tarama < Renk)
						TaramaSayac += 1;
					if (TaramaSayac > 1) {
						TaramaSayac = 0;
						for (Konum = (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? Satir - 1 : Satir + 1); (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? Konum >= Satir - 10 : Konum <= Satir + 10); Konum += (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1)) {
							Tarama = MyFunctions.fncRenkBul(Konum, Sutun);
							if (Tarama < Renk1)
								TaramaSayac += 1;
							if (TaramaSayac > 7) {
								BarkodX = Satir;
								Bulundu = true;
								break;
							}
						}
					}
					if (Bulundu)
						break;
				}
				if (Bulundu)
					break;
			}
			// Here BarkodBaslangic is a local value for the strip's horizontal drift. MyList is a
			// ListBox used only as a list of the marks' vertical centres, in top-to-bottom order.
			int BarkodBaslangic = 0;
			ListBox MyList = new ListBox();
			MyFunctions.BulunanMaxBarkodSayisi = 0;
			
			
			
			
			myG = Graphics.FromImage(MyFunctions.MyOptikBitmap);
			
			// Tries columns 5 to 20 px inward from the strip's outer edge, so the scan runs
			// through the marks themselves rather than along their border.
			Satir = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? BarkodX + 5 : BarkodX - 5;
			for (; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? Satir <= BarkodX + 20 : Satir >= BarkodX - 20; Satir += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1) {
				MyList.Items.Clear();
				TaramaSayac = 0;
				BosSayac = 0;
				TaramaSayac2 = 0;
				bool Atla = false;
				// Finds runs of dark pixels down one column. Three blank pixels in a row close a
				// run, and the run is recorded only if at least one of its pixels was below Renk.
				// For dark y = 100..109 followed by blanks at 110..112, the run closes at 112 with
				// TaramaSayac 10, and 112 - 2 - 5 = 105 is stored.
				for (int Sutun = 1; Sutun <= MyFunctions.MyOptikBitmap.Height - 1; Sutun++) {
					// A column with no mark in its upper half is dropped, and the next column is
					// tried.
					if (Sutun > MyFunctions.MyOptikBitmap.Height / 2 & MyList.Items.Count == 0) {
						Atla = true;
						break;
					}
					Tarama = MyFunctions.fncRenkBul(Satir, Sutun);
					// Negative readings from fncRenkBul are never counted as dark.
					if (Tarama > -1L & Tarama < Renk) {
						TaramaSayac2 += 1;
						BosSayac = 0;
					}
					if (Tarama > -1L & Tarama < Renk1) {
						TaramaSayac += 1;
						BosSayac = 0;
					}
					if (Tarama > Renk1)
						BosSayac += 1;
					if (BosSayac > 2) {
						if (TaramaSayac2 > 0 & TaramaSayac > 0)
							MyList.Items.Add(Sutun - 2 - TaramaSayac / 2);
						TaramaSayac = 0;
						BosSayac = 0;
						TaramaSayac2 = 0;
					}
					
				}
				if (Atla)
					continue;
				MyFunctions.sbListTemizle(MyList);
				// The tilt is measured only when more than a third of the expected marks are
				// present. With BarkodSayisi 60, at least 21 are needed.
				if (MyList.Items.Count > MyFunctions.MyOptikForm.BarkodSayisi / 3) {
					// Along the first mark's row, walks in from the image edge. The first pixel
					// below Renk that has more than 4 of the 16 pixels from it onward below Renk1
					// is taken as the mark's outer edge, IlkKenar. The next loop does the same on
					// the last mark's row to get SonKenar.
					for (KenarX = (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : MyFunctions.MyOptikBitmap.Width - 1); (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? KenarX <= Satir + 5 : KenarX >= Satir - 5); KenarX += (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)) {
						Tarama = MyFunctions.fncRenkBul(KenarX, Convert.ToInt32(MyList.Items[0]));
						if (Tarama > -1L & Tarama < Renk) {
							TaramaSayac = 0;
							for (int TaramaSatir = KenarX; !(MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? TaramaSatir > KenarX + 15 : TaramaSatir < KenarX - 15); TaramaSatir += (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)) {
								Tarama = MyFunctions.fncRenkBul(TaramaSatir, Convert.ToInt32(MyList.Items[0]));
								if (Tarama > -1L & Tarama < Renk1)
									TaramaSayac += 1;
							}
							if (TaramaSayac > 4) {
								IlkKenar = KenarX;
								break;
							}
						}
					}
					for (KenarX = (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : MyFunctions.MyOptikBitmap.Width - 1); (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? KenarX <= Satir + 5 : KenarX >= Satir - 5); KenarX += (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)) {
						Tarama = MyFunctions.fncRenkBul(KenarX, Convert.ToInt32(MyList.Items[MyList.Items.Count - 1]));
						if (Tarama > -1L & Tarama < Renk) {
							TaramaSayac = 0;
							for (int TaramaSatir = KenarX; !(MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? TaramaSatir > KenarX + 15 : TaramaSatir < KenarX - 15); TaramaSatir += (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)) {
								Tarama = MyFunctions.fncRenkBul(TaramaSatir, Convert.ToInt32(MyList.Items[MyList.Items.Count - 1]));
								if (Tarama > -1L & Tarama < Renk1)
									TaramaSayac += 1;
							}
							if (TaramaSayac > 4) {
								SonKenar = KenarX;
								break;
							}
						}
					}
					if (IlkKenar == 0 | SonKenar == 0)
						continue;
					double MyAci;
					// The slope is horizontal drift divided by the vertical distance between the
					// first and last marks, then turned into degrees. With edges at 20 and 30 and
					// marks at y 100 and 1100, the slope is 0.01, which gives about 0.573°.
					MyAci = System.Math.Round((SonKenar - IlkKenar) / (Convert.ToDouble(MyList.Items[MyList.Items.Count - 1]) - Convert.ToDouble(MyList.Items[0])), 6);
					MyAci = System.Math.Atan(MyAci) * 180 / 3.14159265358979; // Math.PI
					BarkodBaslangic = System.Math.Abs(SonKenar - IlkKenar);
					// An angle below 0.001° or above 3° leaves the loop with no rotation.
					// TaramaSonuc then stays false and the page is used as it is.
					if (System.Math.Abs(MyAci) < 0.001 | System.Math.Abs(MyAci) > 3)
						break;
					
					// The canvas grows by the drift in width and by the same proportion in height.
					// For 1050×1485 with a drift of 10 it becomes 1060×1499, so the rotated
					// corners still fit.
					Image MyB = new Bitmap(MyFunctions.MyOptikBitmap.Width + BarkodBaslangic, MyFunctions.MyOptikBitmap.Height + MyFunctions.MyOptikBitmap.Height * BarkodBaslangic / MyFunctions.MyOptikBitmap.Width);
					myG.Dispose();
					myG = Graphics.FromImage(MyB);
					myG.Clear(System.Drawing.Color.White);
					Matrix MyMatrix = new Matrix();
					
					// Rotates about the canvas centre by the measured angle. The page is drawn at
					// 0,0 on a white background, so uncovered corners read as blank.
					MyMatrix.RotateAt((float)MyAci, new System.Drawing.Point(MyB.Width / 2, MyB.Height / 2), MatrixOrder.Prepend);
					myG.Transform = MyMatrix;
					myG.DrawImage(MyFunctions.MyOptikBitmap, 0, 0);
					MyFunctions.MyOptikBitmap = (Bitmap)MyB;
					
					TaramaSonuc = true;
					break;
				}
			}
			
			// After a rotation the page is scaled back to 1050 px wide, and the strip's outer
			// column is searched again on the straightened image, this time ignoring negative
			// readings.
			if (TaramaSonuc) {
				picForm.Width = 1050;
				picForm.Height = MyFunctions.MyOptikBitmap.Height * 1050 / MyFunctions.MyOptikBitmap.Width;
				ImageConverter tmpConverter = new ImageConverter();
				picForm.Image = (Image)tmpConverter.ConvertFrom(MyFunctions.fncResizeImage(MyFunctions.MyOptikBitmap, 1050, MyFunctions.MyOptikBitmap.Height * 1050 / MyFunctions.MyOptikBitmap.Width));
				MyFunctions.MyOptikBitmap = (Bitmap)picForm.Image;
				MyFunctions.BulunanMaxBarkodSayisi = 0;
				Bulundu = false;
				Satir = MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? MyFunctions.MyOptikBitmap.Width - 1 : 1;
				for (; MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? Satir >= MyFunctions.MyOptikBitmap.Width / 2 : Satir <= MyFunctions.MyOptikBitmap.Width / 2; Satir += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1) {
					TaramaSayac = 0;
					for (int Sutun = 3 * MyFunctions.MyOptikBitmap.Height / 4; Sutun >= MyFunctions.MyOptikBitmap.Height / 10; Sutun += -1) {
						Tarama = MyFunctions.fncRenkBul(Satir, Sutun);
						if (Tarama > -1L & Tarama < Renk)
							TaramaSayac += 1;
						if (TaramaSayac > 1) {
							TaramaSayac = 0;
							for (Konum = (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? Satir - 1 : Satir + 1); (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? Konum >= Satir - 10 : Konum <= Satir + 10); Konum += (MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1)) {
								Tarama = MyFunctions.fncRenkBul(Konum, Sutun);
								if (Tarama > -1L & Tarama < Renk1)
									TaramaSayac += 1;
								if (TaramaSayac > 7) {
									BarkodX = Satir;
									Bulundu = true;
									break;
								}
							}
						}
						if (Bulundu)
							break;
					}
					if (Bulundu)
						break;
				}
			}
			
			// Without a rotation, a first-pass list that already holds exactly BarkodSayisi marks
			// is kept. Otherwise the inner columns are scanned again until one yields exactly that
			// count.
			if (TaramaSonuc == false & MyList.Items.Count == MyFunctions.MyOptikForm.BarkodSayisi) {
				
			} else {
				Satir = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? BarkodX + 5 : BarkodX - 5;
				for (; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? Satir <= BarkodX + 20 : Satir >= BarkodX - 20; Satir += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1) {
					MyList.Items.Clear();
					TaramaSayac = 0;
					BosSayac = 0;
					TaramaSayac2 = 0;
					bool Atla = false;
					for (int Sutun = 1; Sutun <= MyFunctions.MyOptikBitmap.Height - 1; Sutun++) {
						if (Sutun > MyFunctions.MyOptikBitmap.Height / 2 & MyList.Items.Count == 0) {
							Atla = true;
							break;
						}
						Tarama = MyFunctions.fncRenkBul(Satir, Sutun);
						if (Tarama > -1L & Tarama < Renk) {
							TaramaSayac2 += 1;
							BosSayac = 0;
						}
						if (Tarama > -1L & Tarama < Renk1) {
							TaramaSayac += 1;
							BosSayac = 0;
						}
						if (Tarama > Renk1)
							BosSayac += 1;
						if (BosSayac > 2) {
							if (TaramaSayac2 > 0 & TaramaSayac > 0)
								MyList.Items.Add(Sutun - 2 - TaramaSayac / 2);
							TaramaSayac = 0;
							BosSayac = 0;
							TaramaSayac2 = 0;
						}
					}
					if (Atla)
						continue;
					MyFunctions.sbListTemizle(MyList);
					if (MyList.Items.Count == MyFunctions.MyOptikForm.BarkodSayisi) {
						break;
					}
				}
			}
			
			// When the count still differs, the raw page is shown with no grid and the correction
			// and help options are disabled. The method returns before MyKareTable is created, so
			// after a first failed run the box routines find it null and draw nothing.
			if (MyList.Items.Count != MyFunctions.MyOptikForm.BarkodSayisi) {
				MessageBox.Show(this, "Optik formda belirtiğiniz sayıda barkod çizgisi bulunamadı. Girdiğiniz sayıyı kontrol ediniz. Bulunan çizgi sayısı:" + MyFunctions.BulunanMaxBarkodSayisi, "Uyarı", MessageBoxButtons.OK);
				picForm.Width = MyFunctions.MyOptikBitmap.Width;
				picForm.Height = MyFunctions.MyOptikBitmap.Height;
				picForm.Image = MyFunctions.MyOptikBitmap;
				picForm.Visible = true;
				picIzgara.Visible = false;
				this.cmdDuzeltmeUygula.Enabled = false;
				this.RadioButton1.Enabled = false;
				this.RadioButton2.Enabled = false;
				this.RadioButton3.Enabled = false;
				txtCozum.Text = "Optik formda belirtilen sayıda barkod çizgisi bulunamadı. Girdiğiniz sayıyı kontrol ediniz.\r\nBulunan çizgi sayısı:" + MyList.Items.Count + "\r\nBu durumun muhtemel sebepleri: \r\nForm bütünüyle taranmamış olabilir. \r\nBarkod çizgileri net bir şekilde görünmüyor olabilir. \r\nForm çok yamuk bir şekilde taranmış olabilir.\r\nOptik form seçiminde hata olabilir.Form tarayıcıya doğru yerleştirilmemiş olabilir.";
				myG.Dispose();
				return;
			}
			
			// Tekrar Düzeltilmiş formdan çentiğin Sol köşesini bul
			
			double BarkodAralik = (Convert.ToDouble(MyList.Items[MyList.Items.Count - 1]) - Convert.ToDouble(MyList.Items[0])) / (MyList.Items.Count - 1);
			ImageConverter myConverter = new ImageConverter();
			// The page is 1050 px wide at this point, so a width of 21000 / BarkodAralik scales it
			// by 20 / BarkodAralik. A spacing of 25 gives 840 px wide, a factor of 0.8, and a new
			// spacing of 20.
			MyFunctions.MyOptikBitmap = (Bitmap)myConverter.ConvertFrom(MyFunctions.fncResizeImage(MyFunctions.MyOptikBitmap, Convert.ToInt32(21000 / BarkodAralik), Convert.ToInt32(MyFunctions.MyOptikBitmap.Height * (21000 / BarkodAralik) / MyFunctions.MyOptikBitmap.Width)));
			picForm.Width = MyFunctions.MyOptikBitmap.Width;
			picForm.Height = MyFunctions.MyOptikBitmap.Height;
			picForm.Image = MyFunctions.MyOptikBitmap;
			// The strip position and every mark centre are scaled by the same 20 / BarkodAralik,
			// so they match the resized page. The list now holds doubles, which later reads round
			// with Convert.ToInt32.
			BarkodX = Convert.ToInt32(20 * BarkodX / BarkodAralik);
			TaramaSayac = 0;
			for (int Sira = 1; Sira <= MyList.Items.Count; Sira++)
				MyList.Items[Sira - 1] = 20 * (Convert.ToDouble(MyList.Items[Sira - 1]) / BarkodAralik);
			MyFunctions.MyOptikBitmap = (Bitmap)picForm.Image;
			// On the middle mark's row, the search starts 5 px outside the strip (at least x = 1
			// on the left) and moves up to 200 px inward. The first dark pixel with more than 3 of
			// the next 10 pixels below Renk1 becomes BarkodBaslangic, and the first blank pixel
			// 11–45 px beyond it becomes BarkodBitis. If nothing qualifies, both keep their
			// earlier values.
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sol") {
				Satir = BarkodX - 5 > 0 ? BarkodX - 5 : 1;
			} else
				Satir = BarkodX + 5;
			
			Bulundu = false;
			for (; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? Satir <= BarkodX + 200 : Satir >= BarkodX - 200; Satir += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1) {
				Tarama = MyFunctions.fncRenkBul(Satir, Convert.ToInt32(MyList.Items[MyList.Items.Count / 2]));
				if (Tarama < Renk) {
					TaramaSayac = 0;
					for (int TaramaSatir = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? Satir + 1 : Satir - 1; (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? TaramaSatir <= Satir + 10 : TaramaSatir >= Satir - 10); TaramaSatir += (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)) {
						Tarama = MyFunctions.fncRenkBul(TaramaSatir, Convert.ToInt32(MyList.Items[MyList.Items.Count / 2]));
						if (Tarama < Renk1)
							TaramaSayac += 1;
					}
					if (TaramaSayac > 3) {
						MyFunctions.MyOptikForm.BarkodBaslangic = Satir;
						for (int TaramaSatir = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? Satir + 11 : Satir - 11; (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? TaramaSatir <= Satir + 45 : TaramaSatir >= Satir - 45); TaramaSatir += (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)) {
							Tarama = MyFunctions.fncRenkBul(TaramaSatir, Convert.ToInt32(MyList.Items[MyList.Items.Count / 2]));
							if (Tarama > Renk1) {
								MyFunctions.MyOptikForm.BarkodBitis = TaramaSatir;
								Bulundu = true;
								break;
							}
						}
						if (Bulundu)
							break;
					}
				}
			}
			picForm.Width = MyFunctions.MyOptikBitmap.Width;
			picForm.Height = MyFunctions.MyOptikBitmap.Height;
			picForm.Image = MyFunctions.MyOptikBitmap;
			picForm.Visible = true;
			// Bitmap olarak tarayor ve Array yapıyorum
			LockBitmap(MyFunctions.MyOptikBitmap);
			UnlockBitmap(MyFunctions.MyOptikBitmap);
			// The overlay has the same size as the page, so a point clicked on picIzgara is the
			// same pixel on the scan.
			Bitmap Izgara = new Bitmap(MyFunctions.MyOptikBitmap.Width, MyFunctions.MyOptikBitmap.Height);
			Izgara.MakeTransparent(System.Drawing.Color.White);
			picIzgara.Image = Izgara;
			picIzgara.Width = Izgara.Width;
			picIzgara.Height = Izgara.Height;
			picIzgara.BackColor = System.Drawing.Color.Transparent;
			
			myG.Dispose();
			myG = Graphics.FromImage(picIzgara.Image);
			// A blue guide line is drawn at the strip's middle. With a start of 30 and an end of
			// 44 it falls at x = 37.
			myG.DrawLine(Pens.Blue, new System.Drawing.Point((int)(MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2, 0), new System.Drawing.Point((int)(MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2, MyFunctions.MyOptikBitmap.Height));
			
			
			// The strip's midpoint and spacing are stored on the shared form record, so later
			// reading works from the same geometry found here.
			MyFunctions.MyOptikForm.BarkodOrta = (MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2;
			
			MyFunctions.MyOptikForm.BarkodAraligi = System.Math.Round(Convert.ToDouble((Convert.ToInt32(MyList.Items[MyList.Items.Count - 1]) - Convert.ToInt32(MyList.Items[0])) / (MyList.Items.Count - 1)), 10);
			
			
			// Sütun sayısini hesapla
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
				MyFunctions.MyOptikForm.SutunSayisi = Convert.ToInt32((MyFunctions.MyOptikBitmap.Width - MyFunctions.MyOptikForm.BarkodBitis - 4 - MyFunctions.MyOptikForm.BarkodAraligi) / MyFunctions.MyOptikForm.BarkodAraligi) + 1;
			else
				MyFunctions.MyOptikForm.SutunSayisi = Convert.ToInt32((MyFunctions.MyOptikForm.BarkodBitis - 4 - MyFunctions.MyOptikForm.BarkodAraligi) / MyFunctions.MyOptikForm.BarkodAraligi) + 1;
			
			// The radius is 0.375 of the spacing: 7.5 for a spacing of 20, which Convert.ToInt32
			// rounds to 8. That gives PixelSayisi = 16 × 16 = 256.
			MyFunctions.YariCap = Convert.ToInt32(0.375 * MyFunctions.MyOptikForm.BarkodAraligi);
			
			MyFunctions.PixelSayisi = MyFunctions.YariCap * 2 * (MyFunctions.YariCap * 2);
			
			// Doluluk oranini test et
			
			MyKareTable = new DataTable();
			MyKareTable.Columns.Add("X", typeof(int));
			MyKareTable.Columns.Add("Y", typeof(int));
			MyKareTable.Columns.Add("W", typeof(int));
			MyKareTable.Columns.Add("H", typeof(int));
			MyKareTable.Columns.Add("SatirNo", typeof(int));
			MyKareTable.Columns.Add("SutunNo", typeof(int));
			
			string Query = "Select Id,Satir,Sutun,SatirSayisi,SutunSayisi,OzelAlan,SatirdanOku from Alanlar where FormId=@FormId";
			SqlDataAdapter da = new SqlDataAdapter(Query, MyFunctions.MyConn);
			da.SelectCommand.Parameters.AddWithValue("@FormId", MyFunctions.MyOptikForm.Id);
			DataTable tmpTablo = new DataTable();
			da.Fill(tmpTablo);
			
			foreach (DataRow tmpRow in tmpTablo.Rows) {
				// An ordinary area covers SatirSayisi rows by SutunSayisi columns, starting at
				// Satir and Sutun. With the strip on the right, column numbers count downward. Row
				// numbers index MyList from 1, so row N sits on the centre of mark N.
				if (tmpRow.Field<string>("OzelAlan") == "Hayir") {
					for (Satir = tmpRow.Field<int>("Satir"); Satir <= tmpRow.Field<int>("Satir") + tmpRow.Field<int>("SatirSayisi") - 1; Satir++) {
						for (int Sutun = tmpRow.Field<int>("Sutun"); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? Sutun <= tmpRow.Field<int>("Sutun") + tmpRow.Field<int>("SutunSayisi") - 1 : Sutun >= tmpRow.Field<int>("Sutun") - tmpRow.Field<int>("SutunSayisi") + 1; Sutun += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1) {
							
							Rectangle MyR = new Rectangle();
							
							// The box side is three quarters of the spacing, so 15 px for a
							// spacing of 20.
							MyR.Height = (int)(3 * MyFunctions.MyOptikForm.BarkodAraligi / 4);
							MyR.Width = (int)(3 * MyFunctions.MyOptikForm.BarkodAraligi / 4);
							
							// Centres the box on its mark's y, then adds the form's own vertical
							// shift.
							MyR.Y = Convert.ToInt32(Convert.ToInt32(MyList.Items[Satir - 1]) - MyR.Height / 2.0 + MyFunctions.MyOptikForm.DuseyKaydirma);
							// With the strip on the left, column 1 starts 2 px past BarkodBitis,
							// and each column is one spacing plus GenislemeKatsayisi further out.
							// With BarkodBitis 44, spacing 20, column 3 and zero extras, X is 86.
							// The right-hand case mirrors this to the left of BarkodBitis.
							if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
								MyR.X = (int)(MyFunctions.MyOptikForm.BarkodBitis + 2 + (Sutun - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (Sutun - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi);
							else
								MyR.X = (int)(MyFunctions.MyOptikForm.BarkodBitis - 2 - MyR.Width - (Sutun - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (Sutun - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi);
							// The vertical setting shifts a box in proportion to x / width, or to
							// (y / height) × (x / width) when DuseySapmaVar is set. With an offset
							// of 10, a box at x 420 on an 840-wide page moves 5 px, and in the
							// second mode 2.5 px at half height. sbDuzeltmeYap undoes exactly this
							// shift, so both must keep the same form.
							if (Properties.Settings.Default.DuseySapmaVar)
								MyR.Y = Convert.ToInt32(MyR.Y + MyR.Y / (double)MyFunctions.MyOptikBitmap.Height * (MyR.X / (double)MyFunctions.MyOptikBitmap.Width) * Properties.Settings.Default.DuseyKaydirma);
							else
								MyR.Y = Convert.ToInt32(MyR.Y + MyR.X / (double)MyFunctions.MyOptikBitmap.Width * Properties.Settings.Default.DuseyKaydirma);
							
							// The horizontal setting adds a per-mille share of X: with 15, a box
							// at X 400 moves to 406. The vertical step above uses X before this
							// step, and sbDuzeltmeYap relies on that order.
							MyR.X = Convert.ToInt32(MyR.X + MyR.X * (double)Properties.Settings.Default.YatayKaydirma / 1000);

                            // A box is filled red when its fill percentage reaches DolulukOrani,
                            // otherwise it gets a blue outline. An alpha of 100 keeps the mark
                            // beneath visible.
                            if (!(fncKareKontrol(MyR.X, MyR.Y) < Properties.Settings.Default.DolulukOrani))
                            {
                                SolidBrush KirmiziC = new SolidBrush(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Red));
                                myG.FillRectangle(KirmiziC, MyR);
                                KirmiziC.Dispose();
                            }
                            else
                                using (Pen MaviP = new Pen(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Blue)))
                                    myG.DrawRectangle(MaviP, MyR);
							
							MyKareTable.Rows.Add();
							MyKareTable.Rows[MyKareTable.Rows.Count - 1]["X"] = MyR.X;
							MyKareTable.Rows[MyKareTable.Rows.Count - 1]["Y"] = MyR.Y;
							MyKareTable.Rows[MyKareTable.Rows.Count - 1]["W"] = MyR.Width;
							MyKareTable.Rows[MyKareTable.Rows.Count - 1]["H"] = MyR.Height;
							MyKareTable.Rows[MyKareTable.Rows.Count - 1]["SatirNo"] = Satir;
							MyKareTable.Rows[MyKareTable.Rows.Count - 1]["SutunNo"] = Sutun;
							
						}
					}
				} else {
					// A special area's cells come from OzelAlanlar rows in SutunNo order. Each row
					// gives its own cell count in SatirSayisi.
					Query = "Select * from OzelAlanlar where AlanId=@AlanId order by SutunNo";
					da = new SqlDataAdapter(Query, MyFunctions.MyConn);
					da.SelectCommand.Parameters.AddWithValue("@AlanId", tmpRow.Field<int>("Id"));
					DataTable tmpTablo2 = new DataTable();
					da.Fill(tmpTablo2);
					foreach (DataRow tmpOzel in tmpTablo2.Rows) {
						// When SatirdanOku is "Hayir", the cells run down rows from Satir in one
						// column, offset by SutunNo and mirrored for a right-hand strip. Otherwise
						// they run across columns on row Satir + SutunNo - 1.
						if (tmpRow.Field<string>("SatirdanOku") == "Hayir") {
							for (Satir = tmpRow.Field<int>("Satir"); Satir <= tmpRow.Field<int>("Satir") + tmpOzel.Field<int>("SatirSayisi") - 1; Satir++) {
								
								Rectangle MyR = new Rectangle();
								
								MyR.Height = 3 * Convert.ToInt32(MyFunctions.MyOptikForm.BarkodAraligi) / 4;
								MyR.Width = 3 * Convert.ToInt32(MyFunctions.MyOptikForm.BarkodAraligi) / 4;
								
								int Sutun = (int)(Interaction.IIf(MyFunctions.MyOptikForm.BarkodYeri == "Sol", tmpRow.Field<int>("Sutun") + tmpOzel.Field<int>("SutunNo") - 1, tmpRow.Field<int>("Sutun") - tmpOzel.Field<int>("SutunNo") + 1));
								
								
								MyR.Y = Convert.ToInt32(MyList.Items[Satir - 1]) - MyR.Height / 2 + MyFunctions.MyOptikForm.DuseyKaydirma;
								if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
									MyR.X = (int)(MyFunctions.MyOptikForm.BarkodBitis + 2 + (Sutun - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (Sutun - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi);
								else
									MyR.X = (int)(MyFunctions.MyOptikForm.BarkodBitis - 2 - MyR.Width - (Sutun - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (Sutun - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi);
								if (Properties.Settings.Default.DuseySapmaVar)
									MyR.Y = Convert.ToInt32(MyR.Y + MyR.Y / (double)MyFunctions.MyOptikBitmap.Height * (MyR.X / (double)MyFunctions.MyOptikBitmap.Width) * Properties.Settings.Default.DuseyKaydirma);
								else
									MyR.Y = Convert.ToInt32(MyR.Y + MyR.X / (double)MyFunctions.MyOptikBitmap.Width * Properties.Settings.Default.DuseyKaydirma);
								
								MyR.X = MyR.X + MyR.X * Properties.Settings.Default.YatayKaydirma / 1000;

                                if (!(fncKareKontrol(MyR.X, MyR.Y) < Properties.Settings.Default.DolulukOrani))
                                {
                                    SolidBrush KirmiziC = new SolidBrush(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Red));
                                    myG.FillRectangle(KirmiziC, MyR);
                                    KirmiziC.Dispose();
                                }
                                else
                                   using (Pen MaviP = new Pen(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Blue)))
                                       myG.DrawRectangle(MaviP, MyR);
								
								MyKareTable.Rows.Add();
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["X"] = MyR.X;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["Y"] = MyR.Y;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["W"] = MyR.Width;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["H"] = MyR.Height;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["SatirNo"] = Satir;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["SutunNo"] = Sutun;
								
							}
						} else {
							for (int Sutun = tmpRow.Field<int>("Sutun"); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? Sutun <= tmpRow.Field<int>("Sutun") + tmpOzel.Field<int>("SatirSayisi") - 1 : Sutun >= tmpRow.Field<int>("Sutun") - tmpOzel.Field<int>("SatirSayisi") + 1; Sutun += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1) {
								
								Rectangle MyR = new Rectangle();
								
								MyR.Height = 3 * Convert.ToInt32(MyFunctions.MyOptikForm.BarkodAraligi) / 4;
								MyR.Width = 3 * Convert.ToInt32(MyFunctions.MyOptikForm.BarkodAraligi) / 4;

								Satir = tmpRow.Field<int>("Satir") + tmpOzel.Field<int>("SutunNo") - 1;
								
								MyR.Y = Convert.ToInt32(MyList.Items[Satir - 1]) - MyR.Height / 2 + MyFunctions.MyOptikForm.DuseyKaydirma;
								if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
									MyR.X = (int)(MyFunctions.MyOptikForm.BarkodBitis + 2 + (Sutun - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (Sutun - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi);
								else
									MyR.X = (int)(MyFunctions.MyOptikForm.BarkodBitis - 2 - MyR.Width - (Sutun - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (Sutun - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi);
								if (Properties.Settings.Default.DuseySapmaVar)
									MyR.Y = Convert.ToInt32(MyR.Y + MyR.Y / (double)MyFunctions.MyOptikBitmap.Height * (MyR.X / (double)MyFunctions.MyOptikBitmap.Width) * Properties.Settings.Default.DuseyKaydirma);
								else
									MyR.Y = Convert.ToInt32(MyR.Y + MyR.X / (double)MyFunctions.MyOptikBitmap.Width * Properties.Settings.Default.DuseyKaydirma);
								
								MyR.X = Convert.ToInt32(MyR.X + MyR.X * (double)Properties.Settings.Default.YatayKaydirma / 1000);
								
                                if (!(fncKareKontrol(MyR.X, MyR.Y) < Properties.Settings.Default.DolulukOrani))
                                {
                                    SolidBrush KirmiziC = new SolidBrush(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Red));
                                    myG.FillRectangle(KirmiziC, MyR);
                                    KirmiziC.Dispose();
                                }
                                else
                                    using (Pen MaviP = new Pen(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Blue)))
                                        myG.DrawRectangle(MaviP, MyR);
								
								
								MyKareTable.Rows.Add();
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["X"] = MyR.X;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["Y"] = MyR.Y;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["W"] = MyR.Width;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["H"] = MyR.Height;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["SatirNo"] = Satir;
								MyKareTable.Rows[MyKareTable.Rows.Count - 1]["SutunNo"] = Sutun;
								
								
								
							}
						}
						
					}
					
					
					
					
				}
				
				
			}
			
			// Both layers are shown only after every box has been drawn.
			picForm.Visible = true;
			picIzgara.Visible = true;
			myG.Dispose();
			
		}
		/// <summary>
		/// Locks the whole bitmap read-only in its own pixel format. For a 1050 px wide, 32-bit
		/// image the stride is 4200, so MyPixelBasinaDeger is 4. The array is resized to stride ×
		/// height before the copy, and the lock data is kept in MyFunctions for UnlockBitmap, which
		/// must be called with the same bitmap.
		/// </summary>
		private void LockBitmap(Bitmap bmp)
		{
			Rectangle MyRect = new Rectangle(0, 0, bmp.Width, bmp.Height);
			MyFunctions.MyOptikBitmapData = bmp.LockBits(MyRect, ImageLockMode.ReadOnly, bmp.PixelFormat);
			MyFunctions.MyPixelBasinaDeger = MyFunctions.MyOptikBitmapData.Stride / bmp.Width;
			int byteCount = MyFunctions.MyOptikBitmapData.Stride * MyFunctions.MyOptikBitmapData.Height;
			
			Array.Resize(ref MyFunctions.MyOptikRgbValues, byteCount);
			Marshal.Copy(MyFunctions.MyOptikBitmapData.Scan0, MyFunctions.MyOptikRgbValues, 0, byteCount);
		}
		
		
		private void UnlockBitmap(Bitmap bmp)
		{
			bmp.UnlockBits(MyFunctions.MyOptikBitmapData);
			// Clearing the shared lock data shows that no lock is held any more.
			MyFunctions.MyOptikBitmapData = null;
		}
		
		
		/// <summary>
		/// Stays null until sbFormAnaliz finds the expected number of marks. It is then filled with
		/// the positions that the offset correction changes in place.
		/// </summary>
		public DataTable MyKareTable;
		
		
		private void cmdDuzeltmeUygula_Click(object sender, EventArgs e)
		{
			
			this.Cursor = Cursors.WaitCursor;
			// The offsets must be applied to the stored boxes before the redraw, so the new
			// drawing shows them.
			sbDuzeltmeYap();
			sbYenidenCiz();
			this.Cursor = Cursors.Default;
		}
		private void sbYenidenCiz()
		{
			// No boxes when the marks were not found.
			if (MyKareTable == null)
				return;
			// A fresh blank overlay of the page's size replaces the old drawing. The boxes are not
			// moved here; each one is tested again at its stored position against the current
			// DolulukOrani and RenkHassasiyet, so colours follow the threshold trackbars.
			this.picIzgara.Image = null;
			this.picIzgara.Image = new Bitmap(this.picForm.Image.Width, this.picForm.Image.Height);
			
			picIzgara.Width = picIzgara.Image.Width;
			picIzgara.Height = picIzgara.Image.Height;
			
			picIzgara.BackColor = System.Drawing.Color.Transparent;
			using (Graphics MyG = Graphics.FromImage(picIzgara.Image)) {
				MyG.DrawLine(Pens.Blue, new System.Drawing.Point(Convert.ToInt32(MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2, 0), new System.Drawing.Point(Convert.ToInt32(MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2, picIzgara.Image.Height));
				Rectangle R;
				
				foreach (DataRow tmpRow in MyKareTable.Rows) {
					
					R = new Rectangle();
					
					R.Height = tmpRow.Field<int>("H");
					R.Width = tmpRow.Field<int>("W");
					R.X = tmpRow.Field<int>("X");
					R.Y = tmpRow.Field<int>("Y");
					
					if (!(fncKareKontrol(R.X, R.Y) < Properties.Settings.Default.DolulukOrani))
					{
                        SolidBrush KirmiziC = new SolidBrush(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Red));
                        MyG.FillRectangle(KirmiziC, R);
                        KirmiziC.Dispose();
                    }
                    else
                        using (Pen MaviP = new Pen(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Blue)))
                            MyG.DrawRectangle(MaviP, R);
				}
			}
			
			
		}
		
		
		/// <summary>
		/// Removes the offsets saved in the settings and applies the trackbar values. It then
		/// stores those values as the new settings, so repeated calls replace the correction
		/// instead of adding to it; rounding is the only error.
		/// </summary>
		private void sbDuzeltmeYap()
		{
			long Yatay = Properties.Settings.Default.YatayKaydirma;
			long Dusey = Properties.Settings.Default.DuseyKaydirma;
			
			
			// With no boxes (the marks were not found) only the settings change.
			if (MyKareTable != null)
				foreach (DataRow tmpRow in MyKareTable.Rows) {
					// Undoes the per-mille horizontal shift: a box placed at 406 with an offset of
					// 15 gives 406000 / 1015 = 400.
					long YatayTmp = Convert.ToInt32(1000.0 * tmpRow.Field<int>("X") / (1000 + Yatay));
				
					// Undoes the old vertical shift in whichever mode it was applied. In the
					// proportional mode stored Y = Y0·(1 + X0·D / (H·W)), so Y0 is Y·H·W / (H·W +
					// X0·D). When the old offset is 0 there is nothing to undo.
					if (Dusey != 0) {
						if (Properties.Settings.Default.DuseySapmaVar)
							tmpRow["Y"] = Convert.ToInt32(tmpRow.Field<int>("Y") * ((double)this.picForm.Image.Height * this.picForm.Image.Width) / ((double)this.picForm.Image.Height * this.picForm.Image.Width + YatayTmp * Dusey));
						else
							tmpRow["Y"] = Convert.ToInt32(tmpRow.Field<int>("Y") - (double)YatayTmp / this.picForm.Image.Width * Dusey);
					}
				
				
				
					// The new vertical shift uses the same two formulas as sbFormAnaliz, with the
					// checkbox in place of DuseySapmaVar and the trackbar in place of the stored
					// offset.
					if (chkSapma.Checked) {
						tmpRow["Y"] = Convert.ToInt32(tmpRow.Field<int>("Y") + tmpRow.Field<int>("Y") / (double)this.picForm.Image.Height * ((double)YatayTmp / this.picForm.Image.Width) * trbDuseyKaydirma.Value);
					} else {
						tmpRow["Y"] = Convert.ToInt32(tmpRow.Field<int>("Y") + (double)YatayTmp / this.picForm.Image.Width * trbDuseyKaydirma.Value);
					}
				
					// X is restored first, then scaled by the new horizontal offset, matching the
					// order in which sbFormAnaliz applied the two shifts.
					tmpRow["X"] = YatayTmp;
					tmpRow["X"] = Convert.ToInt32(tmpRow.Field<int>("X") + tmpRow.Field<int>("X") * (double)trbYatayKaydirma.Value / 1000.0);
				}
			
			
			
			// The settings are updated only after every box is moved, because the loop above needs
			// the old values to undo the previous shift.
			if (chkSapma.Checked) {
				Properties.Settings.Default.DuseySapmaVar = true;
			} else {
				Properties.Settings.Default.DuseySapmaVar = false;
			}
			
			
			
			Properties.Settings.Default.DuseyKaydirma = trbDuseyKaydirma.Value;
			Properties.Settings.Default.YatayKaydirma = trbYatayKaydirma.Value;
			
			
		}
		
		
		private void cmdYenidenCiz_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Redraws with the current thresholds without moving any box.
			sbYenidenCiz();
			this.Cursor = Cursors.Default;
		}
		
		private void cmdVarsayilan_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Setting Value in code does not raise Scroll, so the text boxes, the swatch and the
			// two threshold settings are filled here directly.
			trbDoluluk.Value = 40;
			txtDoluluk.Text = "40";
			trbRenk.Value = 180;
			txtRenk.Text = "180";
			txtRenk.BackColor = Color.FromArgb(255, trbRenk.Value, trbRenk.Value, trbRenk.Value);
			trbDuseyKaydirma.Value = 0;
			trbYatayKaydirma.Value = 0;
			txtDuseyKaydirma.Text = "0";
			txtYatayKaydirma.Text = "0";
			chkSapma.Checked = false;
			Properties.Settings.Default.DolulukOrani = trbDoluluk.Value;
			Properties.Settings.Default.RenkHassasiyet = trbRenk.Value;
			// With the trackbars at 0, the correction removes the stored offsets from every box.
			// The defaults stay in memory until cmdKaydet saves them.
			sbDuzeltmeYap();
			sbYenidenCiz();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// DolulukOrani and RenkHassasiyet are already in the settings from their scroll handlers;
		/// this applies the offsets and mode to the boxes, as cmdDuzeltmeUygula does, so the settings hold
		/// what the boxes show, then persists everything.
		/// </summary>
		private void cmdKaydet_Click(object sender, EventArgs e)
		{
			// The same steps as cmdDuzeltmeUygula run first, so the saved settings match the boxes
			// on screen.
			sbDuzeltmeYap();
			sbYenidenCiz();
			if (chkSapma.Checked) {
				Properties.Settings.Default.DuseySapmaVar = true;
			} else {
				Properties.Settings.Default.DuseySapmaVar = false;
			}
			Properties.Settings.Default.DuseyKaydirma = trbDuseyKaydirma.Value;
			Properties.Settings.Default.YatayKaydirma = trbYatayKaydirma.Value;
			// Writes the settings to the user's settings store.
			Properties.Settings.Default.Save();
			
		}
		
		private void picIzgara_Click(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// The last box hit by a click. Row 0 means none, since box rows start at 1.
		/// </summary>
		public int SonKareX, SonKareY, SonKareSatir, SonKareSutun;
		
		/// <summary>
		/// Takes the first MyKareTable row whose rectangle strictly contains the point, edges
		/// excluded. Where boxes overlap, the earlier row wins.
		/// </summary>
		private void sbSatirSutunBul(int sX, int sY)
		{
			SonKareX = 0;
			SonKareY = 0;
			SonKareSatir = 0;
			SonKareSutun = 0;
			foreach (DataRow tmpRow in MyKareTable.Rows) {
				
				if (sX > tmpRow.Field<int>("X") & sX < tmpRow.Field<int>("X") + tmpRow.Field<int>("W") & sY > tmpRow.Field<int>("Y") & sY < tmpRow.Field<int>("Y") + tmpRow.Field<int>("H")) {
					SonKareX = tmpRow.Field<int>("X");
					SonKareY = tmpRow.Field<int>("Y");
					
					SonKareSatir = tmpRow.Field<int>("SatirNo");
					SonKareSutun = tmpRow.Field<int>("SutunNo");
					break;
				}
			}
		}
		
		
		
		private void picIzgara_MouseDown(object sender, MouseEventArgs e)
		{
			// Mouse coordinates on the overlay are page pixel coordinates, because the overlay
			// sits at 0,0 with the page's size. The status bar shows them with the raw colour
			// reading.
			lblDurum.Text = "X:" + (e.X) + "  Y:" + (e.Y) + "  Renk=" + (MyFunctions.fncRenkBul(e.X, e.Y));
			sbSatirSutunBul(e.X, e.Y);
			// A click outside every box shows only the status text.
			if (SonKareSatir == 0)
				return;
			Interaction.MsgBox("Doluluk oranı=" + fncKareKontrol(SonKareX, SonKareY), MsgBoxStyle.OkOnly);
		}
		
		
		public bool OzelAlanKaydedildi;
		private void cmdOku_Click(object sender, EventArgs e)
		{
			
			this.Cursor = Cursors.WaitCursor;
			// The main window is looked up by name; its tables and sbOkuma do the actual reading.
			FrmMain MyFormu = (FrmMain)Application.OpenForms["FrmMain"];
			
			string Query = "Select * from Alanlar where FormId=@FormId";
			SqlDataAdapter da = new SqlDataAdapter(Query, MyFunctions.MyConn);
			da.SelectCommand.Parameters.AddWithValue("@FormId", MyFunctions.MyOptikForm.Id);
			MyFormu.MyAlanTable = new DataTable();
			da.Fill(MyFormu.MyAlanTable);
			
			string SoruIds = "";
			
			// Builds a comma-separated list of special-area ids, such as "3,7,12", for the IN
			// clause. The OzelAlanlar query runs only when that list is not empty.
			foreach (DataRow tmpSf in MyFormu.MyAlanTable.Rows) {
				if (tmpSf.Field<string>("OzelAlan") == "Evet")
					SoruIds = SoruIds + Interaction.IIf((!string.IsNullOrEmpty(SoruIds)), ",", "") + tmpSf.Field<int>("Id");
			}
			
			if (SoruIds.Length > 0) {
				Query = "Select * from OzelAlanlar where AlanId in (" + SoruIds + ") order by AlanId, SutunNo";
				da = new SqlDataAdapter(Query, MyFunctions.MyConn);
				MyFormu.MyOzelAlanTable = new DataTable();
				da.Fill(MyFormu.MyOzelAlanTable);
			}
			
			
			// Each question chosen for reading must have an area on this form. The first one
			// missing stops the reading with a warning and leaves the window open.
			foreach (long tmpId in MyFormu.MyOkunacakBolumler) {
				Query = "Select * from Alanlar where FormId=@FormId and SoruId=@SoruId";
				da = new SqlDataAdapter(Query, MyFunctions.MyConn);
				da.SelectCommand.Parameters.AddWithValue("@FormId", MyFunctions.MyOptikForm.Id);
				da.SelectCommand.Parameters.AddWithValue("@SoruId", tmpId);
				DataTable myT = new DataTable();
				da.Fill(myT);
				
				if (myT.Rows.Count == 0) {
					Interaction.MsgBox("Seçtiğiniz optik form bu anket için uygun değil. Okunacak soruların bir ya da daha fazlası formda yer almıyor.", MsgBoxStyle.OkOnly, "Uyarı");
					this.Cursor = Cursors.Default;
					return;
				}
			}
			
			// The copy keeps the shown page's size. It is saved as Optik.jpg in the temp folder,
			// replacing any earlier file.
			Bitmap btmp = new Bitmap(this.picForm.Image, this.picForm.Image.Size);
			
			btmp.Save(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Optik.jpg"), ImageFormat.Jpeg);
			
			
			ImageConverter myConverter = new ImageConverter();
			
			Bitmap MyB = new Bitmap(10, 10);
			
			Graphics myG;
			myG = Graphics.FromImage(MyB);
			myG.Clear(System.Drawing.Color.White);
			
			
			myG.CompositingQuality = CompositingQuality.HighQuality;
			
			myG.InterpolationMode = InterpolationMode.HighQualityBicubic;
			
			myG.PixelOffsetMode = PixelOffsetMode.HighQuality;
			
			myG.SmoothingMode = SmoothingMode.AntiAlias;
			myG.CompositingMode = CompositingMode.SourceOver;
			
			// Drawing the page into 10×10 pixels with bicubic scaling averages large regions, so
			// the 100 pixels give a cheap overall brightness.
			myG.DrawImage(btmp, 0, 0, 10, 10);
			
			
			MyFunctions.MyOrtRenk = 0;
			for (int y = 1; y <= MyB.Width; y++) {
				for (int x = 1; x <= MyB.Height; x++) {
					Color MyC = MyB.GetPixel(x - 1, y - 1);
					// Each pixel adds its integer-divided grey level (R+G+B)/3. The total is then
					// divided by 100.
					MyFunctions.MyOrtRenk += (MyC.R + MyC.G + MyC.B) / 3;
				}
			}
			
			MyFunctions.MyOrtRenk = (MyFunctions.MyOrtRenk / (MyB.Width * MyB.Height));
			
			// Averages outside 150–255 are replaced by 235, which sets RenkAlt in sbFormAnaliz to
			// 0.
			if (MyFunctions.MyOrtRenk > 255 | MyFunctions.MyOrtRenk < 150)
				MyFunctions.MyOrtRenk = 235;
			MyB.Dispose();
			
			myG.Dispose();

			// The previous shared bitmap is disposed before the newly scaled 1050 px page replaces
			// it.
			if (MyFunctions.MyOptikBitmap != null)
				MyFunctions.MyOptikBitmap.Dispose();


			MyFunctions.MyOptikBitmap = (Bitmap)myConverter.ConvertFrom(MyFunctions.fncResizeImage(btmp, 1050, btmp.Height * 1050 / btmp.Width));
			btmp.Dispose();
			MyFormu.sbOkuma();
			MyFormu.dgvAnket.Tag = "";
			MyFormu.KayitListele("");
			// After the list is reloaded, the last row's third cell is selected, then the window
			// closes.
			MyFormu.dgvAnket.CurrentCell = MyFormu.dgvAnket.Rows[MyFormu.dgvAnket.Rows.Count - 1].Cells[2];
			
			this.Cursor = Cursors.Default;
			Close();
		}
		
		
		private void FrmKalibrasyon_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			
			// The main window is enabled again however this window is closed.
			Application.OpenForms["FrmMain"].Enabled = true;
		}

        /// <summary>
        /// Returns an integer fill percentage for the box whose top-left corner is fX, fY. The box
        /// side is X = 3/4 of the spacing (15 for 20), and the total is (X + 1)² = 256. Nine points
        /// around the centre are sampled: for a box at x 86 the centre is 93, and the samples are
        /// at 90, 93 and 96 on each axis.
        /// </summary>
        public int fncKareKontrol(int fX, int fY)
        {
            long MyMaksimumDolu = 0;
            long MyR = 0;

            int X = (int)(3 * (double)Convert.ToInt32(MyFunctions.MyOptikForm.BarkodAraligi) / 4);

            long MyToplamPixel = 0;

            MyToplamPixel = (X + 1) * (X + 1);

            for (int SatirTara = fX + X / 2 - 3; SatirTara <= fX + X / 2 + 3; SatirTara += 3)
            {
                for (int SutunTara = fY + X / 2 - 3; SutunTara <= fY + X / 2 + 3; SutunTara += 3)
                {
                    // A sample counts only if it is no lighter than the raw RenkHassasiyet setting
                    // and fncPixelTest accepts it. fncKodlamaTara's count is then used, and the
                    // largest count over all samples is kept.
                    if (MyFunctions.fncRenkBul(SatirTara, SutunTara) <= Properties.Settings.Default.RenkHassasiyet)
                    {
                        if (MyFunctions.fncPixelTest(SatirTara, SutunTara) == true)
                            MyR = MyFunctions.fncKodlamaTara(SatirTara, SutunTara, true);
                        else
                            MyR = 0;
                    }
                    else
                        MyR = 0;

                    if (MyMaksimumDolu < MyR)
                        MyMaksimumDolu = MyR;

                    // Returns early once the threshold is reached, because the caller only
                    // compares against DolulukOrani. The division is integer: 128 of 256 gives 50.
                    if (100 * MyMaksimumDolu / MyToplamPixel >= Properties.Settings.Default.DolulukOrani)
                        return Convert.ToInt32(100 * MyMaksimumDolu / MyToplamPixel);
                }
            }

            return Convert.ToInt32(100 * MyMaksimumDolu / MyToplamPixel);

        }
    }
}
