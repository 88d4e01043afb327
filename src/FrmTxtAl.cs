/*
 * Turns the lines of a fixed-width text file into a grid and then into participant and answer
 * records in the database. On load, the form adds a label, a pair of start and end boxes, and a
 * context-menu item for each row of MyFunctions.MyBolumTable beyond the first. The designer
 * supplies the controls for the first row. Choosing a menu item after selecting text in the
 * preview box copies that selection's offsets into the matching pair. CmdListele_Click cuts every
 * line of the chosen file at those offsets into MyTxtTable, and CmdKaydet_Click writes the
 * selected grid rows to Katilimcilar and KatilimciCevaplar. A file must be chosen before listing,
 * and listing must come before saving.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace QuariDor
{
	public partial class FrmTxtAl : Form
	{
		/// <summary>
		/// Parsed rows: a KatilimciNo column, then one Cevaplar column for each MyBolumTable row.
		/// It is rebuilt from scratch on every listing.
		/// </summary>
		private DataTable MyTxtTable;
		/// <summary>
		/// Path of the chosen file. It stays empty until a file is picked, and CmdListele_Click
		/// refuses to run while it is empty.
		/// </summary>
		private string MyDosya = "";

		/// <summary>
		/// Ids of the MyBolumTable rows to save, taken from FrmMain. CmdKaydet_Click pairs the n-th
		/// id with grid column Cevaplar n, so the order of this array decides which column is
		/// stored under which SoruId.
		/// </summary>
		public long[] MyOkunacakBolumler;

		private void FrmTxtAl_Load(object sender, System.EventArgs e)
		{
			// Needs an open form named FrmMain, since its field is read on the next line.
			FrmMain Fr = (FrmMain)Application.OpenForms["FrmMain"];

			MyOkunacakBolumler = Fr.MyOkunacakBolumler;

			// With a single row, the designer's controls are enough and lblCevaplar1 keeps its
			// designer text.
			if (MyFunctions.MyBolumTable.Rows.Count > 1)
			{
				lblCevaplar1.Text = MyFunctions.MyBolumTable.Rows[0].Field<string>("SoruAdi");
				for (int i = 1; i <= MyFunctions.MyBolumTable.Rows.Count - 1; i++)
				{
					Label lb = new Label();
					lb.Name = "lblCevaplar" + (i + 1).ToString();
					lb.Left = lblCevaplar1.Left;
					lb.Width = lblCevaplar1.Width;
					lb.Text = MyFunctions.MyBolumTable.Rows[i].Field<string>("SoruAdi");
					// Each new control is placed 5 pixels below the control of the previous row,
					// found by name, so rows must be built in order. For example, lblCevaplar1 at
					// Top 103 with height 18 puts lblCevaplar2 at 126.
					lb.Top = pnlAlanlar.Controls["lblCevaplar" + i.ToString()].Top + pnlAlanlar.Controls["lblCevaplar" + i.ToString()].Height + 5;
					lb.Font = lblCevaplar1.Font;
					this.pnlAlanlar.Controls.Add(lb);

					TextBox txt = new TextBox();
					txt.Name = "txtCevaplar" + (i + 1).ToString() + "Ilk";
					txt.Top = pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Ilk"].Top + pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Ilk"].Height + 5;
					txt.Width = 78;
					txt.Font = txtCevaplar1Ilk.Font;
					txt.Height = txtCevaplar1Ilk.Height;
					txt.Left = txtCevaplar1Ilk.Left;
					this.pnlAlanlar.Controls.Add(txt);

					txt = new TextBox();
					txt.Name = "txtCevaplar" + (i + 1).ToString() + "Son";
					txt.Top = pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Son"].Top + pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Son"].Height + 5;
					txt.Width = 78;
					txt.Font = txtCevaplar1Son.Font;
					txt.Height = txtCevaplar1Son.Height;
					txt.Left = txtCevaplar1Son.Left;
					this.pnlAlanlar.Controls.Add(txt);

					ToolStripMenuItem mnu;

					// The item for row 1 is added only on the first pass, so the items end up
					// named mnuCevaplar_1 to mnuCevaplar_n, matching the box numbers that
					// mnuCevaplar parses.
					if (i == 1)
					{
						mnu = new ToolStripMenuItem();
						mnu.Name = "mnuCevaplar_" + i.ToString();
						mnu.Text = MyFunctions.MyBolumTable.Rows[i - 1].Field<string>("SoruAdi");
						mnu.Click += mnuCevaplar;
						this.ContextMenuStrip1.Items.Add(mnu);
					}

					mnu = new ToolStripMenuItem();
					mnu.Name = "mnuCevaplar_" + (i + 1).ToString();
					mnu.Text = MyFunctions.MyBolumTable.Rows[i].Field<string>("SoruAdi");
					mnu.Click += mnuCevaplar;
					this.ContextMenuStrip1.Items.Add(mnu);
				}
			}
		}

		/// <summary>
		/// Reads the number after the underscore in the item name and writes the selection's start
		/// and exclusive end into that row's boxes. Selecting 5 characters from index 10 gives Ilk
		/// 10 and Son 15.
		/// </summary>
		private void mnuCevaplar(System.Object sender, System.EventArgs e)
		{
			ToolStripMenuItem Mn = (ToolStripMenuItem)sender;
			int I = Convert.ToInt16(Strings.Split(Mn.Name, "_")[1]);
			if (txtYukle.SelectedText == null)
				return;
			((TextBox)pnlAlanlar.Controls["txtCevaplar" + I.ToString() + "Ilk"]).Text = txtYukle.SelectionStart.ToString();
			((TextBox)pnlAlanlar.Controls["txtCevaplar" + I.ToString() + "Son"]).Text = (txtYukle.SelectionStart + txtYukle.SelectionLength).ToString();
		}


		/// <summary>
		/// Only the first line is shown, read as UTF-8. Offsets picked on that line are applied to
		/// every line, so the file is expected to have a fixed layout.
		/// </summary>
		private void CmdDosyaSec_Click(object sender, EventArgs e)
		{
			OpenFileDialog df = new OpenFileDialog();
			df.Filter = "Text Dosyaları|*.txt;*.dat";
			df.Multiselect = false;
			if (df.ShowDialog() == System.Windows.Forms.DialogResult.OK & df.FileName != null)
			{
				MyDosya = df.FileName;
				System.Text.Encoding enc = System.Text.Encoding.UTF8;
				txtYukle.Text = System.IO.File.ReadAllLines(MyDosya, enc)[0];
			}
		}


		private void CmdListele_Click(object sender, EventArgs e)
		{
			if (MyDosya.Length == 0)
			{
				Interaction.MsgBox("Lütfen önce yükleyeceğiniz dosyayı seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
				return;
			}

			System.Text.Encoding enc = System.Text.Encoding.UTF8;
			// The whole file is read again here, so changes to the file since it was chosen are
			// picked up.
			string[] Satirlar = System.IO.File.ReadAllLines(MyDosya, enc);
			if (Satirlar.Count() == 0)
			{
				Interaction.MsgBox("Hiç bir veri buluanamadı.", MsgBoxStyle.OkOnly, "Uyarı");
				return;
			}

			this.Cursor = Cursors.WaitCursor;

			prbDurum.Maximum = Satirlar.Count();
			prbDurum.Value = 0;
			string str = "";
			string ou = "";
			// s and ou are emptied for each line, so a line whose range does not fit leaves that
			// value empty.
			string[] s = new string[MyFunctions.MyBolumTable.Rows.Count];

			// dr1 only receives SabitListe lookups further down.
			MyTxtTable = new DataTable();
			DataTable dr1 = new DataTable();

			//  ilk kolon katılımcı notu için
			MyTxtTable.Columns.Add("KatilimciNo", System.Type.GetType("System.String"));
			// Makes n answer columns, where n is the number of MyBolumTable rows. Element i-1 of s
			// goes to column Cevaplar i.
			for (int i = 1; i <= MyFunctions.MyBolumTable.Rows.Count; i++)

				// açılacak okuma bölümü sayısı kadar sütun eklenir
				MyTxtTable.Columns.Add("Cevaplar" + i.ToString(), System.Type.GetType("System.String"));

			// Every line adds one grid row, even when none of its ranges fit. Values that were not
			// filled stay unset for that row.
			foreach (string Satir in Satirlar)
			{
				ou = "";
				s = new string[MyFunctions.MyBolumTable.Rows.Count];
				// ilgili satırdaki katılımcı notunu alır
				if (Information.IsNumeric(txtOgrenciNoIlk.Text) & Information.IsNumeric(txtOgrenciNoSon.Text))
				{
					// Ilk must be nonnegative and below Son, and Son must not pass the line
					// length. Son is an exclusive end, so Son minus Ilk is the field length.
					if (System.Convert.ToInt32(txtOgrenciNoIlk.Text) < System.Convert.ToInt32(txtOgrenciNoSon.Text) & System.Convert.ToInt32(txtOgrenciNoSon.Text) <= Satir.Length & System.Convert.ToInt32(txtOgrenciNoIlk.Text) >= 0)
					{
						// For the line "0123456789", Ilk 3 and Son 8 give "34567".
						ou = Satir.Substring(System.Convert.ToInt32(txtOgrenciNoIlk.Text), System.Convert.ToInt32(txtOgrenciNoSon.Text) - System.Convert.ToInt32(txtOgrenciNoIlk.Text));

						// sistemdeki kayrıtları otomatik doldur
						if (QuariDor.Properties.Settings.Default.EkSabitListe & ou.Length > 0)
						{
							// Runs only when the EkSabitListe setting is on and a number was
							// found. A numeric number also matches its Val form, so "007" matches
							// a stored "7" as well.
							str = "Select * from SabitListe where KatilimciNo=@KatilimciNo";

							if (Information.IsNumeric(ou))
								str = "Select * from SabitListe where (KatilimciNo=@KatilimciNoSayi or KatilimciNo=@KatilimciNo)";

							SqlDataAdapter daT = new SqlDataAdapter(str, MyFunctions.MyConn);
							daT.SelectCommand.Parameters.AddWithValue("@KatilimciNo", ou);
							daT.SelectCommand.Parameters.AddWithValue("@KatilimciNoSayi", (Conversion.Val(ou)).ToString());

							dr1 = new DataTable();

							daT.Fill(dr1);

							// Only the first matching row is used. Each of its columns fills the
							// first MyBolumTable row whose SabitListe value equals that column
							// name. A text range that fits, applied below, overwrites that value.
							if (dr1.Rows.Count > 0)
							{
								foreach (DataColumn dc in dr1.Columns)
									foreach (DataRow soru in MyFunctions.MyBolumTable.Select("SabitListe='" + dc.ColumnName + "'").Take(1))
										s[MyFunctions.MyBolumTable.Rows.IndexOf(soru)] = dr1.Rows[0].Field<string>(dc.ColumnName);
							}
						}
					}
				}

				// 1. Bölümün cevaplarını alır
				if (Information.IsNumeric(txtCevaplar1Ilk.Text) & Information.IsNumeric(txtCevaplar1Son.Text))
				{
					// Uses the same three range checks as the participant number.
					if (Conversion.Val(txtCevaplar1Ilk.Text) < Conversion.Val(txtCevaplar1Son.Text) & Conversion.Val(txtCevaplar1Son.Text) <= Satir.Length & Conversion.Val(txtCevaplar1Ilk.Text) >= 0)
						s[0] = Satir.Substring(System.Convert.ToInt32(txtCevaplar1Ilk.Text), System.Convert.ToInt32(txtCevaplar1Son.Text) - System.Convert.ToInt32(txtCevaplar1Ilk.Text));
				}


				// Rows 2 to n read the boxes created on load, looked up by name.
				for (int i = 2; i <= MyFunctions.MyBolumTable.Rows.Count; i++)
				{
					if (Information.IsNumeric(((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Ilk"]).Text) & Information.IsNumeric(((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Son"]).Text))
					{
						if (Conversion.Val(((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Ilk"]).Text) < Conversion.Val(((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Son"]).Text) & Conversion.Val(((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Son"]).Text) <= Satir.Length & Conversion.Val(((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Ilk"]).Text) >= 0)
							s[i - 1] = (Satir.Substring(System.Convert.ToInt32(((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Ilk"]).Text), System.Convert.ToInt32(((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Son"]).Text) - System.Convert.ToInt32(((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Ilk"]).Text)));
					}
				}

				MyTxtTable.Rows.Add();
				MyTxtTable.Rows[MyTxtTable.Rows.Count - 1]["KatilimciNo"] = ou;
				for (int i = 1; i <= MyFunctions.MyBolumTable.Rows.Count; i++)
					MyTxtTable.Rows[MyTxtTable.Rows.Count - 1]["Cevaplar" + i.ToString()] = s[i - 1];

			}

			prbDurum.Value += 1;


			// Auto-sizing is off while the table is bound and the headers renamed. It is turned
			// back on afterwards, so widths are computed against the final headers.
			dgvVeri.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;

			dgvVeri.DataSource = MyTxtTable;

			// Grid column 0 is KatilimciNo, so grid column i shows Cevaplar i under the SoruAdi of
			// MyBolumTable row i-1.
			for (int i = 1; i <= MyFunctions.MyBolumTable.Rows.Count; i++)
				dgvVeri.Columns[i].HeaderText = MyFunctions.MyBolumTable.Rows[i - 1].Field<string>("SoruAdi");

			dgvVeri.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

			this.Cursor = Cursors.Default;
			prbDurum.Value = 0;


			// grid'te kaç kayıt var bunlar gösterilir.
			lblDurum.Text = "Listelenen kayıt sayısı:" + dgvVeri.Rows.Count.ToString() + "    Seçilen kayıt sayısı:" + dgvVeri.SelectedRows.Count.ToString();
		}


		/// <summary>
		/// Saves only the selected grid rows, asking the user for confirmation first.
		/// </summary>
		private void CmdKaydet_Click(object sender, EventArgs e)
		{
			if (dgvVeri.Rows.Count == 0)
			{
				Interaction.MsgBox("Henüz hiç bir veriyi tabloya aktarmadınız. Önce yukarıdaki 'LiStele' butonunu tıklayarak metin dosyasındaki veriyü üstteki tabloya aktarmalısınız.", MsgBoxStyle.OkOnly, "Uyarı");
				return;
			}
			if (dgvVeri.SelectedRows.Count == 0)
			{
				Interaction.MsgBox("Lütfen aktarılacak kayıtları seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
				return;
			}


			string str = "";
			FrmMain Fr = (FrmMain)Application.OpenForms["FrmMain"];

			// sınava aktarılacak veri sayısı bulunur.
			str = "Select count(*) from Katilimcilar where UygulamaId=" + MyFunctions.UygulamaId.ToString();
			SqlDataAdapter da = new SqlDataAdapter(str, MyFunctions.MyConn);
			DataTable dr = new DataTable();
			da.Fill(dr);

			// Participants already in the current UygulamaId plus the selected rows. count(*)
			// comes back as int.
			long kytsay = dr.Rows[0].Field<int>(0) + dgvVeri.SelectedRows.Count;

			// sınava aktarılacak veri sayısı belirli bir sayıyı geçerse ve uygulama lisanlı değilse
			// kullanıcı kayıt olması gerektiğini belirten bir mesaj aşağıdaki kullanıcıı mesaj ekranı gösterilir.
			COwnerRegistration Reg = new COwnerRegistration();
			string str1 = Interaction.GetSetting("QuariDor", "Lisans", "KayitKodu", "");
			string str2 = Interaction.GetSetting("QuariDor", "Lisans", "LisansNo", "");
			string str3 = Interaction.GetSetting("QuariDor", "Lisans", "LisansTuru", "");
			// If the check on the three stored settings fails and this total reaches 10, nothing
			// is saved. For example, 7 existing plus 3 selected gives 10. Answering Yes opens
			// FrmKyt with two of the stored values filled in.
			if (!Reg.IsKeyOK(str1, str2 + str3, MyFunctions.MySeriNo))
			{
				if (kytsay >= 10)
				{
					Reg = null;
					if (Interaction.MsgBox("Programın demo sürümünü kullanıyorsunuz. Demo sürümden en fazla 10 öğrenci kaydı yapabilirsiniz. Şimdi kayıt olmak ister misiniz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.Yes)
					{
						FrmKyt Frl = new FrmKyt();
						Frl.Show(this);
						Frl.txtOwner.Text = str2;
						Frl.txtKayitKodu.Text = str1;

					}
					return;

				}
			}
			else
			{
				Reg = null;
			}

			// seçilen kayıtların programa kaydedilip kaydedilmeyeceği soruluyor 
			if (Interaction.MsgBox("Seçtiğiniz " + dgvVeri.SelectedRows.Count.ToString() + " adet kayıt sınava aktarılacak. Bunu yapmayı gerçekten istiyor musunuz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.No)
				return;

			this.Cursor = Cursors.WaitCursor;

			prbDurum.Maximum = dgvVeri.SelectedRows.Count + 2;
			prbDurum.Value = 0;

			// Each selected row is sent as its own batch.
			foreach (DataGridViewRow dr1 in dgvVeri.SelectedRows)
			{
				int c = 0;
				long K = 0;
				string katsoc = "";
				string kn = "";
				string[] s = new string[MyOkunacakBolumler.Length];

				// satırdaki katılımcı no alınıyor
				kn = Interaction.IIf(dr1.Cells["KatilimciNo"].Value.ToString() != "", dr1.Cells["KatilimciNo"].Value.ToString(), "").ToString();

				// okunacak bölümler için ile cevapları alınıyor
				c = 0;
				foreach (long I in MyOkunacakBolumler)
				{
					// Looks up the section's SoruTuru and SoruSayisi by id. dr2[0] expects the id
					// to exist.
					DataRow[] dr2 = MyFunctions.MyBolumTable.Select("Id=" + I.ToString());
					s[c] = dr1.Cells["Cevaplar" + (c + 1).ToString()].Value.ToString();

					// eğer okuma tipi test değilse cevaplar standart bir format haline getirilir ki buna bilgisayar ile
					// okuma denilmektedir.
					if (dr2[0].Field<int>("SoruTuru") != 0)
					{
						// For nonzero SoruTuru, the answer is cut or space-padded to SoruSayisi
						// characters. With SoruSayisi 4, "ABCDE" becomes "ABCD" and "AB" becomes
						// "AB  ".
						if (s[c].Length >= dr2[0].Field<int>("SoruSayisi"))
							s[c] = s[c].Substring(0, dr2[0].Field<int>("SoruSayisi"));
						else
						{
							for (int i = s[c].Length + 1; i <= dr2[0].Field<int>("SoruSayisi"); i++)
								s[c] = s[c] + " ";
						}
						string st = "";
						// Every character is then followed by ss, so each answer character takes a
						// slot of equal width.
						string ss = "                                       ";
						for (int i = 1; i <= s[c].Length; i++)
							st = st + s[c].Substring(i - 1, 1) + ss;
						s[c] = st;
					}

					c = c + 1;
				}

				c = 0;
				str = "Begin tran; ";
				// With KayitGuncelle on, an existing participant with the same trimmed number is
				// reused and K holds its Id. Otherwise a new participant row is inserted and K
				// stays 0.
				if (QuariDor.Properties.Settings.Default.KayitGuncelle)
				{
					katsoc = "Select Id from Katilimcilar where UygulamaId=" + MyFunctions.UygulamaId.ToString() + " and KatilimciNo=@KatilimciNo";
					da = new SqlDataAdapter(katsoc, MyFunctions.MyConn);
					da.SelectCommand.Parameters.AddWithValue("@KatilimciNo", Strings.Trim(kn));
					dr = new DataTable();
					da.Fill(dr);
					if (dr.Rows.Count > 0)
					{
						K = dr.Rows[0].Field<long>("Id");
					}
					else
						str = str + "Insert into Katilimcilar(AnketId,UygulamaId,KatilimciNo) values(" + MyFunctions.AnketId + "," + MyFunctions.UygulamaId + ",@KatilimciNo); ";
				}
				else
					str = str + "Insert into Katilimcilar(AnketId,UygulamaId,KatilimciNo) values(" + MyFunctions.AnketId + "," + MyFunctions.UygulamaId + ",@KatilimciNo); ";

				c = 0;
				foreach (long I in MyOkunacakBolumler)
				{
					c = c + 1;
					// For a reused participant, the old answers for this section are deleted at
					// once, outside the batch, and then reinserted with K. For a new participant,
					// KatilimciId is taken as the largest Id in Katilimcilar.
					if (K != 0)
					{
						katsoc = "Delete from KatilimciCevaplar where SoruId=" + I.ToString() + " and UygulamaId=" + MyFunctions.UygulamaId + " and KatilimciId=" + K.ToString();
						SqlCommand cm = new SqlCommand(katsoc, MyFunctions.MyConn);
						cm.ExecuteNonQuery();
						str = str + "insert into KatilimciCevaplar(AnketId,UygulamaId,KatilimciId,SoruId,Cevap) values(" + MyFunctions.AnketId + "," + MyFunctions.UygulamaId + "," + K.ToString() + "," + I.ToString() + ",@Cevap" + c.ToString() + "); ";
					}
					else
						str += "insert into KatilimciCevaplar(AnketId,UygulamaId,KatilimciId,SoruId,Cevap) values(" + MyFunctions.AnketId + "," + MyFunctions.UygulamaId + ",(Select Max(Id) from Katilimcilar)," + I.ToString() + ",@Cevap" + c.ToString() + "); ";
				}
				str = str + "Commit tran; ";
				// The batch uses @KatilimciNo and @Cevap1 to @Cevapn. @Cevap c holds s[c-1], so
				// both loops must number the sections the same way.
				SqlCommand com = new SqlCommand(str, MyFunctions.MyConn);
				com.Parameters.AddWithValue("@KatilimciNo", Strings.Trim(kn));

				c = 0;
				foreach (long I in MyOkunacakBolumler)
				{
					c = c + 1;
					com.Parameters.AddWithValue("@Cevap" + c.ToString(), s[c - 1]);
				}

				// 0 means the command may run without a time limit.
				com.CommandTimeout = 0;
				com.ExecuteNonQuery();

				prbDurum.Value += 1;
			}

			prbDurum.Value += 1;
			prbDurum.Value += 1;

            (Application.OpenForms["FrmMain"] as FrmMain).KayitListele("");
             
			prbDurum.Value = 0;
			this.Cursor = Cursors.Default;

			Interaction.MsgBox("Kayıtlar başarıyla aktarılmıştır.", MsgBoxStyle.OkOnly, "İşlem");
            // After closing, dgvAnket's Tag on FrmMain is cleared and the list is loaded again.
            Close();

            (Fr.Controls.Find("dgvAnket", true).FirstOrDefault() as Control).Tag = "";
			Fr.KayitListele("");
		}

		/// <summary>
		/// Reads section KatilimciNo and sections Cevaplar1 to Cevaplarn, each with keys Ilk and
		/// Son. Sections beyond the current row count are ignored.
		/// </summary>
		private void CmdAyarYukle_Click(object sender, EventArgs e)
		{
			OpenFileDialog df = new OpenFileDialog();
			df.Filter = "INI Dosyaları|*.ini";
			if (df.ShowDialog() == System.Windows.Forms.DialogResult.OK & df.FileName != null)
			{
				txtOgrenciNoIlk.Text = modINI.IniReadValue("KatilimciNo", "Ilk", df.FileName);
				txtOgrenciNoSon.Text = modINI.IniReadValue("KatilimciNo", "Son", df.FileName);

				for (int i = 1; i <= MyFunctions.MyBolumTable.Rows.Count; i++)
				{
					((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Ilk"]).Text = modINI.IniReadValue("Cevaplar" + i.ToString(), "Ilk", df.FileName);
					((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Son"]).Text = modINI.IniReadValue("Cevaplar" + i.ToString(), "Son", df.FileName);
				}
			}
		}

		/// <summary>
		/// Writes the same sections and keys that CmdAyarYukle_Click reads, so a saved file loads
		/// back into the same boxes.
		/// </summary>
		private void CmdAyarKaydet_Click(object sender, EventArgs e)
		{
			SaveFileDialog df = new SaveFileDialog();
			df.Filter = "INI Dosyaları|*.ini";
			if (df.ShowDialog() == System.Windows.Forms.DialogResult.OK & df.FileName != null)
			{
				modINI.writeIni(df.FileName, "KatilimciNo", "Ilk", txtOgrenciNoIlk.Text);
				modINI.writeIni(df.FileName, "KatilimciNo", "Son", txtOgrenciNoSon.Text);
				modINI.writeIni(df.FileName, "Cevaplar1", "Ilk", txtCevaplar1Ilk.Text);
				modINI.writeIni(df.FileName, "Cevaplar1", "Son", txtCevaplar1Son.Text);

				for (int i = 2; i <= MyFunctions.MyBolumTable.Rows.Count; i++)
				{
					modINI.writeIni(df.FileName, "Cevaplar" + i.ToString(), "Ilk", ((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Ilk"]).Text);
					modINI.writeIni(df.FileName, "Cevaplar" + i.ToString(), "Son", ((TextBox)pnlAlanlar.Controls["txtCevaplar" + i.ToString() + "Son"]).Text);
				}
			}
		}

		/// <summary>
		/// FrmMain is re-enabled however this form is closed.
		/// </summary>
		private void FrmTxtAl_FormClosed(object sender, FormClosedEventArgs e)
		{
			Application.OpenForms["FrmMain"].Enabled = true;

		}

		/// <summary>
		/// Same as mnuCevaplar, but fills the participant-number boxes.
		/// </summary>
		private void ÖğrenciNoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (txtYukle.SelectedText == null)
				return;
			txtOgrenciNoIlk.Text = txtYukle.SelectionStart.ToString();
			txtOgrenciNoSon.Text = (txtYukle.SelectionStart + txtYukle.SelectionLength).ToString();
		}


		private void CmdKapat_Click(object sender, EventArgs e)
		{
			Close();
		}

		public FrmTxtAl()
		{
			InitializeComponent();
		}
	}
}
