/*
 * Defines a block of rows and columns on the current optical form for one question, or for the
 * extra "Katılımcı No" entry, along with the label read from each position, and saves it to
 * Alanlar. Load fills the question list. In edit mode it loads the stored field; otherwise it
 * takes the counts from the parent FrmFormTanitim's selection and calls sbDegerDoldur. The count,
 * direction and question handlers return unless their control has focus, so values the code sets
 * itself do not rebuild the grid again. Kaydet checks the block against MyFunctions.MyOptikForm,
 * writes the row, reloads the parent's dgvAlan, redraws it and closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace QuariDor.FormTanitim
{
	public partial class FrmAlanEkle : Form
	{
		public FrmAlanEkle()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Question set whose Sorular rows Load lists in the combo, ordered by SiraNo.
		/// </summary>
		public long AnketId;
		public long SoruId;
		/// <summary>
		/// When true the form edits the Alanlar row whose Id is in the parent's current dgvAlan
		/// row, and the question cannot be changed.
		/// </summary>
		public bool AlanDuzenle = false;
		public long FormId;

		/// <summary>
		/// Rebuilds the one-row value grid. For a selected question whose SoruTuru is not 0, the
		/// counts come from the question and are locked: in row reading, rows = SoruSayisi and
		/// columns = SecenekSayisi, and otherwise the two are swapped. The grid gets one column per
		/// option, and the Secenekler rows fill those cells. In all other cases the grid width is
		/// the column count in row reading and the row count otherwise, and it is filled with
		/// default labels.
		/// </summary>
		private void sbDegerDoldur()
		{
			txtSatirSayisi.Enabled = true;
			txtSutunSayisi.Enabled = true;
			cmdOzelDuzen.Enabled = true;
			dgvDegerler.Enabled = true;
			dgvDegerler.Columns.Clear();
			dgvDegerler.Rows.Clear();
			int sayi = 0;
			string degerler;
			if (cmbAlanAdi.SelectedIndex != -1)
			{
				string sql = "Select * from Sorular where Id=" + cmbAlanAdi.SelectedValue?.ToString();
				var da = new SqlDataAdapter(sql, MyFunctions.MyConn);
				var tablo = new DataTable();
				da.Fill(tablo);
				if (tablo.Rows.Count > 0 && tablo.Rows[0].Field<int>("SoruTuru") != 0)
				{
					// When the user is toggling the box it has focus, so their choice stands.
					// Otherwise a typed question forces row reading; the resulting CheckedChanged
					// returns at once because the box is not focused.
					if (!chkSatirdanOku.Focused)
						chkSatirdanOku.Checked = true;
					if (chkSatirdanOku.Checked)
					{
						txtSatirSayisi.Value = tablo.Rows[0].Field<int>("SoruSayisi");
						txtSutunSayisi.Value = tablo.Rows[0].Field<int>("SecenekSayisi");
						sayi = (int)txtSutunSayisi.Value;
					}
					else
					{
						txtSutunSayisi.Value = tablo.Rows[0].Field<int>("SoruSayisi");
						txtSatirSayisi.Value = tablo.Rows[0].Field<int>("SecenekSayisi");
						sayi = (int)txtSatirSayisi.Value;
					}
					txtSatirSayisi.Enabled = false;
					txtSutunSayisi.Enabled = false;
					dgvDegerler.Enabled = false;
					cmdOzelDuzen.Enabled = false;
					// A question with no options leaves the grid with no columns.
					if (sayi == 0)
						return;
					for (int i = 1, loopTo = sayi; i <= loopTo; i++)
						dgvDegerler.Columns.Add(i.ToString(), i.ToString());
					if (tablo.Rows[0].Field<int>("SecenekSayisi") > 0)
					{
						sql = "Select * from Secenekler where SoruId=" + cmbAlanAdi.SelectedValue?.ToString();
						da = new SqlDataAdapter(sql, MyFunctions.MyConn);
						var tablo2 = new DataTable();
						da.Fill(tablo2);
						dgvDegerler.Rows.Add();
						int i2 = 0;
						foreach (DataRow secenek in tablo2.Rows)
						{
							// Options fill row 0 left to right in the order the query returns
							// them.
							dgvDegerler.Rows[0].Cells[i2].Value = secenek.Field<string>("Secenek");
							i2++;
						}
						cmdOzelDuzen.Enabled = false;
						return;
					}
				}
			}
			// Reached when nothing is selected, the query finds no row, or the question's type is
			// 0.
			if (chkSatirdanOku.Checked)
				sayi = (int)txtSutunSayisi.Value;
			else
				sayi = (int)txtSatirSayisi.Value;
			if (sayi == 0)
				return;
			for (int i = 1, loopTo1 = sayi; i <= loopTo1; i++)
				dgvDegerler.Columns.Add(i.ToString(), i.ToString());
			dgvDegerler.Rows.Add();
			degerler = "";
			// Only widths 3, 4, 5, 10, 23 and 29 get default labels. For example, width 5 gives A,
			// B, C, D, E, and width 10 gives the digits 0 to 9. Any other width leaves the cells
			// empty, so Kaydet refuses until the user fills them.
			if (sayi == 4)
				degerler = "ABCD";
			if (sayi == 5)
				degerler = "ABCDE";
			if (sayi == 3)
				degerler = "ABC";
			if (sayi == 10)
				degerler = "0123456789";
			if (sayi == 29)
				degerler = "ABCÇDEFGĞHIİJKLMNOÖPRSŞTUÜVYZ";
			if (sayi == 23)
				degerler = "ABCDEFGHIJKLMNOPRSTUVYZ";
			if (degerler.Length == 0)
				return;
			for (int i = 1, loopTo2 = dgvDegerler.Columns.Count; i <= loopTo2; i++)
			{
				if (degerler.Length < i)
					return;
				dgvDegerler.Rows[0].Cells[i - 1].Value = degerler.Substring(i - 1, 1);
			}
		}

		/// <summary>
		/// The parent must be open under the name FrmFormTanitim, because its selection and grid
		/// are read without a null check.
		/// </summary>
		private void FrmAlanEkle_Load(object sender, EventArgs e)
		{
			var MyFrm = (FrmFormTanitim)Application.OpenForms["FrmFormTanitim"];
			string sql = "Select Id,SoruAdi from Sorular where AnketId=" + AnketId.ToString() + " order by SiraNo";
			var da = new SqlDataAdapter(sql, MyFunctions.MyConn);
			var tablo = new DataTable();
			da.Fill(tablo);
			// Appends a synthetic entry with Id 0 at the end of the list. The refresh query in
			// cmdKaydet_Click maps SoruId 0 back to this same name.
			tablo.Rows.Add();
			tablo.Rows[tablo.Rows.Count - 1]["Id"] = 0;
			tablo.Rows[tablo.Rows.Count - 1]["SoruAdi"] = "Katılımcı No";
			cmbAlanAdi.DataSource = tablo;
			cmbAlanAdi.ValueMember = "Id";
			cmbAlanAdi.DisplayMember = "SoruAdi";
			if (AlanDuzenle)
			{
				// Edit mode builds the grid itself rather than calling sbDegerDoldur, so the
				// stored values are shown instead of defaults.
				sql = "Select * from Alanlar where Id=" + MyFrm.dgvAlan.CurrentRow.Cells["Id"].Value?.ToString();
				da = new SqlDataAdapter(sql, MyFunctions.MyConn);
				var tablo2 = new DataTable();
				da.Fill(tablo2);
				cmbAlanAdi.Enabled = false;
				if (tablo2.Rows.Count > 0)
				{
					sql = "Select * from Sorular where Id=" + tablo2.Rows[0].Field<int>("SoruId").ToString();
					da = new SqlDataAdapter(sql, MyFunctions.MyConn);
					var tablo3 = new DataTable();
					da.Fill(tablo3);
					if (tablo3.Rows.Count > 0)
					{
						if (tablo3.Rows[0].Field<int>("SoruTuru") != 0)
						{
							txtSatirSayisi.Enabled = false;
							txtSutunSayisi.Enabled = false;
							cmdOzelDuzen.Enabled = false;
						}
					}
					// These assignments raise SelectedIndexChanged and ValueChanged, but those
					// handlers return because the controls are not focused, so the grid built
					// below is not overwritten.
					cmbAlanAdi.SelectedValue = (long)tablo2.Rows[0].Field<int>("SoruId");
					txtSutunSayisi.Value = tablo2.Rows[0].Field<int>("SutunSayisi");
					txtSatirSayisi.Value = tablo2.Rows[0].Field<int>("SatirSayisi");
					if (tablo2.Rows[0].Field<string>("SatirdanOku") == "Evet")
					{
						chkSatirdanOku.Checked = true;
						for (int i = 1, loopTo = (int)txtSutunSayisi.Value; i <= loopTo; i++)
							dgvDegerler.Columns.Add(i.ToString(), i.ToString());
					}
					else
					{
						chkSatirdanOku.Checked = false;
						for (int i = 1, loopTo1 = (int)txtSatirSayisi.Value; i <= loopTo1; i++)
							dgvDegerler.Columns.Add(i.ToString(), i.ToString());
					}
					dgvDegerler.Rows.Add();
					string[] deg;
					// Stored values are joined by "|". Only min(columns, parts) cells are filled,
					// so "A|B|C" with 4 columns leaves the fourth cell empty.
					deg = Strings.Split(tablo2.Rows[0].Field<string>("Degerler"), "|");
					for (int i = 1, loopTo2 = Math.Min(dgvDegerler.Columns.Count, deg.Length); i <= loopTo2; i++)
						dgvDegerler.Rows[0].Cells[i - 1].Value = deg[i - 1];
					if (tablo2.Rows[0].Field<string>("TersAlan") == "Evet")
						chkTersAlan.Checked = true;
					// For fields whose name starts with "Cevap", the reverse box is relabelled to
					// reverse the reading order.
					if (cmbAlanAdi.Text.Length >= 5)
					{
						if (cmbAlanAdi.Text.Substring(0, 5) == "Cevap")
							chkTersAlan.Text = "Okuma sırasını tersine çevir.";
					}
				}
			}
			else
			{
				// New field: nothing is selected, the counts follow the parent's selected block,
				// and the grid gets the default labels for that width.
				cmbAlanAdi.SelectedIndex = -1;
				txtSatirSayisi.Value = MyFrm.SecimSatirSayisi;
				txtSutunSayisi.Value = MyFrm.SecimSutunSayisi;
				sbDegerDoldur();
			}
		}

		/// <summary>
		/// Checks run in this order: a question is chosen (new mode only), the question has no
		/// field yet, every value cell is set, and the block fits the form. Any failure shows a
		/// message and leaves the form open.
		/// </summary>
		private void cmdKaydet_Click(object sender, EventArgs e)
		{
			string sql = "";
			if (!AlanDuzenle & cmbAlanAdi.Enabled & cmbAlanAdi.SelectedIndex == -1)
			{
				if (cmbAlanAdi.Text.Length > 0)
				{
					Interaction.MsgBox(cmbAlanAdi.Text + " geçerli bir alan adı değil. Lütfen listeden seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
				}
				else
					Interaction.MsgBox("Lütfen alan adını seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
			}
			else
			{
				var MyFrm = (FrmFormTanitim)Application.OpenForms["FrmFormTanitim"];
				if (!AlanDuzenle)
				{
					// The duplicate check runs only for new fields, against every SoruId currently
					// shown in the parent grid.
					foreach (DataGridViewRow Satir in MyFrm.dgvAlan.Rows)
					{
						if (Satir.Cells["SoruId"].Value.ToString() == cmbAlanAdi.SelectedValue.ToString())
						{
							Interaction.MsgBox("Daha önce bu soru için alan eklemişsiniz.", MsgBoxStyle.OkOnly, "Uyarı");
							return;
						}
					}
				}

				foreach (DataGridViewColumn sutun in dgvDegerler.Columns)
				{
					// Only null cells are rejected, and cells the menu or defaults never reached
					// stay null.
					if (dgvDegerler.Rows[0].Cells[sutun.Index].Value == null)
					{
						Interaction.MsgBox("Lütfen değerleri giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
						return;
					}
				}

				// Rows run from SecimSatir downward and must stay within 1..BarkodSayisi. Columns
				// run rightward from SecimSutun when BarkodYeri is "Sol" and leftward otherwise.
				// For example, with SecimSutun 10 and 3 columns not on "Sol", columns 10, 9 and 8
				// must each lie in 1..SutunSayisi.
				for (int i = MyFrm.SecimSatir, loopTo = (int)(MyFrm.SecimSatir + txtSatirSayisi.Value - 1); i <= loopTo; i++)
				{
					if (i > MyFunctions.MyOptikForm.BarkodSayisi | i < 1)
					{
						Interaction.MsgBox("Verdiğiniz satır sayısı form boyutunu aşıyor.", MsgBoxStyle.OkOnly, "Uyarı");
						return;
					}

					for (int k = MyFrm.SecimSutun, loopTo1 = (int)(MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? MyFrm.SecimSutun + txtSutunSayisi.Value - 1 : MyFrm.SecimSutun - txtSutunSayisi.Value + 1); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? k <= loopTo1 : k >= loopTo1; k += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
					{
						if (k < 1 | k > MyFunctions.MyOptikForm.SutunSayisi)
						{
							Interaction.MsgBox("Verdiğiniz sütun sayısı form boyutunu aşıyor.", MsgBoxStyle.OkOnly, "Uyarı");
							return;
						}
					}
				}

				if (!AlanDuzenle)
				{
					// The position stored is the parent's current selection. FormId comes from
					// MyOptikForm.Id, and OzelAlan is always written as "Hayir" here.
					sql = "Insert into Alanlar(FormId,SoruId,Satir,Sutun,SatirSayisi,SutunSayisi,SatirdanOku,Degerler,OzelAlan,TersAlan) Values (" + MyFunctions.MyOptikForm.Id.ToString() + "," + cmbAlanAdi.SelectedValue?.ToString() + "," + MyFrm.SecimSatir + "," + MyFrm.SecimSutun + "," + txtSatirSayisi.Value.ToString() + "," + txtSutunSayisi.Value.ToString() + ",N'" + (chkSatirdanOku.Checked ? "Evet" : "Hayir") + "',@Degerler,N'Hayir','" + (chkTersAlan.Checked ? "Evet" : "Hayir") + "')";
					string deger = "";
					// Produces a single string like "A|B|C|D", using the separator Load splits on.
					// Numeric cells from the menu are written as their text.
					foreach (DataGridViewColumn sutun in dgvDegerler.Columns)
						deger += Interaction.IIf(deger.Length > 0, "|", "")?.ToString() + dgvDegerler.Rows[0].Cells[sutun.Index].Value?.ToString();
					var DBCmd = new SqlCommand(sql, MyFunctions.MyConn);
					DBCmd.Parameters.AddWithValue("@Degerler", deger);
					DBCmd.ExecuteNonQuery();
				}
				else
				{
					// Editing keeps the stored question and position and rewrites only the counts,
					// direction, values and flags.
					sql = "Update Alanlar set SatirSayisi=" + txtSatirSayisi.Value.ToString() + ", SutunSayisi=" + txtSutunSayisi.Value.ToString() + ", SatirdanOku=N'" + (chkSatirdanOku.Checked ? "Evet" : "Hayir") + "',Degerler=@Degerler,OzelAlan=N'Hayir',TersAlan='" + (chkTersAlan.Checked ? "Evet" : "Hayir") + "' where Id=" + MyFrm.dgvAlan.CurrentRow.Cells["Id"].Value?.ToString();
					string deger = "";
					foreach (DataGridViewColumn sutun in dgvDegerler.Columns)
						deger += Interaction.IIf(deger.Length > 0, "|", "")?.ToString() + dgvDegerler.Rows[0].Cells[sutun.Index].Value?.ToString();
					var DBCmd = new SqlCommand(sql, MyFunctions.MyConn);
					DBCmd.Parameters.AddWithValue("@Degerler", deger);
					DBCmd.ExecuteNonQuery();
				}

				// The computed SoruAdi is the last column of the result, which is the only one
				// left visible below.
				sql = "Select Alanlar.*,(case when Alanlar.SoruId=0 then N'Katılımcı No' else Sorular.SoruAdi end) as SoruAdi from Alanlar left join Sorular on Alanlar.SoruId=Sorular.Id where FormId=" + MyFunctions.MyOptikForm.Id.ToString();
				var da = new SqlDataAdapter(sql, MyFunctions.MyConn);
				var tablo = new DataTable();
				da.Fill(tablo);
				MyFrm.dgvAlan.DataSource = tablo;
				foreach (DataGridViewColumn col in MyFrm.dgvAlan.Columns)
					col.Visible = false;
				MyFrm.dgvAlan.Columns[MyFrm.dgvAlan.ColumnCount - 1].Visible = true;
				// Mono sizes the Fill column again only on layout.
				MyFrm.dgvAlan.PerformLayout();
				// Closing raises FormClosed, which re-enables the parent.
				MyFrm.sbAlanCiz();
				Close();
			}
		}

		/// <summary>
		/// The two checks are exclusive, so the grid is rebuilt once: as wide as the column count
		/// in row reading, and as the row count otherwise. Cells get integers 1..n, so 4 columns
		/// give 1, 2, 3, 4.
		/// </summary>
		private void BirdenBaşlaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!chkSatirdanOku.Checked)
			{
				dgvDegerler.Columns.Clear();
				dgvDegerler.Rows.Clear();
				for (int i = 1, loopTo = (int)txtSatirSayisi.Value; i <= loopTo; i++)
					dgvDegerler.Columns.Add(i.ToString(), i.ToString());
				dgvDegerler.Rows.Add();
			}

			if (chkSatirdanOku.Checked)
			{
				dgvDegerler.Columns.Clear();
				dgvDegerler.Rows.Clear();
				for (int i = 1, loopTo1 = (int)txtSutunSayisi.Value; i <= loopTo1; i++)
					dgvDegerler.Columns.Add(i.ToString(), i.ToString());
				dgvDegerler.Rows.Add();
			}

			for (int i = 0, loopTo2 = dgvDegerler.Columns.Count - 1; i <= loopTo2; i++)
				dgvDegerler.Rows[0].Cells[i].Value = i + 1;
		}

		/// <summary>
		/// Same rebuild, but headers and integer values start at 0: 4 columns give 0, 1, 2, 3.
		/// </summary>
		private void SıfırdanBaşlaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!chkSatirdanOku.Checked)
			{
				dgvDegerler.Columns.Clear();
				dgvDegerler.Rows.Clear();
				for (int i = 0, loopTo = (int)(txtSatirSayisi.Value - 1); i <= loopTo; i++)
					dgvDegerler.Columns.Add(i.ToString(), i.ToString());
				dgvDegerler.Rows.Add();
			}

			if (chkSatirdanOku.Checked)
			{
				dgvDegerler.Columns.Clear();
				dgvDegerler.Rows.Clear();
				for (int i = 0, loopTo1 = (int)(txtSutunSayisi.Value - 1); i <= loopTo1; i++)
					dgvDegerler.Columns.Add(i.ToString(), i.ToString());
				dgvDegerler.Rows.Add();
			}

			for (int i = 0, loopTo2 = dgvDegerler.Columns.Count - 1; i <= loopTo2; i++)
				dgvDegerler.Rows[0].Cells[i].Value = i;
		}

		/// <summary>
		/// Fills with the 29-letter sequence. Columns beyond 29 stay null, so Kaydet rejects the
		/// grid until they are filled.
		/// </summary>
		private void TürkçeKarakterlerDahilToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!chkSatirdanOku.Checked)
			{
				dgvDegerler.Columns.Clear();
				dgvDegerler.Rows.Clear();
				for (int i = 1, loopTo = (int)txtSatirSayisi.Value; i <= loopTo; i++)
					dgvDegerler.Columns.Add(i.ToString(), i.ToString());
				dgvDegerler.Rows.Add();
			}

			if (chkSatirdanOku.Checked)
			{
				dgvDegerler.Columns.Clear();
				dgvDegerler.Rows.Clear();
				for (int i = 1, loopTo1 = (int)txtSutunSayisi.Value; i <= loopTo1; i++)
					dgvDegerler.Columns.Add(i.ToString(), i.ToString());
				dgvDegerler.Rows.Add();
			}

			string degerler = "ABCÇDEFGĞHIİJKLMNOÖPRSŞTUÜVYZ";
			for (int i = 0, loopTo2 = dgvDegerler.Columns.Count - 1; i <= loopTo2; i++)
			{
				if (i >= degerler.Length)
					return;
				dgvDegerler.Rows[0].Cells[i].Value = degerler.Substring(i, 1);
			}
		}

		/// <summary>
		/// Fills with the 23-letter sequence that leaves out Turkish-specific letters. Columns
		/// beyond 23 stay null.
		/// </summary>
		private void TürkçeKarakterlerHariçToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!chkSatirdanOku.Checked)
			{
				dgvDegerler.Columns.Clear();
				dgvDegerler.Rows.Clear();
				for (int i = 1, loopTo = (int)txtSatirSayisi.Value; i <= loopTo; i++)
					dgvDegerler.Columns.Add(i.ToString(), i.ToString());
				dgvDegerler.Rows.Add();
			}

			if (chkSatirdanOku.Checked)
			{
				dgvDegerler.Columns.Clear();
				dgvDegerler.Rows.Clear();
				for (int i = 1, loopTo1 = (int)txtSutunSayisi.Value; i <= loopTo1; i++)
					dgvDegerler.Columns.Add(i.ToString(), i.ToString());
				dgvDegerler.Rows.Add();
			}

			string degerler = "ABCDEFGHIJKLMNOPRSTUVYZ";
			for (int i = 0, loopTo2 = dgvDegerler.Columns.Count - 1; i <= loopTo2; i++)
			{
				if (i >= degerler.Length)
					return;
				dgvDegerler.Rows[0].Cells[i].Value = degerler.Substring(i, 1);
			}
		}

		/// <summary>
		/// Validates like Kaydet, then disables this form and opens FrmOzelAlan as an owned window.
		/// </summary>
		private void cmdOzelDuzen_Click(object sender, EventArgs e)
		{
			if (cmbAlanAdi.SelectedIndex == -1)
			{
				if (cmbAlanAdi.Text.Length > 0)
				{
					Interaction.MsgBox(cmbAlanAdi.Text + " geçerli bir alan adı değil. Lütfen listeden seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
				}
				else
					Interaction.MsgBox("Lütfen alan adını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
			}
			else
			{
				var MyFrm = (FrmFormTanitim) Application.OpenForms["FrmFormTanitim"];
				foreach (DataGridViewRow Satir in MyFrm.dgvAlan.Rows)
				{
					// A matching SoruId is allowed only when editing the field whose own row is
					// current in the parent grid.
					if (Satir.Cells["SoruId"].Value.ToString() == cmbAlanAdi.SelectedValue.ToString())
					{
						if (AlanDuzenle)
						{
							if (cmbAlanAdi.SelectedValue.ToString() == MyFrm.dgvAlan.CurrentRow.Cells["SoruId"].Value.ToString())
							{
								continue;
							}
						}

						Interaction.MsgBox("Daha önce bu isimde bir alan eklediniz.", MsgBoxStyle.OkOnly, "Uyarı");
						return;
					}
				}

				if (!chkSatirdanOku.Checked)
				{
					if (!Information.IsNumeric(txtSutunSayisi.Value))
					{
						Interaction.MsgBox("Lütfen sütun sayısını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
						return;
					}

					if (txtSutunSayisi.Value == 0m)
					{
						Interaction.MsgBox("Sütun sayısı 0 olamaz.", MsgBoxStyle.OkOnly, "Uyarı");
						return;
					}
				}
				else
				{
					if (!Information.IsNumeric(txtSatirSayisi.Value))
					{
						Interaction.MsgBox("Lütfen satır sayısını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
						return;
					}

					if (txtSatirSayisi.Value == 0m)
					{
						Interaction.MsgBox("Satır sayısı 0 olamaz.", MsgBoxStyle.OkOnly, "Uyarı");
						return;
					}
				}

				// Only the dimension that is not the grid width is bounds-checked: rows in row
				// reading, columns otherwise.
				for (int i = MyFrm.SecimSatir, loopTo = (int)(MyFrm.SecimSatir + txtSatirSayisi.Value - 1); i <= loopTo; i++)
				{
					if (chkSatirdanOku.Checked)
					{
						if (i > MyFunctions.MyOptikForm.BarkodSayisi | i < 1)
						{
							Interaction.MsgBox("Verdiğiniz satır sayısı form boyutunu aşıyor.", MsgBoxStyle.OkOnly, "Uyarı");
							return;
						}
					}

					if (!chkSatirdanOku.Checked)
					{
						for (int k = MyFrm.SecimSutun, loopTo1 = (int)(MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? MyFrm.SecimSutun + txtSutunSayisi.Value - 1 : MyFrm.SecimSutun - txtSutunSayisi.Value + 1); MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? k <= loopTo1 : k >= loopTo1; k += MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1)
						{
							if (k < 1 | k > MyFunctions.MyOptikForm.SutunSayisi)
							{
								Interaction.MsgBox("Verdiğiniz sütun sayısı form boyutunu aşıyor.", MsgBoxStyle.OkOnly, "Uyarı");
								return;
							}
						}
					}
				}

				Enabled = false;
				var Frm = new FrmOzelAlan();
				Frm.Show(this);
			}
		}

		/// <summary>
		/// Ignores selections set by code, such as those in Load, so that only a user's choice
		/// reloads the grid.
		/// </summary>
		private void cmbAlanAdi_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!cmbAlanAdi.Focused)
				return;
			if (cmbAlanAdi.SelectedIndex != -1 || cmbAlanAdi.SelectedItem != null)
				sbDegerDoldur();
		}

		private void cmdKapat_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Runs however the form closes, whether by İptal, Kaydet or the window frame, so the
		/// parent is re-enabled in every case.
		/// </summary>
		private void FrmAlanEkle_FormClosed(object sender, FormClosedEventArgs e)
		{
			Application.OpenForms["FrmFormTanitim"].Enabled = true;
		}

		/// <summary>
		/// Reacts only to user clicks. For a typed question, the rebuild swaps which stored count
		/// fills rows and which fills columns.
		/// </summary>
		private void chkSatirdanOku_CheckedChanged(object sender, EventArgs e)
		{
			if (!chkSatirdanOku.Focused)
				return;
			if (chkSatirdanOku.Checked)
			{
				// cmdOzelDuzen moves beside the count that sets the width of the value grid. That is
				// columns in row reading and rows otherwise.
				cmdOzelDuzen.Top = txtSutunSayisi.Top;
				cmdOzelDuzen.Text = "Özel Sütun Düzeni";
			}
			else
			{
				cmdOzelDuzen.Top = txtSatirSayisi.Top;
				cmdOzelDuzen.Text = "Özel Satır Düzeni";
			}

			sbDegerDoldur();
		}

		private void chkTersAlan_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The focus guard keeps the values sbDegerDoldur and Load assign from triggering another
		/// rebuild.
		/// </summary>
		private void TxtSatirSayisi_ValueChanged(object sender, EventArgs e)
		{
			if (!txtSatirSayisi.Focused)
				return;
			sbDegerDoldur();
		}

		private void TxtSutunSayisi_ValueChanged(object sender, EventArgs e)
		{
			if (!txtSutunSayisi.Focused)
				return;
			sbDegerDoldur();
		}
	}
}
