/*
 * Edits the Yorumlar rows, each a range Puan1 to Puan2 with a text, that belong to one formula
 * from the Formuller table chosen in a combo box. Load lists the formulas whose AnketId is
 * MyKayitId and shows the first formula's rows in the grid, and choosing another formula reloads
 * the grid. Saving inserts new grid rows, updates loaded ones and deletes the formula's database
 * rows no longer in the grid, while the apply-to-all button copies the grid to every formula. A
 * combo Tag of "Bekle" makes the selection handler skip its reload, and AllowUserToAddRows is
 * turned off around every loop over the grid rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace QuariDor
{
	public partial class FrmYorumEkle : Form
	{
		public FrmYorumEkle()
		{
			InitializeComponent();
		}

		public bool KayitDuzenle = false;
		/// <summary>
		/// Load reads this as the AnketId filter for the formula list, so it must be set before the
		/// form is shown.
		/// </summary>
		public long MyKayitId = 0L;

		private void FrmYorumEkle_Load(object sender, EventArgs e)
		{
			// Both Tags start as "" because CmbFormul_SelectedIndexChanged calls Tag.ToString(),
			// which would throw on a control's default null Tag.
			DgvYorum.Tag = "";
			CmbFormul.Tag = "";
			string MyQuery = "Select * from Formuller where AnketId=@AnketId";
			SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
			MyDa.SelectCommand.Parameters.AddWithValue("@AnketId", MyKayitId);
			DataTable dt = new DataTable();
			MyDa.Fill(dt);
			// With no formulas the user is warned and the form closes, so nothing below runs.
			if (dt.Rows.Count == 0)
			{
				MessageBox.Show(this, "Yorum eklemeden önce formül eklemeliziniz.", "Uyarı", MessageBoxButtons.OK);
				Close();
				return;
			}

			// Binding the DataSource raises SelectedIndexChanged; the "Bekle" tag makes the
			// handler return, so the grid is filled once, here, for the first formula.
			CmbFormul.Tag = "Bekle";
			CmbFormul.DataSource = dt;
			CmbFormul.ValueMember = "Id";
			CmbFormul.DisplayMember = "FormulAdi";
			if (CmbFormul.Items.Count > 0)
			{
				CmbFormul.SelectedIndex = 0;
				MyQuery = "Select * from Yorumlar where FormulId=@FormulId";
				MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
				// SelectedValue is the Id of the selected formula row, because ValueMember is
				// "Id".
				MyDa.SelectCommand.Parameters.AddWithValue("@FormulId", CmbFormul.SelectedValue);
				dt = new DataTable();
				MyDa.Fill(dt);
				DgvYorum.Tag = "Bekle";
				// With the blank new row gone, Rows.Count - 1 is the row just added; with it
				// shown, that index would be the blank row.
				DgvYorum.AllowUserToAddRows = false;
				foreach (DataRow MyRow in dt.Rows)
				{
					DgvYorum.Rows.Add();
					// Field<long> and Field<decimal> throw on DBNull or on another stored type, so
					// Id must come back as a 64-bit integer and Puan1 and Puan2 as decimals.
					DgvYorum.Rows[DgvYorum.Rows.Count - 1].Cells[DgvYorum_ID.Index].Value = MyRow.Field<long>("Id");
					DgvYorum.Rows[DgvYorum.Rows.Count - 1].Cells[DgvYorum_IlkDeger.Index].Value = MyRow.Field<decimal>("Puan1");
					DgvYorum.Rows[DgvYorum.Rows.Count - 1].Cells[DgvYorum_SonDeger.Index].Value = MyRow.Field<decimal>("Puan2");
					DgvYorum.Rows[DgvYorum.Rows.Count - 1].Cells[DgvYorum_Yorum.Index].Value = MyRow.Field<string>("Yorum");
				}
				DgvYorum.Tag = "";
				DgvYorum.AllowUserToAddRows = true;
			}
			else
			{
				DgvYorum.Enabled = false;
			}

			CmbFormul.Tag = "";
		}

		private void CmbFormul_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Returns at once while Load or the apply-to-all loop is changing the selection.
			if (CmbFormul.Tag.ToString() == "Bekle")
				return;
			string MyQuery = "Select * from Yorumlar where FormulId=@FormulId";
			SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
			MyDa.SelectCommand.Parameters.AddWithValue("@FormulId", CmbFormul.SelectedValue);
			DataTable dt = new DataTable();
			MyDa.Fill(dt);
			DgvYorum.Tag = "Bekle";
			DgvYorum.AllowUserToAddRows = false;
			// The grid is cleared without saving, so edits not yet saved with Kaydet are lost when
			// another formula is chosen.
			DgvYorum.Rows.Clear();
			foreach (DataRow MyRow in dt.Rows)
			{
				DgvYorum.Rows.Add();
				DgvYorum.Rows[DgvYorum.Rows.Count - 1].Cells[DgvYorum_ID.Index].Value = MyRow.Field<long>("Id");
				DgvYorum.Rows[DgvYorum.Rows.Count - 1].Cells[DgvYorum_IlkDeger.Index].Value = MyRow.Field<decimal>("Puan1");
				DgvYorum.Rows[DgvYorum.Rows.Count - 1].Cells[DgvYorum_SonDeger.Index].Value = MyRow.Field<decimal>("Puan2");
				DgvYorum.Rows[DgvYorum.Rows.Count - 1].Cells[DgvYorum_Yorum.Index].Value = MyRow.Field<string>("Yorum");
			}
			DgvYorum.Tag = "";
			DgvYorum.AllowUserToAddRows = true;
		}

		private void CmdKaydet_Click(object sender, EventArgs e)
		{
			if (CmbFormul.SelectedIndex == -1)
			{
				MessageBox.Show(this, "Lütfen bir formül seçiniz", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			// Hiding the blank new row keeps it out of Rows.Count and the loops, so an empty grid
			// counts 0; every return path below turns it back on.
			DgvYorum.AllowUserToAddRows = false;
			if (DgvYorum.Rows.Count == 0)
			{
				MessageBox.Show(this, "Lütfen yorum için en az bir satır ekleyiniz.", "Uyarı", MessageBoxButtons.OK);
				DgvYorum.AllowUserToAddRows = true;
				return;
			}

			foreach (DataGridViewRow MyRow in DgvYorum.Rows)
			{
				// The non-short-circuit | evaluates both checks; either non-numeric cell stops the
				// save and moves the cursor to that row's first value.
				if (!Information.IsNumeric(MyRow.Cells[DgvYorum_IlkDeger.Index].Value) | !Information.IsNumeric(MyRow.Cells[DgvYorum_SonDeger.Index].Value))
				{
					MessageBox.Show(this, "Lütfen sayısal bir değer giriniz.", "Uyarı", MessageBoxButtons.OK);
					DgvYorum.CurrentCell = MyRow.Cells[DgvYorum_IlkDeger.Index];
					DgvYorum.AllowUserToAddRows = true;
					return;
				}

				// Equal values pass, e.g. 10 and 10 is a valid range, while 20 then 10 is refused.
				if (Convert.ToDouble(MyRow.Cells[DgvYorum_IlkDeger.Index].Value) > Convert.ToDouble(MyRow.Cells[DgvYorum_SonDeger.Index].Value))
				{
					MessageBox.Show(this, "İlk değer son değerden büyük olamaz.", "Uyarı", MessageBoxButtons.OK);
					DgvYorum.CurrentCell = MyRow.Cells[DgvYorum_IlkDeger.Index];
					DgvYorum.AllowUserToAddRows = true;
					return;
				}

				// Convert.ToString of a null cell gives "", so an untouched comment cell also
				// stops the save here, and since every row is checked before any write, no row is
				// saved.
				if (Convert.ToString(MyRow.Cells[DgvYorum_Yorum.Index].Value).Length == 0)
				{
					MessageBox.Show(this, "Yorum boş olamaz.", "Uyarı");
					DgvYorum.AllowUserToAddRows = true;
					return;
				}
			}

			string AktifSonucYorumlar = "";
			foreach (DataGridViewRow MyRow in DgvYorum.Rows)
			{
				// Rows typed in by the user have an empty ID cell, which Convert.ToInt64 turns
				// into 0, so they are inserted and their new id is written into the cell; loaded
				// rows keep their database id and are updated.
				if (Convert.ToInt64(MyRow.Cells[DgvYorum_ID.Index].Value) == 0L)
				{
					string MyQuery = "Insert into Yorumlar(FormulId,Puan1,Puan2,Yorum) values(@FormulId,@Puan1,@Puan2,@Yorum)";
					SqlCommand Cmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
					Cmd.Parameters.AddWithValue("@FormulId", CmbFormul.SelectedValue);
					Cmd.Parameters.AddWithValue("@Puan1", Convert.ToDecimal(MyRow.Cells[DgvYorum_IlkDeger.Index].Value));
					Cmd.Parameters.AddWithValue("@Puan2", Convert.ToDecimal(MyRow.Cells[DgvYorum_SonDeger.Index].Value));
					Cmd.Parameters.AddWithValue("@Yorum", MyRow.Cells[DgvYorum_Yorum.Index].Value);
					// ExecuteNonQuery needs MyConn to be open; SqlDataAdapter.Fill opens and
					// closes a closed connection by itself, but SqlCommand does not.
					Cmd.ExecuteNonQuery();
					// @@IDENTITY gives the last identity value made on this connection, returned
					// as a decimal; Convert.ToInt64 reads it back below and on the next save, when
					// the row is updated instead.
					MyRow.Cells[DgvYorum_ID.Index].Value = new SqlCommand("Select @@IDENTITY", MyFunctions.MyConn).ExecuteScalar();
				}
				else
				{
					string MyQuery = "Update Yorumlar set FormulId=@FormulId,Puan1=@Puan1,Puan2=@Puan2,Yorum=@Yorum where Id=@Id";
					SqlCommand Cmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
					Cmd.Parameters.AddWithValue("@FormulId", CmbFormul.SelectedValue);
					Cmd.Parameters.AddWithValue("@Puan1", Convert.ToDecimal(MyRow.Cells[DgvYorum_IlkDeger.Index].Value));
					Cmd.Parameters.AddWithValue("@Puan2", Convert.ToDecimal(MyRow.Cells[DgvYorum_SonDeger.Index].Value));
					Cmd.Parameters.AddWithValue("@Yorum", MyRow.Cells[DgvYorum_Yorum.Index].Value);
					Cmd.Parameters.AddWithValue("@Id", Convert.ToInt64(MyRow.Cells[DgvYorum_ID.Index].Value));
					Cmd.ExecuteNonQuery();
				}
				// Ids of all rows are joined with commas, e.g. ids 4 and 9 give "4,9", for the NOT
				// IN list below.
				AktifSonucYorumlar += (AktifSonucYorumlar.Length > 0 ? "," : "") + Convert.ToInt64(MyRow.Cells[DgvYorum_ID.Index].Value).ToString();
			}

			if (AktifSonucYorumlar.Length > 0)
			{
				// Rows removed from the grid are deleted here: with the list "4,9" and database
				// ids 4, 7 and 9 for this formula, only 7 is deleted.
				string MyQuery = "Delete from Yorumlar where FormulId=@FormulId and Id not in (" + AktifSonucYorumlar + ")";
				SqlCommand Cmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
				Cmd.Parameters.AddWithValue("@FormulId", CmbFormul.SelectedValue);
				Cmd.ExecuteNonQuery();
			}

			MessageBox.Show(this, "Yorum başarıyla kaydedilmiştir.", "Formül");
			DgvYorum.AllowUserToAddRows = true;
		}

		private void CmdKapat_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FrmYorumEkle_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Re-enables the open form named FrmMain, so the form that opened this one is expected
			// to have disabled it and to still be open.
			Application.OpenForms["FrmMain"].Enabled = true;
		}

		private void CmdTumFormullereUygula_Click(object sender, EventArgs e)
		{
			DgvYorum.AllowUserToAddRows = false;
			// As in Kaydet, the blank new row is hidden so an empty grid counts 0.
			if (DgvYorum.Rows.Count == 0)
			{
				MessageBox.Show(this, "Yorum tablosu boş.", "Uyarı");
				DgvYorum.AllowUserToAddRows = true;
				return;
			}

			// Every value is checked before the comments are deleted, as Kaydet does.
			foreach (DataGridViewRow MyRow in DgvYorum.Rows)
			{
				if (!Information.IsNumeric(MyRow.Cells[DgvYorum_IlkDeger.Index].Value) | !Information.IsNumeric(MyRow.Cells[DgvYorum_SonDeger.Index].Value))
				{
					MessageBox.Show(this, "Lütfen sayısal bir değer giriniz.", "Uyarı", MessageBoxButtons.OK);
					DgvYorum.CurrentCell = MyRow.Cells[DgvYorum_IlkDeger.Index];
					DgvYorum.AllowUserToAddRows = true;
					return;
				}
			}

			// Answering No leaves the database untouched.
			if (!(MessageBox.Show(this, "Daha önce kaydettiğiniz tüm yorumlar silinerek bu yapı tüm formüller için kaydedilecek. Bunu yapmayı gerçektenistiyor musunuz?", "Uyarı", MessageBoxButtons.YesNo) == DialogResult.Yes))
			{
				DgvYorum.AllowUserToAddRows = true;
				return;
			}

			// The delete is filtered by MyFunctions.AnketId, a different value from the MyKayitId
			// that Load used to list the formulas.
			string MyQuery = "Delete from Yorumlar where FormulId in (Select Id from Formuller where AnketId=@AnketId)";
			SqlCommand Cmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
			Cmd.Parameters.AddWithValue("@AnketId", MyFunctions.AnketId);
			Cmd.ExecuteNonQuery();

			// i runs from 1 to Count and selects index i - 1, so each formula gets a copy of every
			// grid row, e.g. 3 formulas and 2 rows give 6 inserts.
			for (int i = 1, loopTo = CmbFormul.Items.Count; (i <= loopTo); i++)
			{
				// Set on each pass so the selection change below does not reload the grid that is
				// being copied.
				CmbFormul.Tag = "Bekle";
				// Changing the index makes SelectedValue the Id of this formula, used for every
				// insert in the inner loop.
				CmbFormul.SelectedIndex = i - 1;
				foreach (DataGridViewRow MyRow in DgvYorum.Rows)
				{
					MyQuery = "Insert into Yorumlar(FormulId,Puan1,Puan2,Yorum) values(@FormulId,@Puan1,@Puan2,@Yorum)";
					Cmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
					Cmd.Parameters.AddWithValue("@FormulId", CmbFormul.SelectedValue);
					Cmd.Parameters.AddWithValue("@Puan1", Convert.ToDecimal(MyRow.Cells[DgvYorum_IlkDeger.Index].Value));
					Cmd.Parameters.AddWithValue("@Puan2", Convert.ToDecimal(MyRow.Cells[DgvYorum_SonDeger.Index].Value));
					Cmd.Parameters.AddWithValue("@Yorum", MyRow.Cells[DgvYorum_Yorum.Index].Value);
					Cmd.ExecuteNonQuery();
				}
			}
			// With no formula selected while the Tag is set, and then the Tag cleared, moving back
			// to the first formula always reloads the grid from the database, with the new ids,
			// even when there is only one formula.
			CmbFormul.SelectedIndex = -1;
			CmbFormul.Tag = "";
			CmbFormul.SelectedIndex = 0;
		}
	}
}
