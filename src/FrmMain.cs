/*
 * Main form of QuariDor. On load it attaches the LocalDB database and converts OzelAlanlar.Id to
 * an identity column if it is not one already. It then prepares the shared data folder and fills
 * the Anket, record and optical form lists. fncAlanOku turns the positions where
 * MyFunctions.DaireTara returns true into the answer text for one question, using the field layout
 * in MyAlanTable and MyOzelAlanTable and the positions in SutunDizi and BarkodDizi. LockBitmap
 * copies a bitmap's bytes into buffers held in MyFunctions, and UnlockBitmap must follow with the
 * same bitmap. FormListele rebuilds the optical form drop-down only when MyFunctions.AnketId
 * changes.
 */
using System;
using System.Windows.Forms;

namespace QuariDor
{
	public partial class FrmMain : Form
	{
		public string MyHataRaporu;

		/// <summary>
		/// Field layout rows looked up by SoruId in fncAlanOku. Each row must carry Id, OzelAlan
		/// and SatirdanOku ("Evet"/"Hayir"), Sutun, SutunSayisi, Satir, SatirSayisi, TersAlan and
		/// Degerler, whose values are separated by "|".
		/// </summary>
		public System.Data.DataTable MyAlanTable;

		public long[] MyOkunacakBolumler;

		/// <summary>
		/// Sub-definitions selected by AlanId. fncAlanOku indexes the selected rows by the offset
		/// of the column or row inside the field, so the order Select returns them in decides which
		/// definition belongs to which column or row.
		/// </summary>
		public System.Data.DataTable MyOzelAlanTable;

		public bool MyTopluOkuma;

		public string SonOkunanDosya;

		public int BulunanMaxBarkodSayisi;

		/// <summary>
		/// Row positions: for 1-based row j of a field, fncAlanOku passes BarkodDizi[j - 1] to
		/// MyFunctions.DaireTara.
		/// </summary>
		public int[] BarkodDizi;

		/// <summary>
		/// Column positions, read as SutunDizi[i - 1] for 1-based column i. fncAlanOku skips any
		/// column number above SutunDizi.Length.
		/// </summary>
		public int[] SutunDizi;

		public System.Collections.Generic.Dictionary<string, long> DictIstSorular;

		internal System.Windows.Forms.StatusStrip stbSoru;

		internal System.Windows.Forms.ToolStripProgressBar prbDurum;

		internal System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel1;

		internal System.Windows.Forms.ToolStripStatusLabel lblDurum;

		private Ribbon RbnMain;

		private RibbonTab RbtAnketler;

		public bool IslemSonlansin = false;

		private RibbonPanel RibbonPanel1;

		private RibbonButton RbbAnketEkle;
		private RibbonButton RbbAnketDuzenle;
		private RibbonButton RbbAnketSil;
		private RibbonPanel ribbonPanel2;
		private RibbonButton RbbUygulamaEkle;
		private RibbonButton ribbonButton1;
		private RibbonButton RbbUygulamaSil;
		private SplitContainer splitContainer1;
		internal System.Windows.Forms.TreeView TrvAnket;
		private RibbonTab RbtOptikOkuma;
		private RibbonPanel ribbonPanel3;
		public RibbonComboBox CmbOptikFormlar;
		private RibbonDescriptionMenuItem ribbonDescriptionMenuItem1;
		private RibbonPanel RbpOkumaSecenekleri;
		private RibbonButton ribbonButton3;
		private RibbonItemGroup ribbonItemGroup1;
		private RibbonButton CmdFormEkle;

		public System.Windows.Forms.DataGridView dgvAnket;
		private RibbonButton CmdFormSil;
		private RibbonButton CmdFormDuzenle;
		private RibbonButton CmdIsimDegistir;
		private RibbonCheckBox ChkHatadaDurdur;
		internal RibbonCheckBox ChkTarayici;
		private RibbonPanel ribbonPanel4;
		private RibbonButton CmdOku;
		private RibbonButton CmdKalibrasyon;
		private RibbonButton CmdSonOkunanDosya;
		private RibbonButton CmdTxtYukle;
		private RibbonPanel ribbonPanel5;
		private RibbonButton RbbFormuller;
		private RibbonButton RbbYorumlar;
		private RibbonButton CmdSecenekler;
		private RibbonButton CmdOkumaSecenekleri;
		private RibbonButton CmdOkunacakBolumler;
		private RibbonTab RbtKayitlar;
		private RibbonPanel RbpRaporlamaSecenekleri;
		private RibbonTab RbtYardim;
		private RibbonPanel RbpYardim;
		private RibbonButton CmdKayitOl;
		private RibbonButton CmdHakkinda;
		private RibbonButton CmdKullanimKlavuzu;
		private RibbonButton CmdSabitListe;
		private RibbonButton CmdKayitEkle;
		private RibbonButton CmdSil;
		private RibbonCheckBox ChkFormKaydet;
		private RibbonButton CmdNumaraDuzeni;
		private RibbonButton CmdNumaraDuzeni3;
		private RibbonButton CmdDisaAktar;
		private RibbonButton CmdToplu;
		private RibbonButton CmdTxtAktar;
		private RibbonButton CmdTopluKayitDegistir;
		private RibbonPanel ribbonPanel6;
		private RibbonLabel ribbonLabel1;
		private RibbonTextBox TxtAra;
		private System.Windows.Forms.Panel PnlBaslik;
		private RibbonButton CmdNumaraDuzeni4;
		private RibbonButton CmdNumaraDuzeni5;
		private RibbonButton CmdNumaraDuzeni6;
		private RibbonButton CmdNumaraDuzeni7;
		private RibbonButton CmdNumaraDuzeni8;
		private RibbonButton CmdNumaraDuzeni9;
		private RibbonButton CmdNumaraDuzeni10;
		private RibbonButton CmdExceleAktar;
		private RibbonButton CmdKayitBirlestir;
		private RibbonButton CmdSabitListeyeGoreGuncelle;
		private RibbonButton CmdSuz;
		private RibbonButton CmdYenile;
		private RibbonButton CmdTumKayitlariGoster;
		private RibbonTab RbtRaporlar;
		private RibbonPanel ribbonPanel7;
		private RibbonPanel ribbonPanel8;
		private RibbonButton CmdTopluSonu;
		private RibbonButton CmdTopluSonucYazdir;
		private RibbonButton CmdFormulYazdir;
		private RibbonButton CmdSoruIstatistigiYazdir;
		private RibbonItemGroup grpGrupSeviye1;
		private RibbonLabel ribbonLabel4;
		private RibbonComboBox CmbGrupSeviye1;
		private RibbonItemGroup grpGrupSeviye2;
		private RibbonLabel ribbonLabel2;
		private RibbonComboBox CmbGrupSeviye2;
		private RibbonItemGroup grpGrupSeviye3;
		private RibbonLabel ribbonLabel3;
		private RibbonComboBox CmbGrupSeviye3;
		private RibbonPanel ribbonPanel9;
		private RibbonItemGroup ribbonItemGroup2;
		private RibbonLabel ribbonLabel5;
		private RibbonComboBox CmbCevapGosterSekli;
		private RibbonButton ribbonButton2;
		private RibbonButton ribbonButton4;
		private RibbonButton ribbonButton5;
		private System.Windows.Forms.CheckedListBox lstIstatistikSorular;
		private RibbonItemGroup ribbonItemGroup3;
		private RibbonLabel ribbonLabel6;
		private RibbonComboBox CmbFormulGosterimSekli;
		private RibbonButton ribbonButton6;
		private RibbonButton ribbonButton7;
		private RibbonButton ribbonButton8;
		private RibbonPanel ribbonPanel10;
		private RibbonHost ribbonHost1;
		private RibbonCheckBox ChkIstatistikGorunum;
		private RibbonButton CmdKatilimciProfiliYazdir;
		private RibbonSeparator ribbonSeparator1;
		private RibbonButton CmdDosyayaKaydet;
		private RibbonButton CmdDosyadanYukle;
		private RibbonSeparator ribbonSeparator2;
		private System.Windows.Forms.ToolTip toolTip1;
		private RibbonSeparator ribbonSeparator3;
		private RibbonSeparator ribbonSeparator4;
		private RibbonSeparator ribbonSeparator5;
		private System.ComponentModel.IContainer components = null;

		public FrmMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Locks the whole bitmap read-only and copies every byte, row padding included, into
		/// MyFunctions.MyOptikRgbValues. The lock stays open until UnlockBitmap is called with the
		/// same bitmap.
		/// </summary>
		private void LockBitmap(System.Drawing.Bitmap bmp)
		{
			var srcrect = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
			MyFunctions.MyOptikBitmapData = bmp.LockBits(srcrect, System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);
			long stride = MyFunctions.MyOptikBitmapData.Stride;
			// Integer division of stride by width gives the bytes per pixel. For example, a 24-bit
			// image 101 pixels wide has stride 304, and 304 / 101 = 3.
			MyFunctions.MyPixelBasinaDeger = (int)(stride / bmp.Width);
			int bytes = MyFunctions.MyOptikBitmapData.Stride * MyFunctions.MyOptikBitmapData.Height;
			// Reuses the shared array, resizing it to exactly stride × height bytes so the copy
			// below fits.
			Array.Resize(ref MyFunctions.MyOptikRgbValues, bytes);
			System.Runtime.InteropServices.Marshal.Copy(MyFunctions.MyOptikBitmapData.Scan0, MyFunctions.MyOptikRgbValues, 0, bytes);
		}

		private void UnlockBitmap(System.Drawing.Bitmap bmp)
		{
			// Releases the lock taken by LockBitmap and clears the shared BitmapData, so the
			// copied byte array remains but the lock data does not.
			bmp.UnlockBits(MyFunctions.MyOptikBitmapData);
			MyFunctions.MyOptikBitmapData = null;
		}

		/// <summary>
		/// Builds the answer text for one question from its field in MyAlanTable. Returns "" when
		/// no field row exists, or when a field marked OzelAlan has no sub-definitions. The
		/// question id 0 reads as type 0 with "Okunamadı" as the blank text.
		/// </summary>
		private string fncAlanOku(long fSoruId)
		{
			var MyCevaplar = new System.Data.DataTable();
			MyCevaplar.Columns.Add("Cevap");
			MyCevaplar.Columns.Add("OnaySayisi", typeof(int));

			// Only the first matching field row is used from here on.
			var varAlan = MyAlanTable.Select("[SoruId]=" + fSoruId);
			if (varAlan.Length == 0)
				return "";

			int SoruTuru;
			string L;
			string C;
			string strCevap = "";
			// Id 0 skips the database. In that case MyFunctions.MyCevapOkunuyor keeps whatever
			// value it had.
			if (fSoruId == 0L)
			{
				SoruTuru = 0;
				L = "Okunamadı";
				C = "";
			}
			else
			{
				// Soruları al;
				string sql = "Select * from Sorular where Id=" + fSoruId;
				var objDA = new System.Data.SqlClient.SqlDataAdapter(sql, MyFunctions.MyConn);
				var objDT = new System.Data.DataTable();
				objDA.Fill(objDT);
				if (objDT.Rows.Count > 0)
				{
					// Bos is the text used when nothing is marked, and Coklu is the text used when
					// several marks are found. An unknown id leaves both empty and treats the
					// question as type 0.
					L = System.Data.DataRowExtensions.Field<string>(objDT.Rows[0], "Bos");
					C = System.Data.DataRowExtensions.Field<string>(objDT.Rows[0], "Coklu");
					SoruTuru = System.Data.DataRowExtensions.Field<int>(objDT.Rows[0], "SoruTuru");
					if (SoruTuru == 1)
					{
						MyFunctions.MyCevapOkunuyor = true;
					}
					else
					{
						MyFunctions.MyCevapOkunuyor = false;
					}
				}
				else
				{
					L = "";
					C = "";
					SoruTuru = 0;
				}
			}
			// This is only an early-exit check; the sub-definitions are selected again inside the
			// OzelAlan branch below.
			if (System.Data.DataRowExtensions.Field<string>(varAlan[0], "OzelAlan") == "Evet")
			{
				var varOzelAlan = MyOzelAlanTable.Select("[AlanId]=" + System.Data.DataRowExtensions.Field<int>(varAlan[0], "Id"));
				if (varOzelAlan.Length == 0)
					return "";
			}

			int i;
			int j;
			int n;
			bool yBos = false;
			// Degerler lists one value per row (column-by-column reading) or per column
			// (row-by-row reading), indexed by offset from Satir or Sutun.
			string[] arrDegerler = Microsoft.VisualBasic.Strings.Split(System.Data.DataRowExtensions.Field<string>(varAlan[0], "Degerler"), "|");
			if (System.Data.DataRowExtensions.Field<string>(varAlan[0], "OzelAlan") == "Hayir")
			{
				if (System.Data.DataRowExtensions.Field<string>(varAlan[0], "SatirdanOku") == "Hayir")
				{
					// Walks the field's columns rightward from Sutun when BarkodYeri is "Sol",
					// otherwise leftward. For example, Sutun 10 with SutunSayisi 3 visits 10, 11,
					// 12 or 10, 9, 8. Each column yields one answer.
					for (i = System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun"); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? i <= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") + System.Data.DataRowExtensions.Field<int>(varAlan[0], "SutunSayisi") - 1 : i >= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") - System.Data.DataRowExtensions.Field<int>(varAlan[0], "SutunSayisi") + 1; i += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
					{
						yBos = false;
						int eSay;
						eSay = 0;
						string eBirlesik = "";
						// Only this column's marks compete for the strongest one.
						MyCevaplar.Rows.Clear();
						// Alanları oku
						for (j = System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir"); j <= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir") + System.Data.DataRowExtensions.Field<int>(varAlan[0], "SatirSayisi") - 1; j++)
						{
							// Column numbers beyond SutunDizi are treated as unmarked.
							if (SutunDizi.Length >= i)
							{
								if (MyFunctions.DaireTara(SutunDizi[i - 1], BarkodDizi[j - 1]))
								{
									yBos = true;
									eSay++;
									if (SoruTuru == 0)
									{
										// Type 0 takes the first marked row and stops, so the join
										// below never runs for it.
										eBirlesik = arrDegerler[j - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir")];
										break;
									}
									else if (QuariDor.Properties.Settings.Default.CevapYoksay & QuariDor.Properties.Settings.Default.CevapYoksayDeger > 0L & SoruTuru == 1)
									{
										// Only when the CevapYoksay setting is on with a positive
										// CevapYoksayDeger are the marks of a type 1 question
										// recorded, each with the value
										// MyFunctions.MySonOnaySayisi holds after this DaireTara
										// call.
										MyCevaplar.Rows.Add();
										MyCevaplar.Rows[MyCevaplar.Rows.Count - 1]["Cevap"] = arrDegerler[j - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir")];
										MyCevaplar.Rows[MyCevaplar.Rows.Count - 1]["OnaySayisi"] = MyFunctions.MySonOnaySayisi;
									}
									// Other types join every marked value with "|". For example,
									// marks in rows 1 and 3 with Degerler "A|B|C" give "A|C".
									eBirlesik = eBirlesik + (eBirlesik.Length > 0 ? "|" : "") + arrDegerler[j - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir")];
								}
							}
						}
						// Several marks on a type 1 question: the strongest wins only if it beats
						// the runner-up by more than CevapYoksayDeger. For example, counts 120 and
						// 30 with a threshold of 50 give 90 > 50, so the top value is kept. Counts
						// 120 and 100 leave the joined "A|B". With the setting off, the Coklu text
						// replaces the join.
						if (SoruTuru == 1 & eSay > 1)
						{
							if (QuariDor.Properties.Settings.Default.CevapYoksay & QuariDor.Properties.Settings.Default.CevapYoksayDeger > 0L & MyCevaplar.Rows.Count > 1)
							{
								MyCevaplar.DefaultView.Sort = "OnaySayisi desc";
								MyCevaplar = MyCevaplar.DefaultView.ToTable();
								if (System.Data.DataRowExtensions.Field<int>(MyCevaplar.Rows[0], "OnaySayisi") - System.Data.DataRowExtensions.Field<int>(MyCevaplar.Rows[1], "OnaySayisi") > QuariDor.Properties.Settings.Default.CevapYoksayDeger)
								{
									eBirlesik = System.Data.DataRowExtensions.Field<string>(MyCevaplar.Rows[0], "Cevap");
								}
							}
							else
							{
								eBirlesik = C;
							}
						}

						if (SoruTuru != 0)
						{
							// This is an assignment: yBos becomes true when nothing was marked,
							// and then the Bos text stands in.
							if (yBos = eSay == 0) eBirlesik = L;
							// Pads every non-type-0 answer to at least 40 characters, always
							// adding at least one space. For example, "A" becomes "A" followed by
							// 39 spaces. TersAlan later relies on these 40-character blocks.
							do
								eBirlesik += " ";
							while (eBirlesik.Length < 40);
						}

						strCevap = strCevap + eBirlesik;
					}
				}
				else
				{
					// Alan Satır satır okunuyor;
					for (j = System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir"); j <= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir") + System.Data.DataRowExtensions.Field<int>(varAlan[0], "SatirSayisi") - 1; j++)
					{
						// Mirror of the column loop: each row of the field yields one answer,
						// scanned across its columns in the BarkodYeri direction.
						yBos = false;
						int eSay;
						eSay = 0;
						string eBirlesik = "";
						MyCevaplar.Rows.Clear();
						for (i = System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun"); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? i <= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") + System.Data.DataRowExtensions.Field<int>(varAlan[0], "SutunSayisi") - 1 : i >= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") - System.Data.DataRowExtensions.Field<int>(varAlan[0], "SutunSayisi") + 1; i += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
						{
							if (SutunDizi.Length >= i)
							{
								if (MyFunctions.DaireTara(SutunDizi[i - 1], BarkodDizi[j - 1]))
								{
									yBos = true;
									eSay++;
									if (SoruTuru == 0)
									{
										// Math.Abs makes the value index the column's distance
										// from Sutun in both directions. For example, Sutun 10
										// read leftward maps column 8 to index 2.
										eBirlesik = arrDegerler[Math.Abs(i - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun"))];
										break;
									}
									else if (QuariDor.Properties.Settings.Default.CevapYoksay & QuariDor.Properties.Settings.Default.CevapYoksayDeger > 0L & SoruTuru == 1)
									{
										MyCevaplar.Rows.Add();
										MyCevaplar.Rows[MyCevaplar.Rows.Count - 1]["Cevap"] = arrDegerler[Math.Abs(i - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun"))];
										MyCevaplar.Rows[MyCevaplar.Rows.Count - 1]["OnaySayisi"] = MyFunctions.MySonOnaySayisi;
									}
									eBirlesik = eBirlesik + (eBirlesik.Length > 0 ? "|" : "") + arrDegerler[Math.Abs(i - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun"))];
								}
							}
						}
						if (SoruTuru == 1 & eSay > 1)
						{
							if (QuariDor.Properties.Settings.Default.CevapYoksay & QuariDor.Properties.Settings.Default.CevapYoksayDeger > 0L & MyCevaplar.Rows.Count > 1)
							{
								MyCevaplar.DefaultView.Sort = "OnaySayisi desc";
								MyCevaplar = MyCevaplar.DefaultView.ToTable();
								if (System.Data.DataRowExtensions.Field<int>(MyCevaplar.Rows[0], "OnaySayisi") - System.Data.DataRowExtensions.Field<int>(MyCevaplar.Rows[1], "OnaySayisi") > QuariDor.Properties.Settings.Default.CevapYoksayDeger)
								{
									eBirlesik = System.Data.DataRowExtensions.Field<string>(MyCevaplar.Rows[0], "Cevap");
								}
							}
							else
							{
								eBirlesik = C;
							}
						}

						if (SoruTuru != 0)
						{
							if (yBos = eSay == 0) eBirlesik = L;
							do
								eBirlesik += " ";
							while (eBirlesik.Length < 40);
						}

						strCevap = strCevap + eBirlesik;
					}
				}
			}
			else
			{
				if (System.Data.DataRowExtensions.Field<string>(varAlan[0], "SatirdanOku") == "Hayir")
				{
					// Seçeneksel Alan Sütun sütun okunuyor;

					for (i = System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun"); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? i <= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") + System.Data.DataRowExtensions.Field<int>(varAlan[0], "SutunSayisi") - 1 : i >= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") - System.Data.DataRowExtensions.Field<int>(varAlan[0], "SutunSayisi") + 1; i += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
					{
						// Sub-definition fields append only the first marked value per column.
						// They get no padding, Bos or Coklu text, and an unmarked column adds
						// nothing.
						yBos = false;
						var varOzelAlan = MyOzelAlanTable.Select("[AlanId]=" + System.Data.DataRowExtensions.Field<int>(varAlan[0], "Id"));
						// The row count comes from the sub-definition at this column's offset, so
						// columns of one field can have different heights.
						for (j = System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir"); j <= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir") + System.Data.DataRowExtensions.Field<int>(varOzelAlan[Math.Abs(System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") - i)], "SatirSayisi") - 1; j++)
						{
							string[] arrOzelAlanDegerler = Microsoft.VisualBasic.Strings.Split(System.Data.DataRowExtensions.Field<string>(varOzelAlan[Math.Abs(System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") - i)], "Degerler"), "|");
							if (SutunDizi.Length >= i)
							{
								if (MyFunctions.DaireTara(SutunDizi[i - 1], BarkodDizi[j - 1]))
								{
									strCevap = strCevap + arrOzelAlanDegerler[j - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir")];
									yBos = true;
									break;
								}
							}
						}
					}
				}
				else
				{
					// Seçeneksel Alan Satır satır okunuyor;
					for (j = System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir"); j <= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir") + System.Data.DataRowExtensions.Field<int>(varAlan[0], "SatirSayisi") - 1; j++)
					{
						var varOzelAlan = MyOzelAlanTable.Select("[AlanId]=" + System.Data.DataRowExtensions.Field<int>(varAlan[0], "Id"));
						yBos = false;
						// In row-by-row mode, the sub-definition at this row's offset bounds how
						// many columns are scanned through its SatirSayisi value.
						for (i = System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun"); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? i <= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") + System.Data.DataRowExtensions.Field<int>(varOzelAlan[Math.Abs(j - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir"))], "SatirSayisi") - 1 : i >= System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun") - System.Data.DataRowExtensions.Field<int>(varOzelAlan[Math.Abs(j - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir"))], "SatirSayisi") + 1; i += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
						{
							string[] arrOzelAlanDegerler = Microsoft.VisualBasic.Strings.Split(System.Data.DataRowExtensions.Field<string>(varOzelAlan[Math.Abs(System.Data.DataRowExtensions.Field<int>(varAlan[0], "Satir") - j)], "Degerler"), "|");
							if (SutunDizi.Length >= i)
							{
								if (MyFunctions.DaireTara(SutunDizi[i - 1], BarkodDizi[j - 1]))
								{
									// The value is picked by column offset from the
									// sub-definition's own Degerler list.
									strCevap = strCevap + arrOzelAlanDegerler[Math.Abs(i - System.Data.DataRowExtensions.Field<int>(varAlan[0], "Sutun"))];
									yBos = true;
									break;
								}
							}
						}
					}
				}
			}

			// Çevap Okunuyo ise sağ ve soldaki boşlukları kaldırma;
			if (SoruTuru == 0)
				strCevap = Microsoft.VisualBasic.Strings.Trim(strCevap);
			// TersAlan reverses the result: type 0 text goes through MyFunctions.fncTersCevir, and
			// other types have their 40-character blocks put in reverse order.
			if (System.Data.DataRowExtensions.Field<string>(varAlan[0], "TersAlan") == "Evet")
			{
				if (SoruTuru == 0)
					strCevap = MyFunctions.fncTersCevir(strCevap);
				else
				{
					// The division is already integer before the cast, so characters past the last
					// whole block are dropped. For example, blocks A, B, C become C, B, A.
					int cTop = System.Convert.ToInt32((double)(strCevap.Length / 40));
					string cGecici = "";
					for (n = 1; n <= cTop; n++)
					{
						cGecici = strCevap.Substring((n - 1) * 40, 40) + cGecici;
					}
					strCevap = cGecici;
				}
			}
			// An empty type 0 result falls back to the Bos text, or to "Okunamadı" for id 0.
			if (strCevap.Length == 0 & SoruTuru == 0)
				strCevap = L;

			return strCevap;
		}

		private void FrmMain_Load(object sender, System.EventArgs e)
		{
			// Attaches Data\QuariDor.mdf under the startup folder to LocalDB. All later queries go
			// through MyFunctions.MyConn.
			MyFunctions.MyConnString = "Data Source=(LocalDB)\\v11.0;AttachDbFilename=" + Application.StartupPath + "\\Data\\QuariDor.mdf;Integrated Security=True;Connect Timeout=30";
			bool baglanti = MyFunctions.FncBaglan();
			if (!baglanti)
			{
				_ = MessageBox.Show(this, "Veri tabanı ile bağlantı sağlanamadı.", "Uyarı", MessageBoxButtons.OK);
			}
			else
			{
				Cursor = Cursors.WaitCursor;

				// kayıtlar tablo düzenleme;
				var kayittable = new System.Data.SqlClient.SqlDataAdapter("SELECT is_identity FROM sys.columns WHERE object_id = object_id('OzelAlanlar') AND name = 'Id'", MyFunctions.MyConn);
				var kdt = new System.Data.DataTable();
				kayittable.Fill(kdt);

				// Expects exactly one row for OzelAlanlar.Id; if the table or column is absent,
				// Rows[0] throws.
				if (!System.Data.DataRowExtensions.Field<bool>(kdt.Rows[0], 0))
				{
					// The primary key must be dropped before its column can be. The new IDENTITY
					// column gives existing rows fresh numbers starting at 1, and the key is then
					// restored on it.
					var cmd = new System.Data.SqlClient.SqlCommand("ALTER TABLE OzelAlanlar DROP constraint [PK_OzelAlanlar]", MyFunctions.MyConn);
					cmd.ExecuteNonQuery();
					cmd = new System.Data.SqlClient.SqlCommand("ALTER TABLE OzelAlanlar DROP COLUMN Id", MyFunctions.MyConn);
					cmd.ExecuteNonQuery();
					cmd = new System.Data.SqlClient.SqlCommand("Alter table OzelAlanlar add Id int IDENTITY(1,1)", MyFunctions.MyConn);
					cmd.ExecuteNonQuery();
					cmd = new System.Data.SqlClient.SqlCommand("ALTER TABLE OzelAlanlar add constraint [PK_OzelAlanlar] primary key (Id)", MyFunctions.MyConn);
					cmd.ExecuteNonQuery();
				}

				// kayıt table düzenleme;

				var acilisFormu = new frmAcilis();
				acilisFormu.Show(this);
				// Lets the splash form paint before the blocking work below.
				Application.DoEvents();

				// AppData Dosya Konumu;
				MyFunctions.MyAppDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
				// With no common application data path, the startup folder is used and no
				// OptikFormlar subfolder is created.
				if (MyFunctions.MyAppDataFolder.Length == 0)
					MyFunctions.MyAppDataFolder = Application.StartupPath;
				else
				{
					MyFunctions.MyAppDataFolder = System.IO.Path.Combine(MyFunctions.MyAppDataFolder, "QuariDor");
					if (!System.IO.Directory.Exists(MyFunctions.MyAppDataFolder))
						System.IO.Directory.CreateDirectory(MyFunctions.MyAppDataFolder);
					if (!System.IO.Directory.Exists(MyFunctions.MyAppDataFolder + "\\OptikFormlar"))
						System.IO.Directory.CreateDirectory(MyFunctions.MyAppDataFolder + "\\OptikFormlar");
				}

				// Ayarları yükleyelim;
				ChkHatadaDurdur.Checked = QuariDor.Properties.Settings.Default.HatadaDurdur;
				ChkFormKaydet.Checked = QuariDor.Properties.Settings.Default.FormKaydet;

				// Diğer Form Ayarlarını Yükle;
				CmbOptikFormlar.Tag = "";
				// The Tags start as "" so code that calls Tag.ToString(), such as FormListele,
				// does not hit null.
				dgvAnket.Tag = "";
				CmbGrupSeviye2.Tag = "";
				CmbCevapGosterSekli.SelectedItem = CmbCevapGosterSekli.DropDownItems[0];
				CmbFormulGosterimSekli.SelectedItem = CmbFormulGosterimSekli.DropDownItems[0];
				TxtAra.Text = "";

				// These run in order after the settings and Tags are set. FormListele reads
				// MyFunctions.AnketId, which must already be set by then.
				AnketListele();
				AnketYukle();
				KayitListele("");
				FormListele();

				Text = Text + " V" + MyFunctions.MyVersion.Major + "." + MyFunctions.MyVersion.Minor;

				MyFunctions.fncSrn();

				// The splash form is found by the name "frmAcilis" among open forms, not through
				// acilisFormu.
				Application.OpenForms["frmAcilis"].Close();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Refills CmbOptikFormlar for MyFunctions.AnketId, using the combo's Tag to remember which
		/// Anket the list was built for.
		/// </summary>
		public void FormListele()
		{
			if (MyFunctions.AnketId == 0L)
			{
				CmbOptikFormlar.DropDownItems.Clear();
				CmbOptikFormlar.TextBoxText = "";
				CmbOptikFormlar.Tag = "";
				dgvAnket.DataSource = null;
			}
			else if (CmbOptikFormlar.Tag.ToString() == MyFunctions.AnketId.ToString())
			{
				// The list is already built for this Anket, so there is no query. Setting AnketId
				// to 0 resets the Tag to "" so the next Anket reloads.
				return;
			}
			else
			{
				// AnketId is a long and is concatenated into the SQL directly. Forms are listed
				// alphabetically by FormAdi.
				string sqlFormlar = "Select Id,FormAdi from Formlar where AnketId=" + MyFunctions.AnketId + " order by FormAdi";
				var adpFormlar = new System.Data.SqlClient.SqlDataAdapter(sqlFormlar, MyFunctions.MyConn);
				var dtFormlar = new System.Data.DataTable();
				adpFormlar.Fill(dtFormlar);

				CmbOptikFormlar.DropDownItems.Clear();
				CmbOptikFormlar.TextBoxText = "";

				foreach (System.Data.DataRow R in dtFormlar.Rows)
				{
					var rBtn = new RibbonButton();
					rBtn.Name = "Form_" + System.Data.DataRowExtensions.Field<long>(R, "Id");
					rBtn.Text = System.Data.DataRowExtensions.Field<string>(R, "FormAdi");
					rBtn.Value = System.Data.DataRowExtensions.Field<long>(R, "Id").ToString();
					// Id is read as long on every line above, so Formlar.Id must be a bigint or
					// Field<long> throws InvalidCastException.
					rBtn.Tag = System.Data.DataRowExtensions.Field<long>(R, "Id");
					CmbOptikFormlar.DropDownItems.Add(rBtn);
				}

				// Stores the long AnketId. The check above compares it through ToString, so the
				// two forms match.
				CmbOptikFormlar.Tag = MyFunctions.AnketId;
			}
		}
	}
}
