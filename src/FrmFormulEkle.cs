/*
 * Edits the formulas of one survey, chosen by MyKayitId. A combo lists the survey's rows in
 * Formuller, and the grid shows the FormulSorular rows of the selected formula; each row names a
 * question, a first and last question number, an option number, a multiplier and an addend. Load
 * fills the question list and the formula list, and choosing another formula reloads the grid.
 * Kaydet checks every row against its question's counts, then inserts new rows, updates stored
 * ones and deletes stored rows no longer in the grid. The Tag value "Bekle" on the combo and the
 * grid is a shared flag: while it is set, SelectedIndexChanged and RowsAdded do nothing, so the
 * code can fill those controls itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace QuariDor
{ 
    public partial class FrmFormulEkle : Form
    {
        /// <summary>
        /// Only builds the controls. All data is read in Load, so MyKayitId can be set after
        /// construction and before the form is shown.
        /// </summary>
        public FrmFormulEkle()
        {
            InitializeComponent();
        }

        public bool KayitDuzenle = false;
        /// <summary>
        /// Id of the survey being edited. Every query on Sorular and Formuller filters AnketId by
        /// this value, and CmdEkle stores new formulas under it.
        /// </summary>
        public Int64 MyKayitId = 0;
        /// <summary>
        /// Sized in Load to the number of questions read. RowsAdded and CellValidating index into
        /// it with positions taken from the combo column's Items.
        /// </summary>
        string[] MySoruIdleri;

        private void FrmFormulEkle_Load(object sender, EventArgs e)
        {
            // Sets empty strings rather than leaving the tags null, because RowsAdded and
            // SelectedIndexChanged call Tag.ToString() before comparing it with "Bekle".
            DgvFormul.Tag = "";
            CmbFormul.Tag = "";

            // Only questions whose SoruTuru is not 0 are offered in the question column. A stored
            // formula row may still point to a question outside this list.
            string MyQuery = "Select * from Sorular where AnketId=" + MyKayitId.ToString()+" and SoruTuru<>0";
            SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            DataTable MyDt = new DataTable();
            MyDa.Fill(MyDt);
            // One slot per question row, filled in the same order as the combo column's Items.
            MySoruIdleri=new string[MyDt.Rows.Count];
            int Index = 0;
            foreach (DataRow MyDr in MyDt.Rows)
            {
                // The names are added in query order, so position i in Items lines up with
                // position i in MySoruIdleri.
                DgvFormul_SoruAdi.Items.Add(MyDr.Field<string>("SoruAdi"));
                // MySoruIdleri runs parallel to the combo column's Items: index i holds the Id of
                // the question named at Items[i]. Both are filled in this one loop, and lookups go
                // from name to index to Id. If two questions share a name, IndexOf always returns
                // the first one.
                MySoruIdleri[Index] = MyDr.Field<Int64>("Id").ToString();
                Index++;
            }

            MyQuery = "Select * from Formuller where AnketId=" + MyKayitId.ToString();
            MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            MyDt = new DataTable();
            MyDa.Fill(MyDt);
            // Setting DataSource raises SelectedIndexChanged. With "Bekle" set, that handler
            // returns at once, and the rows are loaded by the code below instead.
            CmbFormul.Tag = "Bekle";
            CmbFormul.DataSource = MyDt;
            CmbFormul.ValueMember = "Id";
            CmbFormul.DisplayMember = "FormulAdi";
            // With at least one formula, the first one is selected and its rows are shown. With
            // none, the grid stays disabled until CmdEkle creates a formula.
            if (CmbFormul.Items.Count > 0)
            {
                CmbFormul.SelectedIndex = 0;
                // The left join keeps formula rows whose question no longer exists; their SoruAdi
                // comes back null. Ordering by Id keeps the grid order the same across loads.
                MyQuery = "Select FormulSorular.*,Sorular.SoruAdi from FormulSorular left join Sorular on FormulSorular.SoruId=Sorular.Id where FormulId=" + CmbFormul.SelectedValue+" order by Id";
                MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
                MyDt = new DataTable();
                MyDa.Fill(MyDt);

                // "Bekle" makes RowsAdded skip its defaults, so they don't overwrite stored
                // values. Removing the new-row placeholder makes Rows.Count - 1 the row just added
                // rather than the placeholder.
                DgvFormul.Tag = "Bekle";
                DgvFormul.AllowUserToAddRows = false;
                foreach (DataRow MyDr in MyDt.Rows)
                {
                    DgvFormul.Rows.Add();
                    // Field<T> needs the column's actual type: Id and SoruId as Int64, the numbers
                    // as Int32, Carp and Topla as decimal. Any other type, or a null in a
                    // value-type column, throws.
                    DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_ID.Index].Value = MyDr.Field<Int64>("Id");
                    DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SecenekNo.Index].Value = MyDr.Field<Int32>("SecenekNo");
                    DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SoruNoIlk.Index].Value = MyDr.Field<Int32>("SoruNoIlk");
                    DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SoruNoSon.Index].Value = MyDr.Field<Int32>("SoruNoSon");
                    DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SoruId.Index].Value = MyDr.Field<Int64>("SoruId");
                    DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_Carp.Index].Value = MyDr.Field<decimal>("Carp");
                    DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_Topla.Index].Value = MyDr.Field<decimal>("Topla");
                    DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SoruAdi.Index].Value = MyDr.Field<string>("SoruAdi");
                    // After the loop this holds the position of the last row's question in Items,
                    // or -1 if its name is not there, for example a deleted question. RowsAdded
                    // treats -1 like 0.
                    SonSoruIndex = DgvFormul_SoruAdi.Items.IndexOf( MyDr.Field<string>("SoruAdi"));
                }
                DgvFormul.Tag = "";
                // Brings back the placeholder row so the user can add rows. This happens after the
                // "Bekle" flag is cleared, so RowsAdded now fills defaults.
                DgvFormul.AllowUserToAddRows = true;
            }
            else
            {
                // No formula exists yet, so rows could not be saved against one.
                DgvFormul.Enabled = false;
            }
            CmbFormul.Tag = "";
        }

        private void FrmFormulEkle_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Looks the main form up by name among the open forms. If it is not open, closing
            // changes nothing else.
            FrmMain MyParent = (FrmMain)Application.OpenForms["FrmMain"];
            if (MyParent != null)
            {
                this.Cursor = Cursors.WaitCursor;
                // Gives input back to the main form, which this form's closing does not do by
                // itself.
                MyParent.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void cmdKapat_Click(object sender, EventArgs e)
        {
            // Closes without saving, so grid edits not yet saved are lost. FormClosed then
            // re-enables the main form.
            Close();
        }

        /// <summary>
        /// Works in two passes. The first checks every row and stops at the first bad one, moving
        /// the current cell to the field at fault. Only when all rows pass does the second pass
        /// write, so a failed check leaves the database untouched.
        /// </summary>
        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            if (CmbFormul.SelectedIndex == -1)
            {
                MessageBox.Show(this, "Lütfen bir formül seçiniz ya da ekleyiniz.", "Uyarı", MessageBoxButtons.OK);
                return;
            }

            // Turns off the new-row placeholder so it is neither counted nor validated as a real
            // row. It is turned back on after each check message and at the end of the save.
            DgvFormul.AllowUserToAddRows = false;
            if (DgvFormul.Rows.Count == 0)
            {
                MessageBox.Show(this, "Lütfen hesaplama için en az bir satır ekleyiniz.", "Uyarı", MessageBoxButtons.OK);
                DgvFormul.AllowUserToAddRows = true;
                return;
            }

            foreach (DataGridViewRow MyRow in DgvFormul .Rows)
            {
                // An empty SoruId means no question was ever matched for this row, for example a
                // question name that was never chosen.
                if (MyRow.Cells[DgvFormul_SoruId.Index].Value == null || MyRow.Cells[DgvFormul_SoruId.Index].Value.ToString().Length == 0)
                {
                    MessageBox.Show(this, "Lütfen soru etiketini seçiniz.", "Uyarı", MessageBoxButtons.OK);
                    DgvFormul.CurrentCell = MyRow.Cells[DgvFormul_SoruAdi.Index];
                    DgvFormul.AllowUserToAddRows = true;
                    return;
                }

                // The Visual Basic IsNumeric check accepts numbers and numeric strings, and fails
                // on a null cell. All five number columns must pass before any of them is
                // converted.
                if (!Microsoft.VisualBasic.Information.IsNumeric(MyRow.Cells[DgvFormul_SoruNoIlk.Index].Value) || !Microsoft.VisualBasic.Information.IsNumeric(MyRow.Cells[DgvFormul_SoruNoSon.Index].Value) || !Microsoft.VisualBasic.Information.IsNumeric(MyRow.Cells[DgvFormul_SecenekNo.Index].Value) || !Microsoft.VisualBasic.Information.IsNumeric(MyRow.Cells[DgvFormul_Carp.Index].Value) || !Microsoft.VisualBasic.Information.IsNumeric(MyRow.Cells[DgvFormul_Topla.Index].Value))
                {
                    MessageBox.Show(this, "Lütfen sayısal bir değer giriniz.", "Uyarı", MessageBoxButtons.OK);
                    DgvFormul.CurrentCell = MyRow.Cells[DgvFormul_SoruNoIlk.Index];
                    DgvFormul.AllowUserToAddRows = true;
                    return;
                }

                // Convert.ToInt16 throws on values outside -32768 to 32767, for example 40000, and
                // on strings with a decimal part.
                if (Convert.ToInt16(MyRow.Cells[DgvFormul_SoruNoIlk.Index].Value) > Convert.ToInt16(MyRow.Cells[DgvFormul_SoruNoSon.Index].Value))
                {
                    MessageBox.Show(this, "İlk soru son sorudan büyük olamaz.", "Uyarı", MessageBoxButtons.OK);
                    DgvFormul.CurrentCell = MyRow.Cells[DgvFormul_SoruNoIlk.Index];
                    DgvFormul.AllowUserToAddRows = true;
                    return;
                }

                // Together with the previous check this gives 1 ≤ first ≤ last. For example, first
                // 3 and last 2 stops at the check above, and first 0 stops here.
                if (Convert.ToInt16(MyRow.Cells[DgvFormul_SoruNoIlk.Index].Value) < 1)
                {
                    MessageBox.Show(this, "İlk soru birden küçük olamaz.", "Uyarı", MessageBoxButtons.OK);
                    DgvFormul.CurrentCell = MyRow.Cells[DgvFormul_SoruNoIlk.Index];
                    DgvFormul.AllowUserToAddRows = true;
                    return;
                }


                // Reads the question's own limits, SoruSayisi and SecenekSayisi, for the two
                // upper-bound checks below.
                string MyQuery = "Select * from Sorular where Id=" + MyRow.Cells[DgvFormul_SoruId.Index].Value;
                SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
                DataTable MyDt = new DataTable();
                MyDa.Fill(MyDt);

                // A loaded row whose question was deleted from the survey has no question to check
                // against, so its question must be chosen again.
                if (MyDt.Rows.Count == 0)
                {
                    MessageBox.Show(this, "Lütfen soru etiketini seçiniz.", "Uyarı", MessageBoxButtons.OK);
                    DgvFormul.CurrentCell = MyRow.Cells[DgvFormul_SoruAdi.Index];
                    DgvFormul.AllowUserToAddRows = true;
                    return;
                }

                // For example, with SoruSayisi 10 a last question of 10 is accepted and 11 is
                // rejected.
                if (Convert.ToInt16(MyRow.Cells[DgvFormul_SoruNoSon.Index].Value) > Convert.ToInt16(MyDt.Rows[0].Field<int>("SoruSayisi")))
                {
                    MessageBox.Show(this, "Son soru numarası soru sayısından büyük olamaz.", "Uyarı", MessageBoxButtons.OK);
                    DgvFormul.CurrentCell = MyRow.Cells[DgvFormul_SoruNoSon.Index];
                    DgvFormul.AllowUserToAddRows = true;
                    return;
                }

                // Only an upper bound is checked here, so the default option number 0 from
                // RowsAdded passes.
                if (Convert.ToInt16(MyRow.Cells[DgvFormul_SecenekNo.Index].Value) > Convert.ToInt16(MyDt.Rows[0].Field<int>("SecenekSayisi")))
                {
                    MessageBox.Show(this, "Secenek numarası secenek sayısından büyük olamaz.", "Uyarı", MessageBoxButtons.OK);
                    DgvFormul.CurrentCell = MyRow.Cells[DgvFormul_SecenekNo.Index];
                    DgvFormul.AllowUserToAddRows = true;
                    return;
                }
            }
            // Comma-separated Ids of the rows that remain in the grid, used by the delete after
            // the loop.
            string MyKalanlar = "";
            foreach (DataGridViewRow MyRow in DgvFormul.Rows)
            {
                // Id 0 marks a row added in this form, since RowsAdded sets it. Convert.ToInt64
                // also gives 0 for a null cell, so such a row is inserted too.
                if (Convert.ToInt64(MyRow.Cells[DgvFormul_ID.Index].Value) == 0)
                {
                    // The integer fields are written into the SQL text. Carp and Topla go in as
                    // parameters, which keeps their decimal values whatever the number format.
                    string MyQuery = "Insert into FormulSorular(FormulId,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla) values(" + CmbFormul.SelectedValue + "," + Convert.ToInt64(MyRow.Cells[DgvFormul_SoruId.Index].Value) + "," + Convert.ToInt32(MyRow.Cells[DgvFormul_SoruNoIlk.Index].Value) + "," + Convert.ToInt32(MyRow.Cells[DgvFormul_SoruNoSon.Index].Value)+"," + Convert.ToInt32(MyRow.Cells[DgvFormul_SecenekNo.Index].Value) + ",@Carp,@Topla)";
                    SqlCommand MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                    MyCmd.Parameters.AddWithValue("@Carp", Convert.ToDecimal(MyRow.Cells[DgvFormul_Carp.Index].Value));
                    MyCmd.Parameters.AddWithValue("@Topla", Convert.ToDecimal(MyRow.Cells[DgvFormul_Topla.Index].Value));
                    MyCmd.ExecuteNonQuery();


                    // Reads back the Id just inserted and writes it into the row. A second save
                    // then updates that row instead of inserting it again. The Id also goes into
                    // MyKalanlar so the delete below keeps it.
                    MyQuery = "Select Max(Id) from FormulSorular where FormulId="+CmbFormul.SelectedValue;
                    SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
                    DataTable MyDt=new DataTable();
                    MyDa.Fill(MyDt);

                    // From here on this row counts as stored, so a later save runs the update
                    // branch for it.
                    MyRow.Cells[DgvFormul_ID.Index].Value = MyDt.Rows[0].Field<Int64>(0);

                    MyKalanlar += (MyKalanlar.Length > 0 ? "," : "") + MyDt.Rows[0].Field<Int64>(0).ToString();
                }
                else
                {
                    MyKalanlar += (MyKalanlar.Length > 0 ? "," : "") + MyRow.Cells[DgvFormul_ID.Index].Value.ToString();

                    // Rewrites every field of the stored row, FormulId included, from the current
                    // cell values. Decimal cells are rounded by Convert to the nearest integer,
                    // with halves going to the even one.
                    string MyQuery = "Update FormulSorular set FormulId=" + CmbFormul.SelectedValue + ",SoruId=" + Convert.ToInt64(MyRow.Cells[DgvFormul_SoruId.Index].Value) + ",SoruNoIlk=" + Convert.ToInt32(MyRow.Cells[DgvFormul_SoruNoIlk.Index].Value) + ",SoruNoSon=" + Convert.ToInt32(MyRow.Cells[DgvFormul_SoruNoSon.Index].Value) + ",SecenekNo=" + Convert.ToInt16(MyRow.Cells[DgvFormul_SecenekNo.Index].Value) + ",Carp=@Carp,Topla=@Topla where Id=" + Convert.ToInt64(MyRow.Cells[DgvFormul_ID.Index].Value);
                    SqlCommand MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                    MyCmd.Parameters.AddWithValue("@Carp", Convert.ToDecimal(MyRow.Cells[DgvFormul_Carp.Index].Value));
                    MyCmd.Parameters.AddWithValue("@Topla", Convert.ToDecimal(MyRow.Cells[DgvFormul_Topla.Index].Value));
                    MyCmd.ExecuteNonQuery();
                }
            }

            if(MyKalanlar.Length>0)
            {
                // MyKalanlar holds the Id of every row now in the grid, including the ones just
                // inserted. Any stored row of this formula that is not in the list was removed
                // from the grid, so it is deleted here. For example, with grid Ids 5 and 7 plus a
                // new row that gets 9, every other row of the formula is removed.
                string MyQuery = "Delete from FormulSorular where FormulId=" + CmbFormul.SelectedValue+ " and Id not in ("+MyKalanlar+")";
                SqlCommand MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                MyCmd.ExecuteNonQuery();
            }

            // Restoring the placeholder comes last, after every row has been written, so the loops
            // above saw only real rows.
            MessageBox.Show(this, "Formül başarıyla kaydedilmiştir.", "Formül");
            DgvFormul.AllowUserToAddRows = true;
        }

        private void DgvFormul_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

         /// <summary>
         /// Position in the question column's Items of the question most recently chosen or loaded.
         /// It is -1 when the last loaded name was not found, and each formula switch resets it to
         /// 0.
         /// </summary>
         int SonSoruIndex = 0;

        /// <summary>
        /// Fills defaults into a row the user adds: Id 0 so that save inserts it, the remembered
        /// question, and starting numbers. Only the row at e.RowIndex is filled.
        /// </summary>
        private void DgvFormul_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows added by the load code get stored values instead of defaults.
            if (DgvFormul.Tag.ToString() == "Bekle") return;

            DgvFormul.Rows[e.RowIndex].Cells[DgvFormul_ID.Index].Value = 0;
            // New rows reuse the question picked most recently (SonSoruIndex). At 0, or -1 for a
            // loaded row whose question is not in the list, they start on the first question. A
            // survey without question groups leaves the question empty.
            if (SonSoruIndex <= 0 & MySoruIdleri.Length > 0)
            {
                DgvFormul.Rows[e.RowIndex].Cells[DgvFormul_SoruAdi.Index].Value =DgvFormul_SoruAdi.Items[0];
                DgvFormul.Rows[e.RowIndex].Cells[DgvFormul_SoruId.Index].Value = MySoruIdleri[0];
            }
            else if (SonSoruIndex > 0)
            {
                // For example, SonSoruIndex 3 gives the name Items[3] and the Id MySoruIdleri[3],
                // which match because both were filled in the same loop.
                DgvFormul.Rows[e.RowIndex].Cells[DgvFormul_SoruAdi.Index].Value = DgvFormul_SoruAdi.Items[SonSoruIndex];
                DgvFormul.Rows[e.RowIndex].Cells[DgvFormul_SoruId.Index].Value = MySoruIdleri[SonSoruIndex];
            }


            // New rows start with multiplier 1, addend 0 and option number 0. The first two are
            // decimals, as on a loaded row, so that a decimal typed over them is kept.
            DgvFormul.Rows[e.RowIndex].Cells[DgvFormul_Carp.Index].Value = 1m;
            DgvFormul.Rows[e.RowIndex].Cells[DgvFormul_Topla.Index].Value = 0m;
            DgvFormul.Rows[e.RowIndex].Cells[DgvFormul_SecenekNo.Index].Value = 0;
        }

        /// <summary>
        /// The null check keeps RowsAdded from calling ToString on a null Tag. Once Load has run,
        /// RowsAdded's own "Bekle" check decides whether defaults are filled.
        /// </summary>
        private void DgvFormul_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Mono raises RowsAdded for no row the user adds, only this when the new row is entered
            // (also once when the grid's handle is made, before Load has set the Tag).
            if (DgvFormul.Tag != null)
                DgvFormul_RowsAdded(sender, new DataGridViewRowsAddedEventArgs(e.Row.Index, 1));
        }

        /// <summary>
        /// Asks for a name, inserts a formula for the survey, rebinds the combo and selects the new
        /// formula. An empty name, which is also what Cancel returns, does nothing.
        /// </summary>
        private void CmdEkle_Click(object sender, EventArgs e)
        {
            string MyNewAd = Microsoft.VisualBasic.Interaction.InputBox("Lütfen formüle bir etiket giriniz.", "Yeni Formül");
            if (MyNewAd.Length == 0) return;

            string MyQuery = "Insert into Formuller(AnketId,FormulAdi) values(" + MyKayitId.ToString() + ",@FormulAdi)";
            SqlCommand MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
            MyCmd.Parameters.AddWithValue("@FormulAdi", MyNewAd);
            MyCmd.ExecuteNonQuery();

            MyQuery = "Select * from Formuller where AnketId=" + MyKayitId.ToString();
            SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            DataTable MyDt = new DataTable();
            MyDa.Fill(MyDt);
            // Rebinding without "Bekle" raises SelectedIndexChanged, which reloads the grid for
            // whichever formula becomes selected. Setting SelectedValue below reloads it again for
            // the new formula.
            CmbFormul.DataSource = MyDt;
            CmbFormul.ValueMember = "Id";
            CmbFormul.DisplayMember = "FormulAdi";
         
            // The largest Id among the survey's formulas is taken to be the one just inserted.
            MyQuery = "Select max(Id) from Formuller where AnketId=" + MyKayitId.ToString();
            MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            MyDt = new DataTable();
            MyDa.Fill(MyDt);
            CmbFormul.SelectedValue = MyDt.Rows[0].Field<Int64>(0);

            // The new formula has no rows yet. Enabling the grid undoes the lock set when no
            // formula existed.
            DgvFormul.Rows.Clear();
            DgvFormul.Enabled = true;

        }

        /// <summary>
        /// Renames the selected formula and rebinds the combo so the new name shows, keeping the
        /// same formula selected.
        /// </summary>
        private void CmdAdDegistir_Click(object sender, EventArgs e)
        {
            // With no formula there is nothing to rename.
            if (CmbFormul.SelectedIndex == -1) return;
            string MyNewAd = Microsoft.VisualBasic.Interaction.InputBox("Lütfen formülün etiketini yazınız.", "İsim Değiştir", CmbFormul.Text);
            if (MyNewAd.Length == 0) return;

            string MyQuery = "Update Formuller set FormulAdi=@FormulAdi where Id=" + CmbFormul.SelectedValue;
            SqlCommand MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
            MyCmd.Parameters.AddWithValue("@FormulAdi", MyNewAd);
            MyCmd.ExecuteNonQuery();

            // Keeps the Id before rebinding, because a new DataSource resets the selection.
            Int64 MyFormulId = Convert.ToInt32(CmbFormul.SelectedValue );

            MyQuery = "Select * from Formuller where AnketId=" + MyKayitId.ToString();
            SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            DataTable MyDt = new DataTable();
            MyDa.Fill(MyDt);
            // "Bekle" keeps the rebinding and the reselection from reloading the grid, so unsaved
            // edits to this formula's rows stay.
            CmbFormul.Tag = "Bekle";
            CmbFormul.DataSource = MyDt;
            CmbFormul.ValueMember = "Id";
            CmbFormul.DisplayMember = "FormulAdi";
            CmbFormul.SelectedValue =MyFormulId ;
            CmbFormul.Tag = "";
        }

        /// <summary>
        /// Runs when the question cell's edit ends. If the typed or picked name is in Items, the
        /// matching Id goes into the hidden SoruId cell and the position is remembered for later
        /// new rows. For example, with Items A, B, C, picking C writes MySoruIdleri[2] and sets
        /// SonSoruIndex to 2. No value is ever rejected here.
        /// </summary>
        private void DgvFormul_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The edited name is read when the edit ends: Mono stores the first value of a new row
            // only after CellEndEdit.
            if (DgvFormul.IsCurrentCellInEditMode && DgvFormul_SoruAdi.Items.Contains(e.FormattedValue) && e.ColumnIndex == DgvFormul_SoruAdi.Index)
            {
                DgvFormul[DgvFormul_SoruId.Index, e.RowIndex].Value = MySoruIdleri[DgvFormul_SoruAdi.Items.IndexOf(e.FormattedValue)];
                SonSoruIndex = DgvFormul_SoruAdi.Items.IndexOf(e.FormattedValue);
            }

        }

        private void DgvFormul_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected formula and its rows. Answering No or
        /// having no selection leaves everything as it is.
        /// </summary>
        private void CmdSil_Click(object sender, EventArgs e)
        {
            // With no formula there is nothing to delete.
            if (CmbFormul.SelectedIndex == -1 || MessageBox.Show(this, "Seçili formülü silmeyi gerçekten istiyor musunuz?", "Uyarı", MessageBoxButtons.YesNo) == DialogResult.No) return;
            // The formula's rows go first, then the formula itself, both by the selected Id.
            string MyQuery = "Delete FormulSorular where FormulId=" + CmbFormul.SelectedValue;
            SqlCommand MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
            MyCmd.ExecuteNonQuery();

            MyQuery = "Delete Formuller where Id=" + CmbFormul.SelectedValue;
            MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
            MyCmd.ExecuteNonQuery();

            MyQuery = "Select * from Formuller where AnketId=" + MyKayitId .ToString();
            SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            DataTable MyDt = new DataTable();
            MyDa.Fill(MyDt);
            // Rebinding fires SelectedIndexChanged, which loads the rows of whichever formula is
            // now first. When no formulas remain, it loads nothing and the grid is cleared and
            // locked here.
            CmbFormul.DataSource = MyDt;
            CmbFormul.ValueMember = "Id";
            CmbFormul.DisplayMember = "FormulAdi";
            if (CmbFormul.Items.Count > 0)
            {
                // Makes sure the first remaining formula is selected and shown.
                CmbFormul.SelectedIndex = 0;
            }
            else
            {
                DgvFormul.Enabled = false;
                DgvFormul.Rows.Clear();
            }
        }

        /// <summary>
        /// Replaces the grid with the stored rows of the newly selected formula. Unsaved edits to
        /// the previous formula are discarded.
        /// </summary>
        private void CmbFormul_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no formula left (after deleting the last one) there are no rows to load.
            if (CmbFormul.Tag.ToString() == "Bekle" || CmbFormul.SelectedIndex == -1) return;
            // Resets the remembered question, so new rows start from the first question unless the
            // loop below finds another.
            SonSoruIndex = 0;
            string MyQuery = "Select FormulSorular.*,Sorular.SoruAdi from FormulSorular left join Sorular on FormulSorular.SoruId=Sorular.Id where FormulId=" + CmbFormul.SelectedValue + " order by Id";
            SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            DataTable MyDt = new DataTable();
            MyDa.Fill(MyDt);

            DgvFormul.Tag = "Bekle";
            // Same order as in Load: the flag and the removed placeholder make each Rows.Add
            // produce a plain row at Rows.Count - 1.
            DgvFormul.AllowUserToAddRows = false;
            DgvFormul.Rows.Clear();
            foreach (DataRow MyDr in MyDt.Rows)
            {
                DgvFormul.Rows.Add();
                DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_ID.Index].Value = MyDr.Field<Int64>("Id");
                DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SecenekNo.Index].Value = MyDr.Field<Int32>("SecenekNo");
                DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SoruNoIlk.Index].Value = MyDr.Field<Int32>("SoruNoIlk");
                DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SoruNoSon.Index].Value = MyDr.Field<Int32>("SoruNoSon");
                DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SoruId.Index].Value = MyDr.Field<Int64>("SoruId");
                DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_Carp.Index].Value = MyDr.Field<decimal>("Carp");
                DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_Topla.Index].Value = MyDr.Field<decimal>("Topla");
                DgvFormul.Rows[DgvFormul.Rows.Count - 1].Cells[DgvFormul_SoruAdi.Index].Value = MyDr.Field<string>("SoruAdi");
                // Works as in Load: after the loop this holds the last loaded row's question
                // position, or -1 when that name is not in the list.
                SonSoruIndex = DgvFormul_SoruAdi.Items.IndexOf(MyDr.Field<string>("SoruAdi"));
            }
            DgvFormul.Tag = "";
            DgvFormul.AllowUserToAddRows = true;
        }

        /// <summary>
        /// Copies one spinner value into many cells at once. The saving code still checks each cell
        /// afterwards.
        /// </summary>
        private void CmdUygula_Click(object sender, EventArgs e)
        {
            // Writes the spinner value into every selected number cell. The Id, question Id and
            // question name columns come first and keep their values when whole rows are
            // selected. The spinner allows -1000 to 1000 with two decimals.
            foreach (DataGridViewCell Cell in DgvFormul.SelectedCells)
            {
                // Writes a decimal. In an integer column, for example first question, a value such
                // as 2.5 passes the numeric check and is then rounded by Convert during save.
                if (Cell.ColumnIndex > DgvFormul_SoruAdi.Index)
                    Cell.Value = nudDeger.Value;
            }

        }

        private void DgvFormul_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

       
    }
}
