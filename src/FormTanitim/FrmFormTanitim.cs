using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using QuariDor.Properties;

namespace QuariDor.FormTanitim
{
	public class FrmFormTanitim : Form
	{
		public DataTable MyBarkodTable;
		/// <summary>
		/// One row per grid cell: X, Y, W and H in image pixels plus 1-based SatirNo (mark row) and
		/// SutunNo (column counted outward from the marks). sbFormAnaliz or sbFormYukle fills it,
		/// sbYenidenCiz moves it in place, and sbKareBul and sbSatirSutunBul read it.
		/// </summary>
		public DataTable MyKareTable;
		public bool OzelAlanKaydedildi;
		/// <summary>
		/// Output slots of sbKareBul and sbSatirSutunBul. Neither method clears them when no cell
		/// matches, so after a miss they still hold the previous lookup's cell.
		/// </summary>
		public int SonKareX;
		public int SonKareY;
		public int SonKareSatir;
		public int SonKareSutun;
		/// <summary>
		/// Top-left pixel of the cell where the current mouse drag began, not the pointer position
		/// itself.
		/// </summary>
		public int SecimX;
		public int SecimY;
		/// <summary>
		/// Start cell and size of the selected area. They are filled from a mouse drag or from the
		/// current grid row, just before FrmAlanEkle is shown.
		/// </summary>
		public int SecimSatir;
		public int SecimSutun;
		public int SecimSatirSayisi;
		public int SecimSutunSayisi;
		/// <summary>
		/// Average brightness offset used by sbFormAnaliz to shift its darkness thresholds; nothing
		/// in this class assigns it.
		/// </summary>
		public int MyOrtRenk;

		internal System.Windows.Forms.Button cmdAlanDuzenle;
		internal System.Windows.Forms.Button cmdKaydet;
		internal System.Windows.Forms.Button cmdAlanSil;
		internal System.Windows.Forms.Button cmdSagaTasi;
		internal System.Windows.Forms.Button cmdSolaTasi;
		internal System.Windows.Forms.Button cmdAsagiTasi;
		internal System.Windows.Forms.DataGridView dgvAlan;
		internal System.Windows.Forms.Button cmdYukariTasi;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Button cmdSola2;
		internal System.Windows.Forms.Button cmdSaga2;
		internal System.Windows.Forms.Button cmdSaga;
		internal System.Windows.Forms.Button cmdSola;
		internal System.Windows.Forms.Button cmdAsagi;
		internal System.Windows.Forms.Button cmdYukari;
		internal System.Windows.Forms.PictureBox picSecim;
		internal System.Windows.Forms.PictureBox picAlan;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.Button cmdDaralt;
		internal System.Windows.Forms.Button cmdGenislet;
		internal System.Windows.Forms.PictureBox picIzgara;
		internal System.Windows.Forms.Panel Panel1;
		internal System.Windows.Forms.PictureBox picForm;
		internal System.Windows.Forms.StatusStrip StatusStrip1;
		internal System.Windows.Forms.ToolStripStatusLabel lblDurum;
		internal System.Windows.Forms.ToolStripStatusLabel lblSecim;
		internal System.Windows.Forms.TabPage tbpKayit;
		internal System.Windows.Forms.TabControl TabControl1;
		internal System.Windows.Forms.TabPage tbpAlanlar;

		/// <summary>
		/// Counts sbSecimCiz calls.
		/// </summary>
		public long CizimSayisi = 0;
		/// <summary>
		/// True only between a left mouse-down that lands inside a grid cell and the following
		/// mouse-up, or until the pointer moves above or left of the start cell.
		/// </summary>
		public bool isSecim = false;
		public bool AlanDuzenle = false;

		private System.ComponentModel.IContainer components = null;

		public FrmFormTanitim()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Nests picIzgara inside picForm so the grid overlay's transparent background shows the
		/// sheet beneath it. sbAlanCiz and sbSecimCiz then nest picAlan inside picIzgara and
		/// picSecim inside picAlan, giving four layers.
		/// </summary>
		private void FrmFormTanitim_Load(object sender, EventArgs e)
		{
			this.picIzgara.Parent = picForm;
			this.picIzgara.Left = 0;
			this.picIzgara.Top = 0;

		}

		/// <summary>
		/// Setting Id to 0 makes every grid-shift and stretch button return at once until a form is
		/// saved or loaded. This window is disabled while FrmFormEkle is shown as its owned window,
		/// and nothing in this handler enables it again.
		/// </summary>
		private void cmdYeni_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			MyFunctions.MyOptikForm.Id = 0L;
			this.picForm.Visible = false;
			this.picIzgara.Visible = false;
			this.picAlan.Visible = false;
			this.picSecim.Visible = false;

			this.Enabled = false;
			FormTanitim.FrmFormEkle frm = new QuariDor.FormTanitim.FrmFormEkle();
			frm.Show(this);
		}

		private void cmdKaydet_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			sbFormKaydet();
		}

		/// <summary>
		/// Expects picForm to hold the scanned sheet and MyOptikForm to carry BarkodYeri ("Sag" or
		/// "Sol"), BarkodSayisi, Adi and AnketId, with MyConn usable. The method locates the mark
		/// column and measures its tilt, rotating the sheet when the tilt lies between 0.001 and 3
		/// degrees. It then rescales the image, finds the mark strip's horizontal extent, builds
		/// the cell grid and writes everything to Formlar and Barkodlar. It returns false and
		/// closes this window when the expected number of marks is not found; no database row is
		/// written in that case.
		/// </summary>
		public bool sbFormAnaliz()
		{
			this.Cursor = Cursors.WaitCursor;
			Graphics g = null;
			// Threshold example: MyOrtRenk 245 and RenkHassasiyet 120 give RenkFarki 10, RenkA 95
			// and RenkS 165. RenkA marks a pixel as clearly dark and RenkS as dark enough, and
			// both are clamped to 0..255.
			int RenkFarki = MyOrtRenk - 235;
			int RenkA = Settings.Default.RenkHassasiyet + RenkFarki - 35;
			int RenkS = Settings.Default.RenkHassasiyet + RenkFarki + 35;
			if (RenkA < 0)
				RenkA = 0;
			if (RenkS > 255)
				RenkS = 255;

			long m = 0;
			int x = 0;
			int y = 0;
			int k = 0;
			int n = 0;
			int BarkodX = 0;
			int UstX = 0;
			int AltX = 0;
			long MinRenk = 0;
			int KoyuSayac = 0;
			int BosSayac = 0;
			int SiyahSayac = 0;
			int Boyut = 0;
			bool Devam = false;
			bool Bulundu = false;
			bool Atla = false;
			ListBox MyLst = null;
			ImageConverter imgC = null;

			// The scans below pass only coordinates to fncRenkBul; this copy of the on-screen
			// image becomes the shared MyOptikBitmap they run over.
			MyFunctions.MyOptikBitmap = new Bitmap(this.picForm.Image);

			// Barkodların bulunduğu kenardan ortaya doğru ilerleyerek barkod sütununu bul.
			for (x = MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? MyFunctions.MyOptikBitmap.Width - 1 : 1; MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? x >= MyFunctions.MyOptikBitmap.Width / 2 : x <= MyFunctions.MyOptikBitmap.Width / 2; x += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1)
			{
				// For each column, walking inward from the marked edge to the middle, the scan
				// climbs from 3/4 of the height up to 1/10. Once more than one pixel darker than
				// RenkA has been seen in the column, it checks the next 10 px toward the centre on
				// that row. More than 7 pixels darker than RenkS there fixes BarkodX. If no column
				// qualifies, BarkodX stays 0.
				KoyuSayac = 0;
				for (y = 3 * MyFunctions.MyOptikBitmap.Height / 4; y >= MyFunctions.MyOptikBitmap.Height / 10; y += -1)
				{
					MinRenk = MyFunctions.fncRenkBul(x, y);
					if (MinRenk < RenkA)
						KoyuSayac++;
					if (KoyuSayac > 1)
					{
						KoyuSayac = 0;
						for (m = MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? x - 1 : x + 1; MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? m >= x - 10 : m <= x + 10; m += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1)
						{
							MinRenk = MyFunctions.fncRenkBul(m, y);
							if (MinRenk < RenkS)
								KoyuSayac++;
							if (KoyuSayac > 7)
							{
								// Barkodların varolduğu X ekseni
								BarkodX = x;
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

			// Barkod sütununun yakınında dikeyde tarayarak barkod çizgilerini listele.
			MyLst = new ListBox();
			g = Graphics.FromImage(MyFunctions.MyOptikBitmap);
			// Reset before the scan; its value is what the failure message below reports as the
			// number of lines found.
			MyFunctions.BulunanMaxBarkodSayisi = 0;
			// Scans 5 to 20 px inward of BarkodX and keeps the first column that yields more than a
			// third of BarkodSayisi marks. A column with no mark in the top half is skipped
			// through Atla.
			for (x = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? BarkodX + 5 : BarkodX - 5; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? x <= BarkodX + 20 : x >= BarkodX - 20; x += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
			{
				// Each candidate column is scanned top to bottom for dark runs. A run ends when
				// more than 2 pixels in a row are brighter than RenkS. It is kept only if it held
				// at least one pixel darker than RenkA and one darker than RenkS, and the stored
				// value is y - 2 - KoyuSayac/2, near the run's middle. Example: dark rows 100..109
				// (KoyuSayac 10) then light rows 110..112 give, at y = 112, the value 112 - 2 - 5
				// = 105. Readings of -1 are excluded from the dark tests.
				MyLst.Items.Clear();
				KoyuSayac = 0;
				BosSayac = 0;
				SiyahSayac = 0;
				Atla = false;
				for (y = 1; y <= MyFunctions.MyOptikBitmap.Height - 1; y++)
				{
					if (y > MyFunctions.MyOptikBitmap.Height / 2 & MyLst.Items.Count == 0)
					{
						Atla = true;
						break;
					}
					MinRenk = MyFunctions.fncRenkBul(x, y);
					if (MinRenk > -1 & MinRenk < RenkA)
					{
						SiyahSayac += 1;
						BosSayac = 0;
					}
					if (MinRenk > -1 & MinRenk < RenkS)
					{
						KoyuSayac += 1;
						BosSayac = 0;
					}
					if (MinRenk > RenkS)
						BosSayac += 1;
					if (BosSayac > 2)
					{
						if (SiyahSayac > 0 & KoyuSayac > 0)
							MyLst.Items.Add(y - 2 - KoyuSayac / 2);
						KoyuSayac = 0;
						BosSayac = 0;
						SiyahSayac = 0;
					}
				}
				if (Atla)
					continue;
				MyFunctions.sbListTemizle(MyLst);
				// The list must hold more than a third of the expected marks before the tilt is
				// measured; with BarkodSayisi 30 that is 11 or more, since 30 / 3 = 10 in integer
				// division.
				if (MyLst.Items.Count > MyFunctions.MyOptikForm.BarkodSayisi / 3)
				{
					// On the first mark's row the scan runs from the image edge toward the column.
					// It takes the first pixel darker than RenkA whose 15-pixel run toward the
					// centre has more than 4 pixels darker than RenkS, and that x becomes UstX,
					// the outer edge of the top mark.
					for (k = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : MyFunctions.MyOptikBitmap.Width - 1; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? k <= x + 5 : k >= x - 5; k += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
					{
						MinRenk = MyFunctions.fncRenkBul(k, System.Convert.ToInt32(MyLst.Items[0]));
						if (MinRenk > -1 & MinRenk < RenkA)
						{
							KoyuSayac = 0;
							for (n = k; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? n <= k + 15 : n >= k - 15; n += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
							{
								MinRenk = MyFunctions.fncRenkBul(n, System.Convert.ToInt32(MyLst.Items[0]));
								if (MinRenk > -1 & MinRenk < RenkS)
									KoyuSayac++;
							}
							if (KoyuSayac > 4)
							{
								UstX = k;
								break;
							}
						}
					}
					// Same edge search on the last mark's row, giving AltX; UstX and AltX together
					// give the horizontal drift across the mark column.
					for (k = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : MyFunctions.MyOptikBitmap.Width - 1; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? k <= x + 5 : k >= x - 5; k += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
					{
						MinRenk = MyFunctions.fncRenkBul(k, System.Convert.ToInt32(MyLst.Items[MyLst.Items.Count - 1]));
						if (MinRenk > -1 & MinRenk < RenkA)
						{
							KoyuSayac = 0;
							for (n = k; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? n <= k + 15 : n >= k - 15; n += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
							{
								MinRenk = MyFunctions.fncRenkBul(n, System.Convert.ToInt32(MyLst.Items[MyLst.Items.Count - 1]));
								if (MinRenk > -1 & MinRenk < RenkS)
									KoyuSayac++;
							}
							if (KoyuSayac > 4)
							{
								AltX = k;
								break;
							}
						}
					}

					// A zero edge means no qualifying edge was assigned, so this column is
					// abandoned and the next candidate column is tried.
					if (UstX == 0 | UstX == 0 | AltX == 0 | AltX == 0)
						continue;

					// Tilt in degrees is atan(horizontal drift / vertical distance between first
					// and last mark). Example: AltX - UstX = 5 over 1000 px gives atan(0.005) ≈
					// 0.29 degrees, which falls inside the accepted range.
					double Egim = (AltX - UstX) / (System.Convert.ToDouble(MyLst.Items[MyLst.Items.Count - 1]) - System.Convert.ToDouble(MyLst.Items[0]));
					Egim = Math.Atan(Egim) * 180 / 3.14159265358979d;

					Boyut = Math.Abs(AltX - UstX);

					// Below 0.001 degrees the sheet counts as straight, and above 3 degrees the
					// reading is not trusted. Either way the search ends without rotating and
					// Devam stays false.
					if (Math.Abs(Egim) < 0.001 | Math.Abs(Egim) > 3)
					{
						break;
					}
					// The canvas grows by Boyut in width and proportionally in height so the
					// rotated corners fit, and the white fill covers the exposed corners. Example:
					// a 1000 x 1400 sheet with Boyut 5 gets a 1005 x 1407 canvas, rotated about
					// its centre.
					Image Img = new System.Drawing.Bitmap(MyFunctions.MyOptikBitmap.Width + Boyut, MyFunctions.MyOptikBitmap.Height + MyFunctions.MyOptikBitmap.Height * Boyut / MyFunctions.MyOptikBitmap.Width);
					g = Graphics.FromImage(Img);
					g.Clear(Color.White);
					System.Drawing.Drawing2D.Matrix mx = new System.Drawing.Drawing2D.Matrix();
					mx.RotateAt((float) (Egim), new Point(Img.Width / 2, Img.Height / 2), System.Drawing.Drawing2D.MatrixOrder.Prepend);
					g.Transform = mx;
					g.DrawImage(MyFunctions.MyOptikBitmap, 0, 0);
					MyFunctions.MyOptikBitmap = (Bitmap) Img;
					// Devam records that the bitmap was rotated, which triggers the resize to 1050
					// px and a fresh search for BarkodX and the mark rows on the new image.
					Devam = true;
					break;

				}
			}
			if (Devam)
			{
				// The height keeps the aspect ratio. Example: a 1005 x 1407 rotated image becomes
				// 1050 x 1470 (1407 * 1050 / 1005).
				this.picForm.Width = 1050;
				this.picForm.Height = MyFunctions.MyOptikBitmap.Height * 1050 / MyFunctions.MyOptikBitmap.Width;

				// Resmi büyütüp tekrar tarıyor
				imgC = new ImageConverter();

				this.picForm.Image = (Image) imgC.ConvertFrom(MyFunctions.fncResizeImage(MyFunctions.MyOptikBitmap, 1050, MyFunctions.MyOptikBitmap.Height * 1050 / MyFunctions.MyOptikBitmap.Width));
				MyFunctions.MyOptikBitmap = (Bitmap) this.picForm.Image;
				MyFunctions.BulunanMaxBarkodSayisi = 0;

				// Repeats the first BarkodX search on the rotated, resized image; this pass also
				// ignores readings of -1.
				Bulundu = false;
				for (x = MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? MyFunctions.MyOptikBitmap.Width - 1 : 1; MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? x >= MyFunctions.MyOptikBitmap.Width / 2 : x <= MyFunctions.MyOptikBitmap.Width / 2; x += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1)
				{
					KoyuSayac = 0;
					for (y = 3 * MyFunctions.MyOptikBitmap.Height / 4; y >= MyFunctions.MyOptikBitmap.Height / 10; y += -1)
					{
						MinRenk = MyFunctions.fncRenkBul(x, y);
						if (MinRenk > -1 & MinRenk < RenkA)
							KoyuSayac++;
						if (KoyuSayac > 1)
						{
							KoyuSayac = 0;
							for (m = MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? x - 1 : x + 1; MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? m >= x - 10 : m <= x + 10; m += MyFunctions.MyOptikForm.BarkodYeri == "Sag" ? -1 : 1)
							{
								MinRenk = MyFunctions.fncRenkBul(m, y);
								if (MinRenk > -1 & MinRenk < RenkS)
									KoyuSayac++;
								if (KoyuSayac > 7)
								{
									// Barkodların varolduğu X ekseni
									BarkodX = x;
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
			// düzgün barkod noktalarını bulamadıysak eğimli bulduklarımızdaki Barkod numarası formdaki barkod numarası ile karşılaştırılacak
			if (Devam | MyLst.Items.Count != MyFunctions.MyOptikForm.BarkodSayisi)
			{
				// Runs when the image was rotated or the first pass did not end with exactly
				// BarkodSayisi marks. The same vertical run detection is repeated over columns 5
				// to 20 px inward of BarkodX, this time stopping only on an exact count. If no
				// column matches, MyLst keeps the last column's list and the check below fails.
				for (x = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? BarkodX + 5 : BarkodX - 5; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? x <= BarkodX + 20 : x >= BarkodX - 20; x += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
				{
					MyLst.Items.Clear();
					KoyuSayac = 0;
					BosSayac = 0;
					SiyahSayac = 0;
					Atla = false;
					for (y = 1; y <= MyFunctions.MyOptikBitmap.Height - 1; y++)
					{
						if (y > MyFunctions.MyOptikBitmap.Height / 2 & MyLst.Items.Count == 0)
						{
							Atla = true;
							break;
						}
						MinRenk = MyFunctions.fncRenkBul(x, y);
						if (MinRenk > -1 & MinRenk < RenkA)
						{
							SiyahSayac += 1;
							BosSayac = 0;
						}
						if (MinRenk > -1 & MinRenk < RenkS)
						{
							KoyuSayac += 1;
							BosSayac = 0;
						}
						if (MinRenk > RenkS)
							BosSayac += 1;
						if (BosSayac > 2)
						{
							if (SiyahSayac > 0 & KoyuSayac > 0)
								MyLst.Items.Add(y - 2 - KoyuSayac / 2);
							KoyuSayac = 0;
							BosSayac = 0;
							SiyahSayac = 0;
						}
					}
					if (Atla)
						continue;
					MyFunctions.sbListTemizle(MyLst);
					if (MyLst.Items.Count == MyFunctions.MyOptikForm.BarkodSayisi)
						break;
				}
			}

			// The failure message is owned by the open FrmFormEkle window. Closing this window and
			// returning false leaves the database untouched.
			if (MyLst.Items.Count != MyFunctions.MyOptikForm.BarkodSayisi)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(Application.OpenForms["FrmFormEkle"], "Optik formda belirtiğiniz sayıda barkod çizgisi bulunamadı. Girdiğiniz sayıyı kontrol ediniz. Bulunan çizgi sayısı:" + (MyFunctions.BulunanMaxBarkodSayisi).ToString(), "Uyarı", MessageBoxButtons.OK);
				this.Close();
				return false;
			}

			// Barkod çiziğindeki en ilk çizgiden son çizgiye kadar mesafeyi bularak bir barkod çizgisinden diğerine geçeceği mesafeyi buluyoruz.
			double MyBAraligi = (System.Convert.ToDouble(MyLst.Items[MyLst.Items.Count - 1]) - System.Convert.ToDouble(MyLst.Items[0])) / (MyLst.Items.Count - 1);
			// Resmi bu aralığa göre yeniden boyutluyoruz.
			imgC = new ImageConverter();
			// With the image at 1050 px wide, resizing to 21000 / MyBAraligi applies the same
			// factor as the 20 / MyBAraligi used below on BarkodX and the mark rows. The marks then
			// sit 20 px apart; for example, a spacing of 30 gives a width of 700.
			MyFunctions.MyOptikBitmap = (Bitmap) (imgC.ConvertFrom(MyFunctions.fncResizeImage(MyFunctions.MyOptikBitmap, System.Convert.ToInt32(21000d / MyBAraligi), System.Convert.ToInt32(MyFunctions.MyOptikBitmap.Height * (21000d / MyBAraligi) / MyFunctions.MyOptikBitmap.Width))));
			// picForm is sized to the rescaled bitmap so grid, area and selection overlays, which
			// copy picForm.Image's size, share its coordinates.
			this.picForm.Width = MyFunctions.MyOptikBitmap.Width;
			this.picForm.Height = MyFunctions.MyOptikBitmap.Height;
			this.picForm.Image = MyFunctions.MyOptikBitmap;

			// X değeri değiştiği için onu da ayarlıyoruz.
			BarkodX = (int) (20 * BarkodX / MyBAraligi);
			KoyuSayac = 0;
			for (k = 1; k <= MyLst.Items.Count; k++)
			{
				MyLst.Items[k - 1] = 20 * (System.Convert.ToDouble(MyLst.Items[k - 1]) / MyBAraligi);
			}

			// A copy, since reading a sheet disposes MyOptikBitmap while this window still shows
			// its image.
			MyFunctions.MyOptikBitmap = new Bitmap(this.picForm.Image);
			Bulundu = false;
			// The scan runs along the middle mark's row, starting 5 px outside BarkodX (clamped to
			// 1 on the "Sol" side) and moving up to 200 px toward the centre. The first pixel
			// darker than RenkA with more than 3 of the next 10 px darker than RenkS becomes
			// BarkodBaslangic. If nothing qualifies, BarkodBaslangic and BarkodBitis keep whatever
			// MyOptikForm already held.
			for (m = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? (BarkodX - 5 > 0 ? BarkodX - 5 : 1) : BarkodX + 5; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? m <= BarkodX + 200 : m >= BarkodX - 200; m += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
			{
				MinRenk = MyFunctions.fncRenkBul(m, System.Convert.ToInt32(MyLst.Items[MyLst.Items.Count / 2]));
				if (MinRenk < RenkA)
				{
					KoyuSayac = 0;
					for (x = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? System.Convert.ToInt32(m) + 1 : System.Convert.ToInt32(m) - 1; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? x <= m + 10 : x >= m - 10; x += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
					{
						MinRenk = MyFunctions.fncRenkBul(x, System.Convert.ToInt32(MyLst.Items[MyLst.Items.Count / 2]));
						if (MinRenk < RenkS)
							KoyuSayac++;
					}
					if (KoyuSayac > 3)
					{
						// Barkodların başlangıcı bulundu.
						MyFunctions.MyOptikForm.BarkodBaslangic = m;
						// From 11 to 45 px past BarkodBaslangic, the first pixel brighter than
						// RenkS is stored as BarkodBitis, the inner edge of the mark strip. The
						// grid's first column is placed from this value.
						for (x = MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? System.Convert.ToInt32(m) + 11 : System.Convert.ToInt32(m) - 11; MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? x <= m + 45 : x >= m - 45; x += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
						{
							MinRenk = MyFunctions.fncRenkBul(x, System.Convert.ToInt32(MyLst.Items[MyLst.Items.Count / 2]));
							if (MinRenk > RenkS)
							{
								// Barkodların Orta Çıtası bulundu. Bitiş noktası bu noktadan sonra tekrar siyah noktalarla karşılaşana dek devam etmeli.
								MyFunctions.MyOptikForm.BarkodBitis = x;
								Bulundu = true;
								break;
							}
						}
					}
				}
				if (Bulundu)
					break;
			}

			// Barkod izgara çizgisi çizdirilmesi.
			Bitmap bimImgIZgara = new Bitmap(MyFunctions.MyOptikBitmap.Width, MyFunctions.MyOptikBitmap.Height);
			// A blank overlay the same size as the rescaled sheet, with white made transparent, so
			// only the drawn lines cover the image.
			bimImgIZgara.MakeTransparent(Color.White);
			this.picIzgara.Image = bimImgIZgara;
			this.picIzgara.Width = bimImgIZgara.Width;
			this.picIzgara.Height = bimImgIZgara.Height;
			this.picIzgara.BackColor = Color.Transparent;
			g = Graphics.FromImage(this.picIzgara.Image);
			g.DrawLine(Pens.Blue, new Point(System.Convert.ToInt32((MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2), 0), new Point((int) ((MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2d), MyFunctions.MyOptikBitmap.Height));

			MyFunctions.MyOptikForm.BarkodOrta = (int) ((MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2d);
			// After rescaling, the spacing recomputed from the list is close to 20. It is stored
			// rounded to 10 decimals and used as the cell pitch from here on.
			MyFunctions.MyOptikForm.BarkodAraligi = Math.Round((System.Convert.ToDouble(MyLst.Items[MyLst.Items.Count - 1]) - System.Convert.ToDouble(MyLst.Items[0])) / (MyLst.Items.Count - 1), 10);
			// Counts how many pitch-wide cells fit between BarkodBitis + 4 and the far image edge
			// ("Sol") or the left image edge ("Sag"), plus one. Example ("Sol"): width 700,
			// BarkodBitis 60, pitch 20 gives (700 - 60 - 4 - 20) / 20 = 30.8. Convert.ToInt32
			// rounds that to 31 rather than truncating, so SutunSayisi = 32.
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
			{
				MyFunctions.MyOptikForm.SutunSayisi = System.Convert.ToInt32((MyFunctions.MyOptikBitmap.Width - MyFunctions.MyOptikForm.BarkodBitis - 4 - MyFunctions.MyOptikForm.BarkodAraligi) / MyFunctions.MyOptikForm.BarkodAraligi) + 1;

			}
			else
			{
				MyFunctions.MyOptikForm.SutunSayisi = System.Convert.ToInt32((MyFunctions.MyOptikForm.BarkodBitis - 4 - MyFunctions.MyOptikForm.BarkodAraligi) / MyFunctions.MyOptikForm.BarkodAraligi) + 1;

			}
			this.MyKareTable = new DataTable();
			this.MyKareTable.Columns.Add("X", typeof(int));
			this.MyKareTable.Columns.Add("Y", typeof(int));
			this.MyKareTable.Columns.Add("W", typeof(int));
			this.MyKareTable.Columns.Add("H", typeof(int));

			this.MyKareTable.Columns.Add("SatirNo", typeof(int));
			this.MyKareTable.Columns.Add("SutunNo", typeof(int));

			int Satir = 0;
			for (Satir = 1; Satir <= MyLst.Items.Count; Satir++)
			{
				// Barkodları İzgara Şeklinde Çiz.
				for (int Sutun = 1; Sutun <= MyFunctions.MyOptikForm.SutunSayisi; Sutun++)
				{

					Rectangle rct = new Rectangle();

					// Cells are 3/4 of the pitch square and centred vertically on their mark row.
					// With pitch 20: size 15 and Y = markY - 7.
					rct.Height = 3 * System.Convert.ToInt32(MyFunctions.MyOptikForm.BarkodAraligi) / 4;
					rct.Width = 3 * System.Convert.ToInt32(MyFunctions.MyOptikForm.BarkodAraligi) / 4;
					rct.Y = System.Convert.ToInt32(System.Convert.ToDouble(MyLst.Items[Satir - 1]) - rct.Height / 2);


					// Column 1 always sits next to the marks. For "Sol" it starts 2 px right of
					// BarkodBitis and columns step rightward; for "Sag" its right edge is 2 px
					// left of BarkodBitis and columns step leftward. Example ("Sol", BarkodBitis
					// 60, pitch 20): column 3 is at X = 60 + 2 + 40 = 102.
					if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
					{
						rct.X = (int) (MyFunctions.MyOptikForm.BarkodBitis + 2 + (Sutun - 1) * MyFunctions.MyOptikForm.BarkodAraligi);

					}
					else
					{
						rct.X = (int) (MyFunctions.MyOptikForm.BarkodBitis - 2 - rct.Width - (Sutun - 1) * MyFunctions.MyOptikForm.BarkodAraligi);
					}
					g.DrawRectangle(new Pen(Color.FromArgb(100, Color.Blue)), rct);
					this.MyKareTable.Rows.Add();
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["X"] = rct.X;
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["Y"] = rct.Y;
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["W"] = rct.Width;
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["H"] = rct.Height;

					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["SatirNo"] = Satir;
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["SutunNo"] = Sutun;
				}
			}

			// Bilgileri Kaydet
			string SQL = "Insert into Formlar(FormAdi,BarkodYeri,BarkodSayisi,BarkodOrta,BarkodBaslangic,BarkodBitis,SutunSayisi,BarkodAraligi,YatayKaydirma,GenislemeKatsayisi,DuseyKaydirma" + ",Resim,AnketId) " + "values(@FormAdi,@BarkodYeri,@BarkodSayisi,@BarkodOrta,@BarkodBaslangic,@BarkodBitis,@SutunSayisi,@BarkodAraligi,0,0,0" + ",@Resim,@AnketId)";
			// Shift and stretch values are inserted as 0 because the grid just built has no manual
			// adjustment yet.
			var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
			cmd.Parameters.AddWithValue("@FormAdi", MyFunctions.MyOptikForm.Adi);
			cmd.Parameters.AddWithValue("@BarkodYeri", MyFunctions.MyOptikForm.BarkodYeri);
			cmd.Parameters.AddWithValue("@BarkodSayisi", MyFunctions.MyOptikForm.BarkodSayisi);
			cmd.Parameters.AddWithValue("@BarkodOrta", MyFunctions.MyOptikForm.BarkodOrta);
			cmd.Parameters.AddWithValue("@BarkodBaslangic", MyFunctions.MyOptikForm.BarkodBaslangic);
			cmd.Parameters.AddWithValue("@BarkodBitis", MyFunctions.MyOptikForm.BarkodBitis);
			cmd.Parameters.AddWithValue("@SutunSayisi", MyFunctions.MyOptikForm.SutunSayisi);
			cmd.Parameters.AddWithValue("@BarkodAraligi", MyFunctions.MyOptikForm.BarkodAraligi);

			// The stored image is the rescaled one, so stored mark rows, BarkodBaslangic and
			// BarkodBitis are all in its pixel coordinates, which sbFormYukle relies on.
			var ByteDizisi = (byte[]) imgC.ConvertTo(picForm.Image, typeof(byte[]));
			cmd.Parameters.AddWithValue("@Resim", ByteDizisi);
			cmd.Parameters.AddWithValue("@AnketId", MyFunctions.MyOptikForm.AnketId);

			cmd.ExecuteNonQuery();
			// The Id this connection has just inserted is read back as the new form's Id before
			// the mark rows are written under it.
			SQL = "Select @@IDENTITY";
			var da = new SqlDataAdapter(SQL, MyFunctions.MyConn);
			DataTable dt = new DataTable();
			da.Fill(dt);
			MyFunctions.MyOptikForm.Id = System.Convert.ToInt64(dt.Rows[0][0]);
			// One Barkodlar row per mark. BarkodNo is 1-based and matches SatirNo in the grid, and
			// the scaled y is rounded to an int.
			for (int b = 0; b <= MyLst.Items.Count - 1; b++)
			{
				SQL = "Insert into Barkodlar(FormId,BarkodNo,BarkodY) values(@FormId,@BarkodNo,@BarkodY)";
				cmd = new SqlCommand(SQL, MyFunctions.MyConn);
				cmd.Parameters.AddWithValue("@FormId", MyFunctions.MyOptikForm.Id);
				cmd.Parameters.AddWithValue("@BarkodNo", b + 1);
				cmd.Parameters.AddWithValue("@BarkodY", System.Convert.ToInt32(MyLst.Items[b]));
				cmd.ExecuteNonQuery();
			}
			// Bilgiler kaydedildi. Şimdi Alan kadarolarını çiziyorum  
			this.picForm.Visible = true;
			// The layers are shown before sbAlanCiz redraws the current area rows and sbSecimCiz
			// clears any old selection overlay.
			this.picIzgara.Visible = true;

			sbAlanCiz();
			sbSecimCiz(0, 0, 0, 0);

			// Adds the new form to the main window's form dropdown and selects it. This requires
			// an open FrmMain window.
			System.Windows.Forms.RibbonButton rb = default(System.Windows.Forms.RibbonButton);
			rb = new System.Windows.Forms.RibbonButton();
			rb.Name = "Form_" + MyFunctions.MyOptikForm.Id;
			rb.Text = MyFunctions.MyOptikForm.Adi;
			rb.Value = MyFunctions.MyOptikForm.Id.ToString();
			var MyFormu = (FrmMain) Application.OpenForms["FrmMain"];
			MyFormu.CmbOptikFormlar.DropDownItems.Add(rb);
			MyFormu.CmbOptikFormlar.SelectedItem = rb;
			this.Cursor = Cursors.Default;
			return true;
		}

		/// <summary>
		/// Repaints the area overlay from the rows bound to dgvAlan. Each area's corner cells are
		/// located with sbKareBul in MyKareTable, and the rectangle is extended by 3/4 pitch so it
		/// covers the last cell. The current row is yellow, other selected rows blue and the rest
		/// green, all at alpha 100. Must run after MyKareTable is built, and it repaints the whole
		/// overlay each time.
		/// </summary>
		public void sbAlanCiz()
		{
			this.picAlan.Parent = picIzgara;
			this.picAlan.Left = 0;
			this.picAlan.Top = 0;
			this.picAlan.Image = null;
			this.picAlan.Image = new Bitmap(this.picForm.Image.Width, this.picForm.Image.Height);

			this.picAlan.BackColor = Color.Transparent;
			Rectangle rct = new Rectangle();

			string SQL = "";

			SqlDataAdapter da = null;
			DataTable dt = new DataTable();
			Graphics g = Graphics.FromImage(this.picAlan.Image);

			// Alanları listele. Satir/Sutun alanı bkz. o kadarlık mesafeyi alıyor çünkü.
			// Satırdan Oku->Yes seçtiğimizde Satır/Sutun/Satırsayısı= mesafe kadarlık kare çiziliyor
			// Satırdan Oku->No seçtiğimizde Satır/Sutun/Sutun Sayısı=mesafe lik çiziliyor.
			foreach (DataGridViewRow Alan in this.dgvAlan.Rows)
			{
				// A plain area spans SatirSayisi rows from Satir and SutunSayisi columns from
				// Sutun. In both layouts Sutun is the leftmost column: for "Sol" the area extends
				// to higher column numbers on the right, for "Sag" to lower numbers toward the
				// marks. Example ("Sol", pitch 20): cell (2,3) at X 102, Y 33 and cell (5,7) at X
				// 182, Y 93 give width 182 - 102 + 15 = 95 and height 93 - 33 + 15 = 75.
				if (Alan.Cells["OzelAlan"].Value.ToString() == "Hayir")
				{
					this.sbKareBul((int) Alan.Cells["Satir"].Value, (int) Alan.Cells["Sutun"].Value);
					rct.X = this.SonKareX;
					rct.Y = this.SonKareY;
					this.sbKareBul((int) Alan.Cells["Satir"].Value + (int) Alan.Cells["SatirSayisi"].Value - 1, MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? (int) Alan.Cells["Sutun"].Value + (int) Alan.Cells["SutunSayisi"].Value - 1 : (int) Alan.Cells["Sutun"].Value - (int) Alan.Cells["SutunSayisi"].Value + 1);
					rct.Height = (int) (this.SonKareY - rct.Y + 3d * MyFunctions.MyOptikForm.BarkodAraligi / 4d);
					rct.Width = (int) (this.SonKareX - rct.X + 3d * MyFunctions.MyOptikForm.BarkodAraligi / 4d);
					SolidBrush renk = null;
					if (ReferenceEquals(Alan, this.dgvAlan.CurrentRow))
					{
						renk = new SolidBrush(Color.FromArgb(100, Color.Yellow));
					}
					else if (Alan.Selected)
					{
						renk = new SolidBrush(Color.FromArgb(100, Color.Blue));
					}
					else
					{
						renk = new SolidBrush(Color.FromArgb(100, Color.Green));
					}

					g.FillRectangle(renk, rct);
				}
				else
				{
					// Areas marked as special are drawn as separate strips from their OzelAlanlar
					// rows, which means one query per special area on every redraw.
					SQL = "Select * from OzelAlanlar where AlanId=@AlanId order by SutunNo";
					da = new SqlDataAdapter(SQL, MyFunctions.MyConn);
					da.SelectCommand.Parameters.AddWithValue("@AlanId", Alan.Cells["Id"].Value);
					dt = new DataTable();
					da.Fill(dt);
					foreach (DataRow rw in dt.Rows)
					{
						// With SatirdanOku "Hayir", each strip is a single column offset SutunNo -
						// 1 from Sutun, spanning SatirSayisi rows from Satir. Otherwise a strip is
						// a single row, Satir + SutunNo - 1, spanning SatirSayisi columns from
						// Sutun. In that case SutunNo acts as the row offset and SatirSayisi as
						// the column count.
						if ((Alan.Cells["SatirdanOku"].Value.ToString() == "Hayir"))
						{
							this.sbKareBul((int) Alan.Cells["Satir"].Value, MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? (int) Alan.Cells["Sutun"].Value + rw.Field<int>("SutunNo") - 1 : (int) Alan.Cells["Sutun"].Value - rw.Field<int>("SutunNo") + 1);
							rct.X = this.SonKareX;
							rct.Y = this.SonKareY;
							this.sbKareBul((int) Alan.Cells["Satir"].Value + rw.Field<int>("SatirSayisi") - 1, MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? (int) Alan.Cells["Sutun"].Value + rw.Field<int>("SutunNo") - 1 : (int) Alan.Cells["Sutun"].Value - rw.Field<int>("SutunNo") + 1);
							rct.Height = (int) (this.SonKareY - rct.Y + 3d * MyFunctions.MyOptikForm.BarkodAraligi / 4d);
							rct.Width = (int) (this.SonKareX - rct.X + 3d * MyFunctions.MyOptikForm.BarkodAraligi / 4d);
						}
						else
						{
							this.sbKareBul((int) Alan.Cells["Satir"].Value + rw.Field<int>("SutunNo") - 1, (int) Alan.Cells["Sutun"].Value);
							rct.X = this.SonKareX;
							rct.Y = this.SonKareY;
							this.sbKareBul((int) Alan.Cells["Satir"].Value + rw.Field<int>("SutunNo") - 1, MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? (int) Alan.Cells["Sutun"].Value + rw.Field<int>("SatirSayisi") - 1 : (int) Alan.Cells["Sutun"].Value - rw.Field<int>("SatirSayisi") + 1);
							rct.Height = (int) (this.SonKareY - rct.Y + 3d * MyFunctions.MyOptikForm.BarkodAraligi / 4d);
							rct.Width = (int) (this.SonKareX - rct.X + 3d * MyFunctions.MyOptikForm.BarkodAraligi / 4d);
						}

						SolidBrush renk = null;
						if (ReferenceEquals(Alan, this.dgvAlan.CurrentRow))
						{
							renk = new SolidBrush(Color.FromArgb(100, Color.Yellow));
						}
						else if (Alan.Selected)
						{
							renk = new SolidBrush(Color.FromArgb(100, Color.Blue));
						}
						else
						{
							renk = new SolidBrush(Color.FromArgb(100, Color.Green));
						}
						g.FillRectangle(renk, rct);
					}
				}
			}
			this.picAlan.Width = this.picAlan.Image.Width;
			this.picAlan.Height = this.picAlan.Image.Height;
			this.picAlan.Visible = true;
			g.Dispose();
		}

		/// <summary>
		/// Moves the grid 10 px left. Cell (1,1) is looked up first because on the "Sol" side
		/// column 1 must stay more than 10 px right of BarkodBitis. Example: BarkodBitis 60 and
		/// column 1 at X 62 gives 52 &gt; 60, which is false, so the move is refused. YatayKaydirma
		/// accumulates the total shift that sbFormKaydet stores and sbFormYukle adds back.
		/// </summary>
		private void cmdSola2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (MyFunctions.MyOptikForm.Id == 0)
				return;
			this.sbKareBul(1, 1);
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
			{
				if (!(this.SonKareX - 10 > MyFunctions.MyOptikForm.BarkodBitis))
				{
					return;
				}
			}
			MyFunctions.MyOptikForm.YatayKaydirma = MyFunctions.MyOptikForm.YatayKaydirma - 10;
			this.sbYenidenCiz(-10, 0);
		}

		/// <summary>
		/// On the "Sag" side column 1 may not reach BarkodBitis. Example: BarkodBitis 640, X 623
		/// moves to 633, but the next press is refused because 643 &gt;= 640. On the "Sol" side
		/// there is no limit here.
		/// </summary>
		private void cmdSaga2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (MyFunctions.MyOptikForm.Id == 0)
				return;
			this.sbKareBul(1, 1);
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sag")
			{
				if (this.SonKareX + 10 >= MyFunctions.MyOptikForm.BarkodBitis)
					return;
			}
			MyFunctions.MyOptikForm.YatayKaydirma = MyFunctions.MyOptikForm.YatayKaydirma + 10;
			this.sbYenidenCiz(10, 0);
		}

		/// <summary>
		/// Vertical shift is kept within half a pitch of the detected rows. With pitch 20
		/// DuseyKaydirma can reach -10, and the next press is refused because |-11| &gt; 10.
		/// </summary>
		private void cmdYukari_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (MyFunctions.MyOptikForm.Id == 0)
				return;
			if (Math.Abs(MyFunctions.MyOptikForm.DuseyKaydirma - 1) > MyFunctions.MyOptikForm.BarkodAraligi / 2d)
			{
				return;
			}
			MyFunctions.MyOptikForm.DuseyKaydirma = MyFunctions.MyOptikForm.DuseyKaydirma - 1;
			this.sbYenidenCiz(0, -1);
		}

		/// <summary>
		/// One-pixel version of cmdSaga2_Click, with the same "Sag" limit against BarkodBitis.
		/// </summary>
		private void cmdSaga_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (MyFunctions.MyOptikForm.Id == 0)
				return;
			this.sbKareBul(1, 1);
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sag")
			{
				if (this.SonKareX + 1 >= MyFunctions.MyOptikForm.BarkodBitis)
					return;
			}

			MyFunctions.MyOptikForm.YatayKaydirma = MyFunctions.MyOptikForm.YatayKaydirma + 1;
			this.sbYenidenCiz(1, 0);
		}

		/// <summary>
		/// Mirror of cmdYukari_Click; with pitch 20 the shift stops at +10.
		/// </summary>
		private void cmdAsagi_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (MyFunctions.MyOptikForm.Id == 0)
				return;
			if (Math.Abs(MyFunctions.MyOptikForm.DuseyKaydirma + 1) > MyFunctions.MyOptikForm.BarkodAraligi / 2d)
				return;
			MyFunctions.MyOptikForm.DuseyKaydirma = MyFunctions.MyOptikForm.DuseyKaydirma + 1;
			this.sbYenidenCiz(0, 1);
		}

		/// <summary>
		/// The sign depends on the side so that "Genişlet" always spreads columns away from the
		/// marks: positive X steps for "Sol", negative for "Sag", where columns run leftward.
		/// </summary>
		private void cmdGenislet_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (MyFunctions.MyOptikForm.Id == 0)
				return;
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
			{
				this.sbYenidenCiz(0, 0, 0.05);
			}
			else
			{
				this.sbYenidenCiz(0, 0, -0.05);
			}
		}

		/// <summary>
		/// Reverse of cmdGenislet_Click: the columns are pulled 0.05 px per column step toward the
		/// marks.
		/// </summary>
		private void cmdDaralt_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (MyFunctions.MyOptikForm.Id == 0)
				return;
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
				this.sbYenidenCiz(0, 0, -0.05);
			else
				this.sbYenidenCiz(0, 0, 0.05);
		}


		/// <summary>
		/// Each selected area with Satir above 1 moves up one row, both in its grid cell and in
		/// Alanlar; areas already on row 1 are skipped individually. The grid row and database are
		/// updated together so a redraw and a reload agree.
		/// </summary>
		private void cmdYukariTasi_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			if (this.dgvAlan.Rows.Count == 0)
			{
				return;
			}

			if (this.dgvAlan.SelectedRows.Count == 0)
			{
				MessageBox.Show(this, "Lütfen önce taşımak istediğiniz alanları seçiniz.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			foreach (DataGridViewRow dr in this.dgvAlan.SelectedRows)
			{
				if ((int) dr.Cells["Satir"].Value > 1)
				{
					int i = (int) dr.Cells["Satir"].Value;
					dr.Cells["Satir"].Value = i - 1;
					string SQL = "Update Alanlar set Satir=Satir-1 where Id=@Id";
					var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
					cmd.Parameters.AddWithValue("@Id", dr.Cells["Id"].Value);
					cmd.ExecuteNonQuery();
				}
			}
			this.sbAlanCiz();
		}

		/// <summary>
		/// Moves an area down only while its last row, Satir + SatirSayisi - 1, is below
		/// BarkodSayisi. Example: BarkodSayisi 30, Satir 27, SatirSayisi 4 gives 30 &lt; 30, which
		/// is false, so the area stays.
		/// </summary>
		private void cmdAsagiTasi_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (this.dgvAlan.Rows.Count == 0)
			{
				return;
			}

			if (this.dgvAlan.SelectedRows.Count == 0)
			{
				MessageBox.Show(this, "Lütfen önce taşımak istediğiniz alanları seçiniz.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			foreach (DataGridViewRow dr in this.dgvAlan.SelectedRows)
			{
				if ((int) dr.Cells["Satir"].Value + ((int) dr.Cells["SatirSayisi"].Value - 1) < MyFunctions.MyOptikForm.BarkodSayisi)
				{
					dr.Cells["Satir"].Value = (int) dr.Cells["Satir"].Value + 1;
					string SQL = "Update Alanlar set Satir=Satir+1 where Id=@Id";
					var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
					cmd.Parameters.AddWithValue("@Id", dr.Cells["Id"].Value);
					cmd.ExecuteNonQuery();
				}
			}
			this.sbAlanCiz();
		}

		/// <summary>
		/// Moving left lowers Sutun on the "Sol" side (down to 1) but raises it on the "Sag" side
		/// (up to SutunSayisi), because "Sag" columns are numbered leftward from the marks.
		/// </summary>
		private void cmdSolaTasi_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (this.dgvAlan.Rows.Count == 0)
				return;

			if (this.dgvAlan.SelectedRows.Count == 0)
			{
				MessageBox.Show(this, "Lütfen önce taşımak istediğiniz alanları seçiniz.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			foreach (DataGridViewRow dr in this.dgvAlan.SelectedRows)
			{
				if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
				{
					if ((int) dr.Cells["Sutun"].Value > 1)
					{
						dr.Cells["Sutun"].Value = (int) dr.Cells["Sutun"].Value - 1;
						string SQL = "Update Alanlar set Sutun=Sutun-1 where Id=@Id";
						var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
						cmd.Parameters.AddWithValue("@Id", dr.Cells["Id"].Value);
						cmd.ExecuteNonQuery();
					}
				}
				else
				{
					if ((int) dr.Cells["Sutun"].Value < MyFunctions.MyOptikForm.SutunSayisi)
					{
						dr.Cells["Sutun"].Value = (int) dr.Cells["Sutun"].Value + 1;
						string SQL = "Update Alanlar set Sutun=Sutun+1 where Id=@Id";
						var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
						cmd.Parameters.AddWithValue("@Id", dr.Cells["Id"].Value);
						cmd.ExecuteNonQuery();
					}
				}
			}
			this.sbAlanCiz();
		}

		/// <summary>
		/// On the "Sol" side the area's last column, Sutun + SutunSayisi - 1, must stay below
		/// SutunSayisi. Example: SutunSayisi 32, Sutun 28, SutunSayisi 5 gives 33 &lt;= 32, which
		/// is false. On the "Sag" side the column nearest the marks, Sutun - SutunSayisi + 1, must
		/// stay above 1.
		/// </summary>
		private void cmdSagaTasi_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (this.dgvAlan.Rows.Count == 0)
				return;

			if (this.dgvAlan.SelectedRows.Count == 0)
			{
				MessageBox.Show(this, "Lütfen önce taşımak istediğiniz alanları seçiniz.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			foreach (DataGridViewRow dr in this.dgvAlan.SelectedRows)
			{
				if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
				{
					if ((int) dr.Cells["Sutun"].Value + (int) dr.Cells["SutunSayisi"].Value <= MyFunctions.MyOptikForm.SutunSayisi)
					{
						dr.Cells["Sutun"].Value = (int) dr.Cells["Sutun"].Value + 1;
						string SQL = "Update Alanlar set Sutun=Sutun+1 where Id=@Id";
						var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
						cmd.Parameters.AddWithValue("@Id", dr.Cells["Id"].Value);
						cmd.ExecuteNonQuery();
					}
				}
				else
				{
					if ((int) dr.Cells["Sutun"].Value - (int) dr.Cells["SutunSayisi"].Value > 0)
					{
						dr.Cells["Sutun"].Value = (int) dr.Cells["Sutun"].Value - 1;
						string SQL = "Update Alanlar set Sutun=Sutun-1 where Id=@Id";
						var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
						cmd.Parameters.AddWithValue("@Id", dr.Cells["Id"].Value);
						cmd.ExecuteNonQuery();
					}
				}
			}
			this.sbAlanCiz();
		}

		/// <summary>
		/// After confirmation, each selected area's OzelAlanlar rows are deleted before its Alanlar
		/// row. The bound DataRowView is then deleted so the grid and the redrawn overlay drop the
		/// area.
		/// </summary>
		private void cmdAlanSil_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (this.dgvAlan.Rows.Count == 0)
				return;

			if (this.dgvAlan.SelectedRows.Count == 0)
			{
				MessageBox.Show(this, "Lütfen önce silmek istediğiniz alanları seçiniz.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			if (MessageBox.Show(this, "Seçili alanları silmeyi gerçekten istiyor musunuz?", "Uyarı", MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			this.Cursor = Cursors.WaitCursor;
			foreach (DataGridViewRow dr in this.dgvAlan.SelectedRows)
			{
				string SQL = "Delete from OzelAlanlar where AlanId=@Id";
				var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
				cmd.Parameters.AddWithValue("@Id", dr.Cells["Id"].Value);
				cmd.ExecuteNonQuery();
				SQL = "Delete from Alanlar where Id=@Id";
				cmd = new SqlCommand(SQL, MyFunctions.MyConn);
				cmd.Parameters.AddWithValue("@Id", dr.Cells["Id"].Value);
				cmd.ExecuteNonQuery();
				((DataRowView)dr.DataBoundItem).Delete();
			}
			this.sbAlanCiz();
			this.Cursor = Cursors.Default;
		}


		/// <summary>
		/// Areas with a special layout are refused. For a plain area its position and size are
		/// copied into the Secim* fields, and this window is disabled while FrmAlanEkle opens in
		/// edit mode.
		/// </summary>
		private void cmdAlanDuzenle_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (this.dgvAlan.Rows.Count == 0)
				return;

			if (this.dgvAlan.CurrentRow == null)
			{
				MessageBox.Show(this, "Lütfen önce düzenlemek istediğiniz alanı seçiniz.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			// Özel alanın düzeni düzenlenmek istenince hata veriyor. Onun için engelli
			if (this.dgvAlan.CurrentRow.Cells["OzelAlan"].Value.ToString() == "Evet")
			{
				MessageBox.Show(this, "Özel satır ya da sütun düzenine sahip alanı yeniden düzenleyemezsiniz. Silip yeniden eklemeniz gerekmektedir.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			this.Enabled = false;
			this.SecimSatir = (int) this.dgvAlan.CurrentRow.Cells["Satir"].Value;
			this.SecimSutun = (int) this.dgvAlan.CurrentRow.Cells["Sutun"].Value;
			this.SecimSatirSayisi = (int) this.dgvAlan.CurrentRow.Cells["SatirSayisi"].Value;
			this.SecimSutunSayisi = (int) this.dgvAlan.CurrentRow.Cells["SutunSayisi"].Value;
			FormTanitim.FrmAlanEkle frm = new QuariDor.FormTanitim.FrmAlanEkle();
			frm.AlanDuzenle = true;
			frm.AnketId = MyFunctions.MyOptikForm.AnketId;
			frm.Show(this);
		}

		private void picSecim_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
		}

		/// <summary>
		/// Only the left button starts a selection, and it must land strictly inside a cell.
		/// SonKareSatir and SonKareSutun are zeroed first so a press in a gap leaves them 0 and
		/// isSecim false. SecimX and SecimY take the cell's top-left corner, so the drawn selection
		/// snaps to the cell edge.
		/// </summary>
		private void picSecim_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			int X = eventArgs.X;
			int Y = eventArgs.Y;
			this.isSecim = false;
			if (eventArgs.Button != MouseButtons.Left)
				return;
			this.SecimSatir = 0;
			this.SecimSutun = 0;
			this.SonKareSatir = 0;
			this.SonKareSutun = 0;
			this.SecimX = 0;
			this.SecimY = 0;
			this.sbSatirSutunBul(X, Y);
			this.SecimX = this.SonKareX;
			this.SecimY = this.SonKareY;
			this.SecimSatir = this.SonKareSatir;
			this.SecimSutun = this.SonKareSutun;
			if (this.SecimSatir == 0 | this.SecimSutun == 0)
				this.isSecim = false;
			else
				this.isSecim = true;
		}


		/// <summary>
		/// The red selection runs from the start cell's corner to the pointer. Dragging above or
		/// left of that corner cancels the selection and clears the overlay.
		/// </summary>
		private void picSecim_MouseMove(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			int X = eventArgs.X;
			int Y = eventArgs.Y;
			if (this.isSecim)
			{
				if (X < this.SecimX | Y < this.SecimY)
				{
					this.isSecim = false;
					this.sbSecimCiz(0, 0, 0, 0);
				}
				else
					this.sbSecimCiz(this.SecimX, this.SecimY, X - this.SecimX, Y - this.SecimY);
			}
		}

		/// <summary>
		/// The end cell is looked up at the release point. In a gap between cells, SonKareSatir and
		/// SonKareSutun still hold the cell found at the last mouse move through sbSecimCiz. On the
		/// "Sag" side the start cell has the higher column number, so the column count is start
		/// minus end plus one.
		/// </summary>
		private void picSecim_MouseUp(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			int X = eventArgs.X;
			int Y = eventArgs.Y;

			if (!this.isSecim)
				return;

			this.isSecim = false;
			if (eventArgs.Button != MouseButtons.Left)
				return;

			this.sbSatirSutunBul(X, Y);
			int Satir = this.SonKareSatir;
			int Sutun = this.SonKareSutun;
			this.SecimSatirSayisi = Satir - this.SecimSatir + 1;

			if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
				this.SecimSutunSayisi = Sutun - this.SecimSutun + 1;
			else
				this.SecimSutunSayisi = this.SecimSutun - Sutun + 1;

			// Counts below 1 become 1. The row count is then trimmed to the mark rows below the
			// start, e.g. BarkodSayisi 30, start row 28 and 5 rows give 31 + ... > 30, so the
			// count becomes 30 - 28 + 1 = 3. Columns are trimmed the same way against SutunSayisi
			// ("Sol") or column 1 ("Sag").
			if (!(this.SecimSatirSayisi > 0))
				this.SecimSatirSayisi = 1;
			if (!(this.SecimSutunSayisi > 0))
				this.SecimSutunSayisi = 1;
			if (this.SecimSatirSayisi + this.SecimSatir > MyFunctions.MyOptikForm.BarkodSayisi)
			{
				this.SecimSatirSayisi = MyFunctions.MyOptikForm.BarkodSayisi - this.SecimSatir + 1;
			}

			if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
			{
				if (this.SecimSutunSayisi + this.SecimSutun > MyFunctions.MyOptikForm.SutunSayisi)
					this.SecimSutunSayisi = MyFunctions.MyOptikForm.SutunSayisi - this.SecimSutun + 1;
			}
			else
			{
				if (this.SecimSutun - this.SecimSutunSayisi < 1)
					this.SecimSutunSayisi = this.SecimSutun;
			}

			// The window stays disabled while FrmAlanEkle is open. That form receives the survey
			// and form ids, while the Secim* fields remain readable on this window.
			this.Enabled = false;

			this.AlanDuzenle = false;
			FormTanitim.FrmAlanEkle frm = new QuariDor.FormTanitim.FrmAlanEkle();
			frm.AnketId = MyFunctions.MyOptikForm.AnketId;
			frm.FormId = MyFunctions.MyOptikForm.Id;
			this.sbSecimCiz(0, 0, 0, 0);
			frm.Show(this);

		}

		private void dgvAlan_CellContentClick(System.Object eventSender, System.Windows.Forms.DataGridViewCellEventArgs eventArgs)
		{

		}

		/// <summary>
		/// The overlay is redrawn only for selection changes while the grid has focus, so selection
		/// changes caused by binding in sbFormYukle do not trigger redraws.
		/// </summary>
		private void dgvAlan_SelectionChanged(Object eventSender, System.EventArgs eventArgs)
		{
			if (!this.dgvAlan.Focused)
				return;
			this.sbAlanCiz();
		}

		/// <summary>
		/// One-pixel version of cmdSola2_Click, with the same "Sol" limit against BarkodBitis.
		/// </summary>
		private void cmdSola_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (MyFunctions.MyOptikForm.Id == 0)
				return;
			this.sbKareBul(1, 1);
			if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
			{
				if (!(this.SonKareX - 1 > MyFunctions.MyOptikForm.BarkodBitis))
					return;
			}
			MyFunctions.MyOptikForm.YatayKaydirma = MyFunctions.MyOptikForm.YatayKaydirma - 1;
			this.sbYenidenCiz(-1, 0);
		}

		/// <summary>
		/// Loads a saved form into MyOptikForm and rebuilds every layer. The image and mark rows
		/// are in the rescaled coordinates written by sbFormAnaliz, and the three saved adjustments
		/// are reapplied to each cell. An unknown Id only shows a message, leaving the previous
		/// form's state in place. If Resim is null, picForm keeps whatever image it already had.
		/// </summary>
		public void sbFormYukle(long sId)
		{

			string SQL = "Select * from Formlar where Id=@Id";
			var da = new SqlDataAdapter(SQL, MyFunctions.MyConn);
			da.SelectCommand.Parameters.AddWithValue("@Id", sId);
			DataTable dt = new DataTable();
			da.Fill(dt);
			if (dt.Rows.Count == 0)
			{
				MessageBox.Show(this, "Form bulunamadı.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			MyFunctions.MyOptikForm.Id = sId;
			// The typed Field calls expect AnketId as a 64-bit integer and BarkodAraligi and
			// GenislemeKatsayisi as decimals; another column type throws InvalidCastException.
			MyFunctions.MyOptikForm.AnketId = dt.Rows[0].Field<long>("AnketId");
			MyFunctions.MyOptikForm.Adi = dt.Rows[0].Field<string>("FormAdi");
			MyFunctions.MyOptikForm.BarkodAraligi = System.Convert.ToDouble(dt.Rows[0].Field<decimal>("BarkodAraligi").ToString());
			MyFunctions.MyOptikForm.BarkodBaslangic = dt.Rows[0].Field<int>("BarkodBaslangic");
			MyFunctions.MyOptikForm.BarkodBitis = dt.Rows[0].Field<int>("BarkodBitis");
			MyFunctions.MyOptikForm.BarkodOrta = dt.Rows[0].Field<int>("BarkodOrta");
			MyFunctions.MyOptikForm.BarkodSayisi = dt.Rows[0].Field<int>("BarkodSayisi");
			MyFunctions.MyOptikForm.BarkodYeri = dt.Rows[0].Field<string>("BarkodYeri");
			MyFunctions.MyOptikForm.DuseyKaydirma = dt.Rows[0].Field<int>("DuseyKaydirma");
			MyFunctions.MyOptikForm.GenislemeKatsayisi = System.Convert.ToDouble(dt.Rows[0].Field<decimal>("GenislemeKatsayisi"));
			MyFunctions.MyOptikForm.YatayKaydirma = dt.Rows[0].Field<int>("YatayKaydirma");
			MyFunctions.MyOptikForm.SutunSayisi = dt.Rows[0].Field<int>("SutunSayisi");

			// Formu Görüntüle
			ListBox LstB = null;
			Graphics g = null;
			Rectangle rct = new Rectangle();

			if (dt.Rows[0].Field<byte[]>("Resim") != null)
			{
				ImageConverter imgC = new ImageConverter();
				this.picForm.Image = (Image) imgC.ConvertFrom(dt.Rows[0].Field<byte[]>("Resim"));
			}
			this.picForm.Width = this.picForm.Image.Width;
			this.picForm.Height = this.picForm.Image.Height;
			this.picForm.Left = 3;
			this.picForm.Top = 3;
			this.picForm.Visible = true;

			// Alanları Getir
			SQL = "Select Alanlar.*,(case when Alanlar.SoruId=0 then N'Katılımcı No' else Sorular.SoruAdi end) as SoruAdi from Alanlar " + "left join Sorular on Alanlar.SoruId=Sorular.Id where FormId=@FormId";
			// Each area row carries a display name. SoruId 0 is labelled 'Katılımcı No', and the
			// left join gives a null name when no matching question exists.
			da = new SqlDataAdapter(SQL, MyFunctions.MyConn);
			da.SelectCommand.Parameters.AddWithValue("@FormId", sId);
			dt = new DataTable();
			da.Fill(dt);

			// Mono binds the grid again, showing every column, when its handle is made (the Alanlar tab
			// first shown), so the handle is made before binding.
			_ = this.dgvAlan.Handle;
			this.dgvAlan.DataSource = dt;
			// Bir kolon dışındakiler gizli
			foreach (DataGridViewColumn cl in this.dgvAlan.Columns)
				cl.Visible = false;

			// Only the last column, the computed SoruAdi, stays visible; the hidden columns are
			// still read by name throughout this class.
			this.dgvAlan.Columns[dgvAlan.Columns.Count - 1].Visible = true;
			// Mono sizes the Fill column again only on layout.
			this.dgvAlan.PerformLayout();

			// Barkodları getir
			SQL = "Select * from Barkodlar where FormId=@FormId order by BarkodNo";
			// Mark rows ordered by BarkodNo give the grid rows in top-to-bottom order, matching
			// SatirNo 1..n.
			da = new SqlDataAdapter(SQL, MyFunctions.MyConn);
			da.SelectCommand.Parameters.AddWithValue("@FormId", MyFunctions.MyOptikForm.Id);
			dt = new DataTable();
			da.Fill(dt);
			LstB = new ListBox();
			foreach (DataRow rw in dt.Rows)
				LstB.Items.Add(rw.Field<int>("BarkodY"));

			this.picIzgara.Image = null;
			this.picIzgara.Image = new Bitmap(this.picForm.Image.Width, this.picForm.Image.Height);
			this.picIzgara.BackColor = Color.Transparent;
			this.picIzgara.Width = this.picIzgara.Image.Width;
			this.picIzgara.Height = this.picIzgara.Image.Height;
			this.picIzgara.Left = 0;
			this.picIzgara.Top = 0;
			this.picIzgara.Visible = true;
			this.picIzgara.BackColor = Color.Transparent;

			// The blue line marks the middle of the mark strip, halfway between BarkodBaslangic
			// and BarkodBitis.
			g = Graphics.FromImage(this.picIzgara.Image);
			g.DrawLine(Pens.Blue, new Point(System.Convert.ToInt32((MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2), 0), new Point(System.Convert.ToInt32((MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2), this.picForm.Image.Height));
			// Barkodları İzgara Şeklinde Çiz.
			this.MyKareTable = new DataTable();
			this.MyKareTable.Columns.Add("X", typeof(int));
			this.MyKareTable.Columns.Add("Y", typeof(int));
			this.MyKareTable.Columns.Add("W", typeof(int));
			this.MyKareTable.Columns.Add("H", typeof(int));

			this.MyKareTable.Columns.Add("SatirNo", typeof(int));
			this.MyKareTable.Columns.Add("SutunNo", typeof(int));

			int Satir = 0;
			int x = 0;
			// Same cell layout as sbFormAnaliz plus the saved adjustments: Y gets DuseyKaydirma,
			// and X gets YatayKaydirma plus (column - 1) * GenislemeKatsayisi. Example ("Sol",
			// BarkodBitis 60, pitch 20, shift 3, stretch 0.1): column 11 is at 60 + 2 + 200 + 3 +
			// 1.0 = 266.
			for (Satir = 1; Satir <= LstB.Items.Count; Satir++)
			{

				for (x = 1; x <= MyFunctions.MyOptikForm.SutunSayisi; x++)
				{
					rct = default(Rectangle);
					rct.Height = (int) (3 * MyFunctions.MyOptikForm.BarkodAraligi / 4);
					rct.Width = (int) (3 * MyFunctions.MyOptikForm.BarkodAraligi / 4);
					rct.Y = System.Convert.ToInt32(System.Convert.ToDouble(LstB.Items[Satir - 1]) - rct.Height / 2 + MyFunctions.MyOptikForm.DuseyKaydirma);
					if (MyFunctions.MyOptikForm.BarkodYeri == "Sol")
					{
						rct.X = (int) (MyFunctions.MyOptikForm.BarkodBitis + 2 + (x - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (x - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi);
					}
					else
					{
						rct.X = (int) (MyFunctions.MyOptikForm.BarkodBitis - 2 - rct.Width - (x - 1) * MyFunctions.MyOptikForm.BarkodAraligi + MyFunctions.MyOptikForm.YatayKaydirma + (x - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi);
					}
					g.DrawRectangle(new Pen(Color.FromArgb(100, Color.Blue)), rct);
					this.MyKareTable.Rows.Add();
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["X"] = rct.X;
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["Y"] = rct.Y;
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["W"] = rct.Width;
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["H"] = rct.Height;

					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["SatirNo"] = Satir;
					this.MyKareTable.Rows[this.MyKareTable.Rows.Count - 1]["SutunNo"] = x; // SutunNo
				}
			}
			g.Dispose();

			// Alanları çiz
			this.sbAlanCiz();
			this.sbSecimCiz(0, 0, 0, 0);

		}
		/// <summary>
		/// Sets Enabled only on this window's top-level controls (the panel, tab control and status
		/// strip); nested controls follow their container.
		/// </summary>
		public void sbKontrolAktif(bool sSet)
		{
			foreach (Control ctrl in this.Controls)
				ctrl.Enabled = sSet;
		}
		/// <summary>
		/// Hit test by pixel with strict inequalities, so a point on a cell border or in the gap
		/// between cells matches nothing. With several matches the first row wins. On a miss the
		/// SonKare* fields keep their earlier values.
		/// </summary>
		private void sbSatirSutunBul(int sX, int sY)
		{
			DataRow[] MyRows = this.MyKareTable.Select("([X] < " + sX + " and [X]+[W] > " + sX + ") and ([Y] < " + sY + " and [Y]+[H] > " + sY + ")");

			if (MyRows.Length != 0)
			{

				this.SonKareX = MyRows[0].Field<int>("X");
				this.SonKareY = MyRows[0].Field<int>("Y");
				this.SonKareSatir = MyRows[0].Field<int>("SatirNo");
				this.SonKareSutun = MyRows[0].Field<int>("SutunNo");


			}
		}

		/// <summary>
		/// Replaces the selection overlay with a fresh transparent bitmap the size of the sheet,
		/// disposing the previous one. A zero width or height just clears it. Otherwise the red
		/// rectangle is drawn, and the status label shows the start cell and the end-minus-start
		/// row and column differences of the cell under the far corner.
		/// </summary>
		public void sbSecimCiz(int sX, int sY, int sW, int sH)
		{

			Image eskiSecim = this.picSecim.Image;
			this.picSecim.Image = null;
			if (eskiSecim != null)
				eskiSecim.Dispose();
			this.CizimSayisi++;
			this.picSecim.Parent = picAlan;
			this.picSecim.Left = 0;
			this.picSecim.Top = 0;
			this.picSecim.Image = new Bitmap(this.picForm.Image.Width, this.picForm.Image.Height);
			this.picSecim.BackColor = Color.Transparent;
			this.picSecim.Width = this.picSecim.Image.Width;
			this.picSecim.Height = this.picSecim.Image.Height;
			this.picSecim.Left = 0;
			this.picSecim.Top = 0;
			this.picSecim.BringToFront();
			this.picSecim.Visible = true;
			this.lblSecim.Text = "";

			if (sW == 0 | sH == 0)
			{
				this.lblSecim.Text = "";
			}
			else
			{
				using (Graphics g = Graphics.FromImage(this.picSecim.Image))
				{
					Rectangle rct = default(Rectangle);
					rct.X = sX;
					rct.Y = sY;
					rct.Height = sH;
					rct.Width = sW;
					SolidBrush renk = new SolidBrush(Color.FromArgb(100, Color.Red));
					g.FillRectangle(renk, rct);
				}
				this.sbSatirSutunBul(sX + sW, sY + sH);
				int Satir = this.SonKareSatir;
				int Sutun = this.SonKareSutun;
				this.lblSecim.Text = "Satır=" + this.SecimSatir + " Sütun=" + this.SecimSutun + " Satır Sayısı=" + (Satir - this.SecimSatir) + " Sütun Sayısı=" + (Sutun - this.SecimSutun);
			}
		}

		/// <summary>
		/// Moves every cell in MyKareTable in place and redraws the grid, then the areas. Callers
		/// update YatayKaydirma or DuseyKaydirma themselves, while the stretch factor is updated
		/// here. A nonzero sGenisleme replaces the horizontal shift for that call; the vertical
		/// shift always applies.
		/// </summary>
		private void sbYenidenCiz(int sHFark, int sVFark, double sGenisleme = 0)
		{

			Rectangle rct = new Rectangle();

			this.picIzgara.Image = null;
			this.picIzgara.Image = new Bitmap(this.picForm.Image.Width, this.picForm.Image.Height);
			this.picIzgara.Width = this.picIzgara.Image.Width;
			this.picIzgara.Height = this.picIzgara.Image.Height;
			this.picIzgara.BackColor = Color.Transparent;
			Graphics g = Graphics.FromImage(this.picIzgara.Image);
			g.DrawLine(Pens.Blue, new Point(System.Convert.ToInt32(MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2, 0), new Point(System.Convert.ToInt32(MyFunctions.MyOptikForm.BarkodBaslangic + MyFunctions.MyOptikForm.BarkodBitis) / 2, this.picIzgara.Image.Height));

			foreach (DataRow Temp in this.MyKareTable.Rows)
			{
				// Eğer sayfa yana doğru esnetiliyor veya büzülüyorsa mesafeyi ekleyip çıkartarak hesaplıyoruz.
				if (sGenisleme != 0)
				{
					// Removes the current stretch, (column - 1) * factor, and applies the new one,
					// (column - 1) * (factor + step). Each step is stored back into the int
					// column, so fractions are not kept between calls.
					Temp["X"] = Temp.Field<int>("X") - (Temp.Field<int>("SutunNo") - 1) * MyFunctions.MyOptikForm.GenislemeKatsayisi;
					Temp["X"] = Temp.Field<int>("X") + (MyFunctions.MyOptikForm.GenislemeKatsayisi + sGenisleme) * (Temp.Field<int>("SutunNo") - 1);
				}
				else
				{
					Temp["X"] = Temp.Field<int>("X") + sHFark;
				}
				Temp["Y"] = Temp.Field<int>("Y") + sVFark;

				rct = default(Rectangle);
				rct.Height = Temp.Field<int>("H");
				rct.Width = Temp.Field<int>("W");
				rct.X = Temp.Field<int>("X");
				rct.Y = Temp.Field<int>("Y");
				g.DrawRectangle(new Pen(Color.FromArgb(100, Color.Blue)), rct);
			}
			// Genişleme katsayısı saklanıyor.
			MyFunctions.MyOptikForm.GenislemeKatsayisi = Math.Round(MyFunctions.MyOptikForm.GenislemeKatsayisi + sGenisleme, 2);

			// The areas are redrawn after the grid so they follow the moved cells.
			g.Dispose();
			this.sbAlanCiz();
		}

		/// <summary>
		/// Exact lookup by 1-based row and column. No match leaves the SonKare* fields unchanged,
		/// so callers reading them after an out-of-range cell get the previous cell.
		/// </summary>
		private void sbKareBul(int sSatir, int sSutun)
		{
			DataRow[] MyRows = this.MyKareTable.Select("[SatirNo] = " + sSatir + " and [SutunNo]= " + sSutun);

			if (MyRows.Length != 0)
			{
				this.SonKareX = (int) MyRows[0]["X"];
				this.SonKareY = (int) MyRows[0]["Y"];
				this.SonKareSatir = (int) MyRows[0]["SatirNo"];
				this.SonKareSutun = (int) MyRows[0]["SutunNo"];
			}
		}
		/// <summary>
		/// Only the three adjustment values are stored. Cell positions are not saved, because
		/// sbFormYukle recomputes them from the mark rows, BarkodBitis, the pitch and these values.
		/// </summary>
		public void sbFormKaydet()
		{
			if (MyFunctions.MyOptikForm.Id == 0)
			{
				MessageBox.Show(this, "Önce bir form ekleyiniz ya da kayıtlı bir formu açınız.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			string SQL = "Update Formlar Set YatayKaydirma=@YatayKaydirma,DuseyKaydirma=@DuseyKaydirma,GenislemeKatsayisi=@GenislemeKatsayisi where Id=@Id";
			var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
			cmd.Parameters.AddWithValue("@YatayKaydirma", MyFunctions.MyOptikForm.YatayKaydirma);
			cmd.Parameters.AddWithValue("@DuseyKaydirma", MyFunctions.MyOptikForm.DuseyKaydirma);
			cmd.Parameters.AddWithValue("@GenislemeKatsayisi", MyFunctions.MyOptikForm.GenislemeKatsayisi);
			cmd.Parameters.AddWithValue("@Id", MyFunctions.MyOptikForm.Id);
			cmd.ExecuteNonQuery();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places picSecim, picAlan, picIzgara and picForm together in the scrolling Panel1; their
		/// parents are reassigned at run time to stack them. The left tab control holds the "Kayıt"
		/// tab (save, shift and stretch buttons) and the "Alanlar" tab (area grid and area move,
		/// delete and edit buttons).
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFormTanitim));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.cmdAlanDuzenle = new System.Windows.Forms.Button();
			this.cmdKaydet = new System.Windows.Forms.Button();
			this.cmdAlanSil = new System.Windows.Forms.Button();
			this.cmdSagaTasi = new System.Windows.Forms.Button();
			this.cmdSolaTasi = new System.Windows.Forms.Button();
			this.cmdAsagiTasi = new System.Windows.Forms.Button();
			this.dgvAlan = new System.Windows.Forms.DataGridView();
			this.cmdYukariTasi = new System.Windows.Forms.Button();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.cmdSola2 = new System.Windows.Forms.Button();
			this.cmdSaga2 = new System.Windows.Forms.Button();
			this.cmdSaga = new System.Windows.Forms.Button();
			this.cmdSola = new System.Windows.Forms.Button();
			this.cmdAsagi = new System.Windows.Forms.Button();
			this.cmdYukari = new System.Windows.Forms.Button();
			this.picSecim = new System.Windows.Forms.PictureBox();
			this.picAlan = new System.Windows.Forms.PictureBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.cmdDaralt = new System.Windows.Forms.Button();
			this.cmdGenislet = new System.Windows.Forms.Button();
			this.picIzgara = new System.Windows.Forms.PictureBox();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.picForm = new System.Windows.Forms.PictureBox();
			this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblDurum = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblSecim = new System.Windows.Forms.ToolStripStatusLabel();
			this.tbpKayit = new System.Windows.Forms.TabPage();
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.tbpAlanlar = new System.Windows.Forms.TabPage();
			((System.ComponentModel.ISupportInitialize) (this.dgvAlan)).BeginInit();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.picSecim)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.picAlan)).BeginInit();
			this.GroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.picIzgara)).BeginInit();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.picForm)).BeginInit();
			this.StatusStrip1.SuspendLayout();
			this.tbpKayit.SuspendLayout();
			this.TabControl1.SuspendLayout();
			this.tbpAlanlar.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdAlanDuzenle
			// 
			this.cmdAlanDuzenle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmdAlanDuzenle.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.cmdAlanDuzenle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (162)));
			this.cmdAlanDuzenle.Image = ((System.Drawing.Image) (resources.GetObject("cmdAlanDuzenle.Image")));
			this.cmdAlanDuzenle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdAlanDuzenle.Location = new System.Drawing.Point(128, 441);
			this.cmdAlanDuzenle.Margin = new System.Windows.Forms.Padding(4);
			this.cmdAlanDuzenle.Name = "cmdAlanDuzenle";
			this.cmdAlanDuzenle.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this.cmdAlanDuzenle.Size = new System.Drawing.Size(110, 47);
			this.cmdAlanDuzenle.TabIndex = 11;
			this.cmdAlanDuzenle.Text = "Alan Düzenle";
			this.cmdAlanDuzenle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdAlanDuzenle.UseVisualStyleBackColor = false;
			this.cmdAlanDuzenle.Click += new System.EventHandler(this.cmdAlanDuzenle_Click);
			// 
			// cmdKaydet
			// 
			this.cmdKaydet.Image = ((System.Drawing.Image) (resources.GetObject("cmdKaydet.Image")));
			this.cmdKaydet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdKaydet.Location = new System.Drawing.Point(7, 7);
			this.cmdKaydet.Name = "cmdKaydet";
			this.cmdKaydet.Size = new System.Drawing.Size(229, 62);
			this.cmdKaydet.TabIndex = 2;
			this.cmdKaydet.Text = "Kaydet";
			this.cmdKaydet.UseVisualStyleBackColor = true;
			this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
			// 
			// cmdAlanSil
			// 
			this.cmdAlanSil.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmdAlanSil.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.cmdAlanSil.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (162)));
			this.cmdAlanSil.Image = ((System.Drawing.Image) (resources.GetObject("cmdAlanSil.Image")));
			this.cmdAlanSil.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdAlanSil.Location = new System.Drawing.Point(3, 441);
			this.cmdAlanSil.Margin = new System.Windows.Forms.Padding(4);
			this.cmdAlanSil.Name = "cmdAlanSil";
			this.cmdAlanSil.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.cmdAlanSil.Size = new System.Drawing.Size(109, 47);
			this.cmdAlanSil.TabIndex = 12;
			this.cmdAlanSil.Text = "Alan Sil";
			this.cmdAlanSil.UseVisualStyleBackColor = false;
			this.cmdAlanSil.Click += new System.EventHandler(this.cmdAlanSil_Click);
			// 
			// cmdSagaTasi
			// 
			this.cmdSagaTasi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmdSagaTasi.Image = ((System.Drawing.Image) (resources.GetObject("cmdSagaTasi.Image")));
			this.cmdSagaTasi.Location = new System.Drawing.Point(191, 386);
			this.cmdSagaTasi.Margin = new System.Windows.Forms.Padding(4);
			this.cmdSagaTasi.Name = "cmdSagaTasi";
			this.cmdSagaTasi.Size = new System.Drawing.Size(47, 47);
			this.cmdSagaTasi.TabIndex = 16;
			this.cmdSagaTasi.Text = " ";
			this.cmdSagaTasi.UseVisualStyleBackColor = true;
			this.cmdSagaTasi.Click += new System.EventHandler(this.cmdSagaTasi_Click);
			// 
			// cmdSolaTasi
			// 
			this.cmdSolaTasi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmdSolaTasi.Image = ((System.Drawing.Image) (resources.GetObject("cmdSolaTasi.Image")));
			this.cmdSolaTasi.Location = new System.Drawing.Point(128, 386);
			this.cmdSolaTasi.Margin = new System.Windows.Forms.Padding(4);
			this.cmdSolaTasi.Name = "cmdSolaTasi";
			this.cmdSolaTasi.Size = new System.Drawing.Size(47, 47);
			this.cmdSolaTasi.TabIndex = 15;
			this.cmdSolaTasi.Text = " ";
			this.cmdSolaTasi.UseVisualStyleBackColor = true;
			this.cmdSolaTasi.Click += new System.EventHandler(this.cmdSolaTasi_Click);
			// 
			// cmdAsagiTasi
			// 
			this.cmdAsagiTasi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmdAsagiTasi.Image = ((System.Drawing.Image) (resources.GetObject("cmdAsagiTasi.Image")));
			this.cmdAsagiTasi.Location = new System.Drawing.Point(65, 386);
			this.cmdAsagiTasi.Margin = new System.Windows.Forms.Padding(4);
			this.cmdAsagiTasi.Name = "cmdAsagiTasi";
			this.cmdAsagiTasi.Size = new System.Drawing.Size(47, 47);
			this.cmdAsagiTasi.TabIndex = 14;
			this.cmdAsagiTasi.Text = " ";
			this.cmdAsagiTasi.UseVisualStyleBackColor = true;
			this.cmdAsagiTasi.Click += new System.EventHandler(this.cmdAsagiTasi_Click);
			// 
			// dgvAlan
			// 
			this.dgvAlan.AllowUserToAddRows = false;
			this.dgvAlan.AllowUserToDeleteRows = false;
			this.dgvAlan.AllowUserToResizeColumns = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Snow;
			this.dgvAlan.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvAlan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dgvAlan.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvAlan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvAlan.ColumnHeadersVisible = false;
			this.dgvAlan.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvAlan.Location = new System.Drawing.Point(3, 3);
			this.dgvAlan.Name = "dgvAlan";
			this.dgvAlan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvAlan.Size = new System.Drawing.Size(236, 376);
			this.dgvAlan.TabIndex = 0;
			this.dgvAlan.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlan_CellContentClick);
			this.dgvAlan.SelectionChanged += new System.EventHandler(this.dgvAlan_SelectionChanged);
			// 
			// cmdYukariTasi
			// 
			this.cmdYukariTasi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmdYukariTasi.Image = ((System.Drawing.Image) (resources.GetObject("cmdYukariTasi.Image")));
			this.cmdYukariTasi.Location = new System.Drawing.Point(2, 386);
			this.cmdYukariTasi.Margin = new System.Windows.Forms.Padding(4);
			this.cmdYukariTasi.Name = "cmdYukariTasi";
			this.cmdYukariTasi.Size = new System.Drawing.Size(47, 47);
			this.cmdYukariTasi.TabIndex = 13;
			this.cmdYukariTasi.UseVisualStyleBackColor = true;
			this.cmdYukariTasi.Click += new System.EventHandler(this.cmdYukariTasi_Click);
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.cmdSola2);
			this.GroupBox1.Controls.Add(this.cmdSaga2);
			this.GroupBox1.Controls.Add(this.cmdSaga);
			this.GroupBox1.Controls.Add(this.cmdSola);
			this.GroupBox1.Controls.Add(this.cmdAsagi);
			this.GroupBox1.Controls.Add(this.cmdYukari);
			this.GroupBox1.Location = new System.Drawing.Point(7, 77);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(228, 133);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Izgara Kaydır";
			// 
			// cmdSola2
			// 
			this.cmdSola2.Location = new System.Drawing.Point(16, 34);
			this.cmdSola2.Name = "cmdSola2";
			this.cmdSola2.Size = new System.Drawing.Size(43, 87);
			this.cmdSola2.TabIndex = 5;
			this.cmdSola2.Text = "<<";
			this.cmdSola2.UseVisualStyleBackColor = true;
			this.cmdSola2.Click += new System.EventHandler(this.cmdSola2_Click);
			// 
			// cmdSaga2
			// 
			this.cmdSaga2.Location = new System.Drawing.Point(167, 34);
			this.cmdSaga2.Name = "cmdSaga2";
			this.cmdSaga2.Size = new System.Drawing.Size(43, 87);
			this.cmdSaga2.TabIndex = 4;
			this.cmdSaga2.Text = ">>";
			this.cmdSaga2.UseVisualStyleBackColor = true;
			this.cmdSaga2.Click += new System.EventHandler(this.cmdSaga2_Click);
			// 
			// cmdSaga
			// 
			this.cmdSaga.Location = new System.Drawing.Point(113, 63);
			this.cmdSaga.Name = "cmdSaga";
			this.cmdSaga.Size = new System.Drawing.Size(54, 29);
			this.cmdSaga.TabIndex = 3;
			this.cmdSaga.Text = ">";
			this.cmdSaga.UseVisualStyleBackColor = true;
			this.cmdSaga.Click += new System.EventHandler(this.cmdSaga_Click);
			// 
			// cmdSola
			// 
			this.cmdSola.Location = new System.Drawing.Point(59, 63);
			this.cmdSola.Name = "cmdSola";
			this.cmdSola.Size = new System.Drawing.Size(54, 29);
			this.cmdSola.TabIndex = 2;
			this.cmdSola.Text = "<";
			this.cmdSola.UseVisualStyleBackColor = true;
			this.cmdSola.Click += new System.EventHandler(this.cmdSola_Click);
			// 
			// cmdAsagi
			// 
			this.cmdAsagi.Location = new System.Drawing.Point(59, 92);
			this.cmdAsagi.Name = "cmdAsagi";
			this.cmdAsagi.Size = new System.Drawing.Size(108, 29);
			this.cmdAsagi.TabIndex = 1;
			this.cmdAsagi.Text = "Aşağı Taşı";
			this.cmdAsagi.UseVisualStyleBackColor = true;
			this.cmdAsagi.Click += new System.EventHandler(this.cmdAsagi_Click);
			// 
			// cmdYukari
			// 
			this.cmdYukari.Location = new System.Drawing.Point(59, 34);
			this.cmdYukari.Name = "cmdYukari";
			this.cmdYukari.Size = new System.Drawing.Size(108, 29);
			this.cmdYukari.TabIndex = 0;
			this.cmdYukari.Text = "Yukarı Taşı";
			this.cmdYukari.UseVisualStyleBackColor = true;
			this.cmdYukari.Click += new System.EventHandler(this.cmdYukari_Click);
			// 
			// picSecim
			// 
			this.picSecim.BackColor = System.Drawing.Color.Transparent;
			this.picSecim.Location = new System.Drawing.Point(227, 78);
			this.picSecim.Name = "picSecim";
			this.picSecim.Size = new System.Drawing.Size(303, 276);
			this.picSecim.TabIndex = 3;
			this.picSecim.TabStop = false;
			this.picSecim.Click += new System.EventHandler(this.picSecim_Click);
			this.picSecim.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSecim_MouseDown);
			this.picSecim.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSecim_MouseMove);
			this.picSecim.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSecim_MouseUp);
			// 
			// picAlan
			// 
			this.picAlan.BackColor = System.Drawing.Color.Transparent;
			this.picAlan.Location = new System.Drawing.Point(83, 59);
			this.picAlan.Name = "picAlan";
			this.picAlan.Size = new System.Drawing.Size(253, 225);
			this.picAlan.TabIndex = 2;
			this.picAlan.TabStop = false;
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.cmdDaralt);
			this.GroupBox2.Controls.Add(this.cmdGenislet);
			this.GroupBox2.Location = new System.Drawing.Point(6, 219);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(228, 90);
			this.GroupBox2.TabIndex = 1;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Izgara Boyutlandır";
			// 
			// cmdDaralt
			// 
			this.cmdDaralt.Location = new System.Drawing.Point(16, 34);
			this.cmdDaralt.Name = "cmdDaralt";
			this.cmdDaralt.Size = new System.Drawing.Size(97, 47);
			this.cmdDaralt.TabIndex = 5;
			this.cmdDaralt.Text = "Daralt";
			this.cmdDaralt.UseVisualStyleBackColor = true;
			this.cmdDaralt.Click += new System.EventHandler(this.cmdDaralt_Click);
			// 
			// cmdGenislet
			// 
			this.cmdGenislet.Location = new System.Drawing.Point(113, 34);
			this.cmdGenislet.Name = "cmdGenislet";
			this.cmdGenislet.Size = new System.Drawing.Size(97, 47);
			this.cmdGenislet.TabIndex = 4;
			this.cmdGenislet.Text = "Genişlet";
			this.cmdGenislet.UseVisualStyleBackColor = true;
			this.cmdGenislet.Click += new System.EventHandler(this.cmdGenislet_Click);
			// 
			// picIzgara
			// 
			this.picIzgara.BackColor = System.Drawing.Color.Transparent;
			this.picIzgara.Location = new System.Drawing.Point(27, 17);
			this.picIzgara.Name = "picIzgara";
			this.picIzgara.Size = new System.Drawing.Size(230, 203);
			this.picIzgara.TabIndex = 1;
			this.picIzgara.TabStop = false;
			// 
			// Panel1
			// 
			this.Panel1.AutoScroll = true;
			this.Panel1.AutoScrollMargin = new System.Drawing.Size(3, 3);
			this.Panel1.BackColor = System.Drawing.Color.DimGray;
			this.Panel1.Controls.Add(this.picSecim);
			this.Panel1.Controls.Add(this.picAlan);
			this.Panel1.Controls.Add(this.picIzgara);
			this.Panel1.Controls.Add(this.picForm);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(274, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(539, 500);
			this.Panel1.TabIndex = 4;
			// 
			// picForm
			// 
			this.picForm.BackColor = System.Drawing.Color.White;
			this.picForm.Location = new System.Drawing.Point(1, 3);
			this.picForm.Margin = new System.Windows.Forms.Padding(0);
			this.picForm.Name = "picForm";
			this.picForm.Size = new System.Drawing.Size(535, 494);
			this.picForm.TabIndex = 0;
			this.picForm.TabStop = false;
			// 
			// StatusStrip1
			// 
			this.StatusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblDurum,
			this.lblSecim});
			this.StatusStrip1.Location = new System.Drawing.Point(0, 500);
			this.StatusStrip1.Name = "StatusStrip1";
			this.StatusStrip1.Size = new System.Drawing.Size(813, 22);
			this.StatusStrip1.TabIndex = 5;
			this.StatusStrip1.Text = "StatusStrip1";
			// 
			// lblDurum
			// 
			this.lblDurum.Name = "lblDurum";
			this.lblDurum.Size = new System.Drawing.Size(22, 17);
			this.lblDurum.Text = "     ";
			// 
			// lblSecim
			// 
			this.lblSecim.Name = "lblSecim";
			this.lblSecim.Size = new System.Drawing.Size(31, 17);
			this.lblSecim.Text = "        ";
			// 
			// tbpKayit
			// 
			this.tbpKayit.Controls.Add(this.GroupBox2);
			this.tbpKayit.Controls.Add(this.GroupBox1);
			this.tbpKayit.Controls.Add(this.cmdKaydet);
			this.tbpKayit.Location = new System.Drawing.Point(28, 4);
			this.tbpKayit.Name = "tbpKayit";
			this.tbpKayit.Padding = new System.Windows.Forms.Padding(3);
			this.tbpKayit.Size = new System.Drawing.Size(242, 492);
			this.tbpKayit.TabIndex = 0;
			this.tbpKayit.Text = "Kayıt";
			this.tbpKayit.UseVisualStyleBackColor = true;
			// 
			// TabControl1
			// 
			this.TabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
			this.TabControl1.Controls.Add(this.tbpKayit);
			this.TabControl1.Controls.Add(this.tbpAlanlar);
			this.TabControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.TabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (162)));
			this.TabControl1.Location = new System.Drawing.Point(0, 0);
			this.TabControl1.Multiline = true;
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(274, 500);
			this.TabControl1.TabIndex = 3;
			// 
			// tbpAlanlar
			// 
			this.tbpAlanlar.Controls.Add(this.cmdAlanDuzenle);
			this.tbpAlanlar.Controls.Add(this.cmdAlanSil);
			this.tbpAlanlar.Controls.Add(this.cmdSagaTasi);
			this.tbpAlanlar.Controls.Add(this.cmdSolaTasi);
			this.tbpAlanlar.Controls.Add(this.cmdAsagiTasi);
			this.tbpAlanlar.Controls.Add(this.dgvAlan);
			this.tbpAlanlar.Controls.Add(this.cmdYukariTasi);
			this.tbpAlanlar.Location = new System.Drawing.Point(28, 4);
			this.tbpAlanlar.Name = "tbpAlanlar";
			this.tbpAlanlar.Size = new System.Drawing.Size(242, 492);
			this.tbpAlanlar.TabIndex = 2;
			this.tbpAlanlar.Text = "Alanlar";
			this.tbpAlanlar.UseVisualStyleBackColor = true;
			// 
			// FrmFormTanitim
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(813, 522);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.TabControl1);
			this.Controls.Add(this.StatusStrip1);
			this.Name = "FrmFormTanitim";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "QuariDor - Optik Form Tanıtım Aracı";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FrmFormTanitim_Load);
			((System.ComponentModel.ISupportInitialize) (this.dgvAlan)).EndInit();
			this.GroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.picSecim)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.picAlan)).EndInit();
			this.GroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.picIzgara)).EndInit();
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.picForm)).EndInit();
			this.StatusStrip1.ResumeLayout(false);
			this.StatusStrip1.PerformLayout();
			this.tbpKayit.ResumeLayout(false);
			this.TabControl1.ResumeLayout(false);
			this.tbpAlanlar.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
