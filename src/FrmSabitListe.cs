/*
 * Lets a user list, filter, edit, number and delete rows of the SabitListe table in a grid bound
 * to the DataView of dsOgrenci, which sdaOgrenci fills and which its SqlCommandBuilder,
 * scbOgrenci, writes back. The institution combo, the group combo and the search box each lead to
 * sbSinifGoster, which builds a new DataSet and adapter for the chosen filter, so unsaved edits
 * are offered for saving first. Kaydet.Enabled serves as the unsaved-changes flag: cell edits and
 * added rows set it, and a save clears it. Shared state lives in MyFunctions.MyKurumKodu and
 * MyKurumAdi, in cmbOkul.Tag ("Bekle" silences the institution handler while the list is
 * refilled), and in MyBosSatirlar for rows added under Mono.
 */
using System.Data;
using System.Data.SqlClient;

using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmSabitListe
    {
        /// <summary>
        /// Text of the cell when its edit began, with null read as "", compared at CellEndEdit so
        /// that Kaydet is enabled only by a real change: editing "12" and leaving "12" changes
        /// nothing.
        /// </summary>
        string MyEskiDeger = "";
        /// <summary>
        /// The rows that Mono's new row added (see dgvOgrenci_UserAddedRow_1) and that nothing has
        /// been typed into. Kaydet leaves them out, as Windows adds no row before a user types.
        /// </summary>
        readonly System.Collections.Generic.List<DataRow> MyBosSatirlar = new System.Collections.Generic.List<DataRow>();

        public FrmSabitListe()
        {
            InitializeComponent();
        }
        
        private void frmListe_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.OpenForms["FrmMain"].Enabled = true;
        }
        /// <summary>
        /// Rewrites KatilimciNo of each selected row to sHane characters and stores each changed
        /// number at once with its own UPDATE, outside Kaydet. A shorter number is left-padded with
        /// zeros, an equal one is left alone, and a longer one loses leading zeros only, at most
        /// until it reaches sHane.
        /// </summary>
        void sbNumaraDuzeni(int sHane)
        {
            // An empty grid returns before the question is asked.
            if (dgvOgrenci.Rows.Count == 0)
                return;

            if (Interaction.MsgBox("Seçili tüm kayıtların katılımcı numaraları " + sHane + " haneli olarak şekilde ayarlanacak. Bunu yapmayı gerçekten istiyor musunuz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.No)
                return;
            string sNewVal = "";

            Cursor = Cursors.WaitCursor;

            // Every selected row advances the bar by one, skipped ones included, so the bar ends
            // full.
            prbDurum.Maximum = dgvOgrenci.SelectedRows.Count;
            prbDurum.Value = 0;

            foreach (DataGridViewRow Row in dgvOgrenci.SelectedRows)
            {
                // Only a row whose Id cell holds null is skipped here.
                if (Row.Cells["Id"].Value != null)
                {
                    // A DBNull number gives "", which pads to all zeros, "000" for sHane 3.
                    sNewVal = Row.Cells["KatilimciNo"].Value.ToString();
                    bool bGuncelle = true;

                    if (sNewVal.Length < sHane)
                    {
                        // Pads one zero per missing digit: "42" with sHane 4 runs twice and gives
                        // "0042".
                        for (int i = 1, loopTo = sHane - sNewVal.Length; i <= loopTo; i++)
                            sNewVal = "0" + sNewVal;
                    }
                    else if (sNewVal.Length == sHane)
                    {
                        bGuncelle = false;
                    }
                    else
                    {
                        // Drops up to Length - sHane leading zeros and stops at the first other
                        // digit: "000123" with 4 gives "0123", while "12345" with 3 stays "12345"
                        // and is still written back.
                        for (int i = 1, loopTo1 = sNewVal.Length - sHane; i <= loopTo1; i++)
                        {
                            if (sNewVal.Substring(0, 1) == "0")
                                sNewVal = sNewVal.Substring(1, sNewVal.Length - 1);
                            else
                                break;
                        }
                    }

                    if (bGuncelle)
                    {
                        string SQL = "Update SabitListe set KatilimciNo=@KatilimciNo where Id=@Id";
                        // Runs on the shared MyFunctions.MyConn, as do all of this form's
                        // commands.
                        var cmd = new System.Data.SqlClient.SqlCommand(SQL, MyFunctions.MyConn);
                        cmd.Parameters.AddWithValue("@KatilimciNo", sNewVal);
                        cmd.Parameters.AddWithValue("@Id", Row.Cells["Id"].Value);
                        cmd.ExecuteNonQuery();
                        Row.Cells["KatilimciNo"].Value = sNewVal;
                        // A stored row's saved values take the number, as the database now holds
                        // it, while its other unsaved edits stay for Kaydet.
                        DataRow Satir = ((DataRowView)Row.DataBoundItem).Row;
                        // An Added row has never been stored, so its new number simply waits in
                        // the row for Kaydet's insert.
                        if (Satir.RowState != DataRowState.Added)
                        {
                            // For a stored row: its values are kept, RejectChanges goes back to
                            // the loaded values, the number is set and AcceptChanges makes it the
                            // row's original, so the adapter does not send it again. A Modified
                            // row then gets its kept values back and is Modified again against
                            // that new original.
                            object[] Degerler = Satir.ItemArray;
                            bool bDuzeltildi = Satir.RowState == DataRowState.Modified;
                            Satir.RejectChanges();
                            Satir["KatilimciNo"] = sNewVal;
                            Satir.AcceptChanges();
                            if (bDuzeltildi)
                                Satir.ItemArray = Degerler;
                        }
                    }
                }

                prbDurum.Value += 1;
            }

            Cursor = Cursors.Default;
            // Resets the bar once the loop has finished.
            prbDurum.Value = 0;            
        }
        /// <summary>
        /// Sets up the form: the tool strip layout, the key on the table, the institution list, the
        /// first fill of the grid and the group list, in that order.
        /// </summary>
        private void FrmSabitListe_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            MyFunctions.sbIkiSatirYap(tsOgrenci);

            string SQL;
            try
            {
                // SqlCommandBuilder can only build UPDATE and DELETE commands for a table with a
                // key. Any error here, such as a key that is already there, is swallowed and
                // loading goes on.
                SQL = "Alter table SabitListe add primary key (Id)";
                var cmd = new System.Data.SqlClient.SqlCommand(SQL, MyFunctions.MyConn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }

            // While Tag is "Bekle", cmbOkul_SelectedIndexChanged returns at once, so filling the
            // items triggers no reload.
            cmbOkul.Tag = "Bekle";
            // Items read "KurumKodu//KurumAdi"; the handlers split them on "//" to get both parts
            // back.
            SQL = "Select KurumKodu, KurumAdi, KurumKodu + '//' + KurumAdi as MyKurum from Kurumlar order by KurumAdi";
            var SDA = new System.Data.SqlClient.SqlDataAdapter(SQL, MyFunctions.MyConn);
            var dt = new System.Data.DataTable();
            SDA.Fill(dt);
            cmbOkul.Items.Add("Tümü");
            if (dt.Rows.Count > 0)
            {
                // The first institution by name is the default until the saved SonKurumKodu is
                // found in the loop.
                MyFunctions.MyKurumKodu = dt.Rows[0].Field<string>("KurumKodu");
                MyFunctions.MyKurumAdi = dt.Rows[0].Field<string>("KurumAdi");
                cmbOkul.Text = dt.Rows[0].Field<string>("MyKurum");
                // The loop runs i from 1 to Count and reads row i - 1; "Tümü" is already item 0.
                for (int i = 1, loopTo = dt.Rows.Count; i <= loopTo; i++)
                {
                    cmbOkul.Items.Add(dt.Rows[i - 1].Field<string>("MyKurum"));
                    if (dt.Rows[i - 1].Field<string>("KurumKodu") == Properties.Settings.Default.SonKurumKodu)
                    {
                        cmbOkul.SelectedIndex = i - 1;
                        MyFunctions.MyKurumKodu = dt.Rows[i - 1].Field<string>("KurumKodu");
                        MyFunctions.MyKurumAdi = dt.Rows[i - 1].Field<string>("KurumAdi");
                    }
                }
            }

            // Whatever the loop chose, "Tümü" is selected at the end, still under "Bekle", so the
            // grid opens on all institutions while MyKurumKodu keeps the remembered or first
            // institution.
            cmbOkul.SelectedIndex = 0;
            cmbOkul.Tag = "";

            // The column order of this query fixes the indexes used for the headers below: 0 is
            // Id, 11 is Email.
            SQL = "Select Id,KurumKodu,Grup,AltGrup,KatilimciNo,AdiSoyadi,KimlikNo,TelNo,Cinsiyet,Yas,Meslek,Email from SabitListe order by KurumKodu,Grup, AltGrup, KatilimciNo";
            sdaOgrenci = new SqlDataAdapter(SQL, MyFunctions.MyConn);
            scbOgrenci = new SqlCommandBuilder(sdaOgrenci);
            // Identity values reach inserted rows through this handler; see sdaOgrenci_RowUpdated.
            sdaOgrenci.RowUpdated += sdaOgrenci_RowUpdated;
            sdaOgrenci.Fill(dsOgrenci, "SabitListe");

            // Auto sizing is off while the table is bound, as in FrmTxtAl.
            dgvOgrenci.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgvOgrenci.DataSource = dsOgrenci.Tables["SabitListe"].DefaultView;
            dgvOgrenci.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            lblDurum.Text = "Listelenen Kayıt Sayısı: " + dgvOgrenci.Rows.Count + " Seçilen Kayıt Sayısı: " + dgvOgrenci.SelectedRows.Count;

            // Id stays hidden, but the other handlers still read it by name.
            dgvOgrenci.Columns[0].Visible = false;
            dgvOgrenci.Columns[1].HeaderText = "Kurum Kodu";
            dgvOgrenci.Columns[2].HeaderText = "Grup";
            dgvOgrenci.Columns[3].HeaderText = "Alt Grup";
            dgvOgrenci.Columns[4].HeaderText = "Katılımcı No";
            dgvOgrenci.Columns[5].HeaderText = "Adı Soyadı";
            dgvOgrenci.Columns[6].HeaderText = "Kimlik No";
            dgvOgrenci.Columns[7].HeaderText = "Tel. No";
            dgvOgrenci.Columns[8].HeaderText = "Cinsiyet";
            dgvOgrenci.Columns[9].HeaderText = "Yaş";
            dgvOgrenci.Columns[10].HeaderText = "Meslek";
            dgvOgrenci.Columns[11].HeaderText = "E-Posta";

            // With "Tümü" chosen, this leaves the group combo holding only a disabled "Tümü".
            sbSinifYenile();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Refills the group combo with the distinct "Grup//AltGrup" pairs of MyKurumKodu, "Tümü"
        /// first. With sbTumunuGoster false, nothing is selected after Items.Clear, so the combo's
        /// text stays "", which txtArama_TextChanged and dgvOgrenci_UserAddedRow_1 treat like
        /// "Tümü".
        /// </summary>
        public void sbSinifYenile(bool sbTumunuGoster = true)
        {
            TsOgrenci_Sinif.Items.Clear();
            // All institutions give no pairs to choose from, so the combo is disabled at "Tümü".
            if (cmbOkul.Text == "Tümü")
            {
                TsOgrenci_Sinif.ComboBox.Items.Add("Tümü");
                TsOgrenci_Sinif.Enabled = false;
                TsOgrenci_Sinif.SelectedIndex = 0;
                return;
            }

            string SQL = "Select distinct(Grup + '//' + AltGrup) as GrupAltgrup from SabitListe where KurumKodu=@KurumKodu";
            var cmd = new System.Data.SqlClient.SqlCommand(SQL, MyFunctions.MyConn);
            cmd.Parameters.AddWithValue("@KurumKodu", MyFunctions.MyKurumKodu ?? "");
            var SDA = new System.Data.SqlClient.SqlDataAdapter(cmd);
            var ds = new System.Data.DataSet();
            SDA.Fill(ds);
            TsOgrenci_Sinif.ComboBox.Items.Add("Tümü");
            // A row without Grup or AltGrup makes no pair.
            foreach (System.Data.DataRow row in ds.Tables[0].Select("GrupAltgrup is not null"))
                TsOgrenci_Sinif.ComboBox.Items.Add(row.Field<string>("GrupAltgrup"));

            if (sbTumunuGoster)
                TsOgrenci_Sinif.ComboBox.SelectedIndex = 0;
            TsOgrenci_Sinif.Enabled = true;
        }
        public void sbSinifGoster(string sbSinif, string sbSube)
        {
            string SQL;
            string sbEk1;
            string sbEk2;
            string sbEk3;
            if (sbSinif == "Tümü")
                sbEk1 = "";
            else
                sbEk1 = "Grup=@Grup and AltGrup=@AltGrup";
            // A numeric search such as "123" matches KatilimciNo exactly; any other text matches
            // part of AdiSoyadi.
            if (txtArama.Text == "")
                sbEk2 = "";
            else if (Information.IsNumeric(txtArama.Text))
                sbEk2 = " KatilimciNo=@Arama ";
            else
                sbEk2 = " AdiSoyadi like @Arama ";

            // " and" goes in only when both the group part and the search part are present.
            sbEk3 = sbEk1 + Interaction.IIf(sbEk1.Length > 0 & sbEk2.Length > 0, " and", "")?.ToString() + sbEk2;
            // With "Tümü" there is no KurumKodu condition; with no other condition either, a
            // single space is all that is added.
            if (cmbOkul.Text == "Tümü")
            {
                if (sbEk3.Length > 0)
                    sbEk3 = " where " + sbEk3;
                else
                    sbEk3 = " " + sbEk3;
            }
            else
            {
                if (sbEk3.Length > 0)
                    sbEk3 = " where KurumKodu=@KurumKodu and " + sbEk3;
                else
                    sbEk3 = " where KurumKodu=@KurumKodu";
            }

            SQL = "Select * from SabitListe" + sbEk3 + " order by KurumKodu,Grup, AltGrup, KatilimciNo";
            dsOgrenci = new System.Data.DataSet();
            sdaOgrenci = new SqlDataAdapter(SQL, MyFunctions.MyConn);
            // All four parameters are added on every call, whether or not the query text uses
            // them.
            sdaOgrenci.SelectCommand.Parameters.AddWithValue("@Grup", sbSinif ?? "");
            sdaOgrenci.SelectCommand.Parameters.AddWithValue("@AltGrup", sbSube ?? "");
            sdaOgrenci.SelectCommand.Parameters.AddWithValue("@Arama", Information.IsNumeric(txtArama.Text) ? txtArama.Text : "%" + txtArama.Text + "%");
            sdaOgrenci.SelectCommand.Parameters.AddWithValue("@KurumKodu", MyFunctions.MyKurumKodu ?? "");
            // The builder and the RowUpdated handler are attached again because the adapter is
            // new.
            scbOgrenci = new SqlCommandBuilder(sdaOgrenci);
            sdaOgrenci.RowUpdated += sdaOgrenci_RowUpdated;
            sdaOgrenci.Fill(dsOgrenci, "SabitListe");

            // Auto sizing is off while the table is bound, as in FrmTxtAl.
            dgvOgrenci.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgvOgrenci.DataSource = dsOgrenci.Tables["SabitListe"].DefaultView;
            dgvOgrenci.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            lblDurum.Text = "Listelenen Kayıt Sayısı: " + dgvOgrenci.Rows.Count + " Seçilen Kayıt Sayısı: " + dgvOgrenci.SelectedRows.Count;
        }
        /// <summary>
        /// Rebuilds the institution list. The loop selects index i here, matching the item's place
        /// after "Tümü". When the saved SonKurumKodu is not found, index 0, "Tümü", is chosen.
        /// </summary>
        public void sbOkulYenile()
        {
            cmbOkul.Tag = "Bekle";

            string SQL = "Select KurumKodu, KurumKodu + '//' + KurumAdi as MyKurum from Kurumlar order by KurumAdi";
            var SDA = new System.Data.SqlClient.SqlDataAdapter(SQL, MyFunctions.MyConn);
            var ds = new System.Data.DataSet();
            SDA.Fill(ds);

            cmbOkul.Items.Clear();
            cmbOkul.Items.Add("Tümü");
            // Clearing the selection to -1 lets the check after the loop see whether the saved
            // institution was found.
            cmbOkul.SelectedIndex = -1;
            if (ds.Tables[0].Rows.Count > 0)
            {
                MyFunctions.MyKurumKodu = ds.Tables[0].Rows[0].Field<string>("KurumKodu");
                cmbOkul.Text = ds.Tables[0].Rows[0].Field<string>("MyKurum");
                for (int i = 1, loopTo = ds.Tables[0].Rows.Count; i <= loopTo; i++)
                {
                    cmbOkul.Items.Add(ds.Tables[0].Rows[i - 1].Field<string>("MyKurum"));
                    if (ds.Tables[0].Rows[i - 1].Field<string>("KurumKodu") == Properties.Settings.Default.SonKurumKodu)
                    {
                        cmbOkul.SelectedIndex = i;
                        MyFunctions.MyKurumKodu = ds.Tables[0].Rows[i - 1].Field<string>("KurumKodu");
                    }
                }
            }

            if (cmbOkul.SelectedIndex == -1)
                cmbOkul.SelectedIndex = 0;
            cmbOkul.Tag = "";
        }
        void Kaydet_Click(object sender, EventArgs e)
        {
            sbOgrenciKaydet();
        }
        /// <summary>
        /// Saves the grid through the adapter. It is refused while a cell is in edit mode, since
        /// that value has not reached the table yet.
        /// </summary>
        void sbOgrenciKaydet()
        {
            if (dgvOgrenci.IsCurrentCellInEditMode == true)
            {
                Interaction.MsgBox("Düzenleme sırasında kayıt işlemi yapamazsınız.", MsgBoxStyle.OkOnly, "Uyarı");
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                // Commits the row being edited through the form's binding before the adapter reads
                // the table.
                BindingContext[dgvOgrenci.DataSource].EndCurrentEdit();
                // The rows left untouched in Mono's new row are dropped, with the new row off
                // meanwhile, as Mono would otherwise enter it again and add another.
                if (MyBosSatirlar.Count > 0)
                {
                    dgvOgrenci.AllowUserToAddRows = false;
                    foreach (DataRow Satir in MyBosSatirlar)
                        if (Satir.RowState == DataRowState.Added)
                            Satir.Delete();
                    MyBosSatirlar.Clear();
                    dgvOgrenci.AllowUserToAddRows = true;
                }
                // Sends the inserts, updates and deletes made by the command builder; the new Ids
                // come back through sdaOgrenci_RowUpdated.
                sdaOgrenci.Update(dsOgrenci.Tables["SabitListe"]);
                // Marks everything as stored so that the next Update does not send the same
                // changes again.
                dsOgrenci.AcceptChanges();
                // A save may add or remove group pairs, so the group combo is rebuilt and set to
                // "Tümü"; the grid itself is not reloaded.
                sbSinifYenile();
                Kaydet.Enabled = false;
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Gives a row just inserted the Id that the database made for it, so that it can be
        /// updated and deleted without reloading the list.
        /// </summary>
        void sdaOgrenci_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            // @@IDENTITY on the same connection holds the last identity value made. Without it,
            // the new row's Id stays empty and the DELETE or UPDATE built for it matches nothing.
            if (e.StatementType == StatementType.Insert)
                e.Row["Id"] = new SqlCommand("Select @@IDENTITY", MyFunctions.MyConn).ExecuteScalar();
        }
        /// <summary>
        /// Deletes the selected rows and saves at once. The save also sends any other edits still
        /// pending in the table.
        /// </summary>
        void Sil_Click(object sender, EventArgs e)
        {
            if (dgvOgrenci.IsCurrentCellInEditMode == true)
            {
                Interaction.MsgBox("Düzenleme sırasında silme işlemi yapamazsınız.", MsgBoxStyle.OkOnly, "Uyarı");
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                // The wait cursor is already on, so the No answer has to put it back.
                if (Interaction.MsgBox("Seçili kayıtları silmeyi gerçekten istiyor musunuz?", MsgBoxStyle.YesNo, "Kayıt Silme") == MsgBoxResult.No)
                {
                    Cursor = Cursors.Default;
                    return;
                }
                foreach (DataGridViewRow Row in dgvOgrenci.SelectedRows)
                {
                    // Rows without an Id are skipped. The rest are deleted through their DataRowView,
                    // which marks their DataRows deleted until the save below sends the deletes.
                    if (Row.Cells["Id"].Value is object)
                        ((DataRowView)Row.DataBoundItem).Delete();
                }

                sbOgrenciKaydet();
                // Passing false leaves the group combo with no selection and "" as its text.
                sbSinifYenile(false);
                Cursor = Cursors.Default;
                Kaydet.Enabled = false;
            }
        }
        /// <summary>
        /// This form stays disabled while FrmExcel is shown with this form as its owner.
        /// </summary>
        void ExceldenAl_Click(object sender, EventArgs e)
        {
            Enabled = false;
            var FrmExc = new SabitListe.FrmExcel();
            FrmExc.Show(this);
        }
        /// <summary>
        /// The institution handler wired up in the designer. It offers to save pending edits,
        /// switches MyFunctions to the chosen institution and lists that institution's rows without
        /// a group filter.
        /// </summary>
        void cmbOkul_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((string)cmbOkul.Tag == "Bekle")
                return;

            if (Kaydet.Enabled == true)
            {
                if (Interaction.MsgBox("Yaptığınız değişiklikleri kaydetmek istiyor musunuz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.Yes)
                    sbOgrenciKaydet();
            }

            // "Tümü" clears the institution globals, so new rows get an empty KurumKodu.
            if (cmbOkul.Text == "Tümü")
            {
                MyFunctions.MyKurumKodu = "";
                MyFunctions.MyKurumAdi = "";
                TsOgrenci_Sinif.Items.Clear();
                TsOgrenci_Sinif.Enabled = false;
            }
            else
            {
                // "K1//Okul Adı" splits into the code "K1" and the name "Okul Adı". The code is
                // kept in the user settings so the next load picks it again.
                string[] OkulOnEk = Strings.Split(cmbOkul.Text, "//");
                Properties.Settings.Default.SonKurumKodu = OkulOnEk[0];
                Properties.Settings.Default.Save();
                MyFunctions.MyKurumKodu = OkulOnEk[0];
                MyFunctions.MyKurumAdi = OkulOnEk[1];
                sbSinifYenile();
                TsOgrenci_Sinif.Enabled = true;
            }

            sbSinifGoster("Tümü", "Tümü");
        }
        void cmdKurumlar_Click(object sender, EventArgs e)
        {
            Enabled = false;
            var FrmKurumlar = new SabitListe.FrmKurumlar();
            FrmKurumlar.Show(this);
        }
        void TsOgrenci_Sinif_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only a change made while the combo has focus reloads the grid; the changes that
        /// sbSinifYenile makes in code are ignored.
        /// </summary>
        void TsOgrenci_Sinif_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!TsOgrenci_Sinif.Focused)
                return;
            if (Kaydet.Enabled == true)
            {
                if (Interaction.MsgBox("Yaptığınız değişiklikleri kaydetmek istiyor musunuz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.Yes)
                    sbOgrenciKaydet();
            }

            if (TsOgrenci_Sinif.Text != "Tümü")
            {
                // "9//A" becomes Grup "9" and AltGrup "A".
                string[] GrupAltGrup = Strings.Split(TsOgrenci_Sinif.Text, "//", -1, CompareMethod.Text);
                sbSinifGoster(GrupAltGrup[0], GrupAltGrup[1]);
            }
            else
                sbSinifGoster("Tümü", "Tümü");
        }

        /// <summary>
        /// Selects every row, the new row included.
        /// </summary>
        void TümünüSeçToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow Row in dgvOgrenci.Rows)
                Row.Selected = true;
        }

        void SeçimiTemizleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow Row in dgvOgrenci.Rows)
                Row.Selected = false;
        }

        /// <summary>
        /// Inverts the selection row by row.
        /// </summary>
        void SeçimiTersineÇevirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow Row in dgvOgrenci.Rows)
                Row.Selected = !Row.Selected;
        }

        /// <summary>
        /// Updates the counts only when the grid has focus; the designer wires
        /// dgvOgrenci_SelectionChanged_1 to the grid.
        /// </summary>
        private void dgvOgrenci_SelectionChanged(object sender, EventArgs e)
        {
            if (!dgvOgrenci.Focused)
                return;
            lblDurum.Text = "Listelenen Kayıt Sayısı: " + dgvOgrenci.Rows.Count + " Seçilen Kayıt Sayısı: " + dgvOgrenci.SelectedRows.Count;
        }

        private void dgvOgrenci_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            if (this.TsOgrenci_Sinif.Text != "Tümü")
            {
                string[] OkulOnEk = Strings.Split(TsOgrenci_Sinif.Text, "//");
                this.dgvOgrenci.CurrentRow.Cells["Grup"].Value = OkulOnEk[0];
                this.dgvOgrenci.CurrentRow.Cells["AltGrup"].Value = OkulOnEk.Length > 1 ? OkulOnEk[1] : OkulOnEk[0];
            }

            this.dgvOgrenci.CurrentRow.Cells["KurumKodu"].Value = MyFunctions.MyKurumKodu;
            this.Kaydet.Enabled = true;
        }

        /// <summary>
        /// Each keystroke in the search box reloads the grid. When the user declines to save,
        /// Kaydet is turned off, since the reload throws those edits away.
        /// </summary>
        private void txtArama_TextChanged(object sender, EventArgs e)
        {
            if (!txtArama.Focused)
                return;
            if (Kaydet.Enabled == true)
            {
                if (Interaction.MsgBox("Yaptığınız değişiklikleri kaydetmek istiyor musunuz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.Yes)
                    sbOgrenciKaydet();
                else
                    Kaydet.Enabled = false;
            }

            if (cmbOkul.Text == "Tümü")
            {
                sbSinifGoster("Tümü", "Tümü");
            }
            // An empty group, as Sil leaves it, lists the whole institution like "Tümü".
            else if (TsOgrenci_Sinif.Text != "Tümü" & TsOgrenci_Sinif.Text != "")
            {
                string[] OkulOnEk = Strings.Split(TsOgrenci_Sinif.Text, "//");
                sbSinifGoster(OkulOnEk[0], OkulOnEk[1]);
            }
            else
                sbSinifGoster("Tümü", "Tümü");
        }

        /// <summary>
        /// Same change check as dgvOgrenci_CellEndEdit_1, without its MyBosSatirlar step.
        /// </summary>
        private void dgvOgrenci_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (MyEskiDeger != Interaction.IIf(dgvOgrenci.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null, "", dgvOgrenci.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).ToString())
                Kaydet.Enabled = true;
        }

        private void cmbOkul_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void dgvOgrenci_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            MyEskiDeger = Interaction.IIf(dgvOgrenci.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null, "", dgvOgrenci.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).ToString();
        }

        /// <summary>
        /// From the first menu item to the last, the digit counts run 3, 4, 5, 6, 7, 8, 9 and 10.
        /// </summary>
        private void HaneliToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            sbNumaraDuzeni(3);
        }

        private void HaneliToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            sbNumaraDuzeni(4);
        }

        private void HaneliToolStripMenuItem2_Click_1(object sender, EventArgs e)
        {
            sbNumaraDuzeni(5);
        }

        private void HaneliToolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            sbNumaraDuzeni(6);
        }

        private void HaneliToolStripMenuItem4_Click_1(object sender, EventArgs e)
        {
            sbNumaraDuzeni(7);
        }

        private void HaneliToolStripMenuItem5_Click_1(object sender, EventArgs e)
        {
            sbNumaraDuzeni(8);
        }

        private void HaneliToolStripMenuItem6_Click_1(object sender, EventArgs e)
        {
            sbNumaraDuzeni(9);
        }

        private void HaenliToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            sbNumaraDuzeni(10);
        }

        private void Kaydet_Click_1(object sender, EventArgs e)
        {
        }

        private void Sil_Click_1(object sender, EventArgs e)
        {
        }

        private void ExceldenAl_Click_1(object sender, EventArgs e)
        {
        }

        private void cmdKurumlar_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Like cmbOkul_SelectedIndexChanged, except that "Tümü" is turned into empty code and name
        /// parts, so both globals get "" from one path.
        /// </summary>
        private void cmbOkul_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if ((string)cmbOkul.Tag == "Bekle")
                return;

            if (Kaydet.Enabled == true)
            {
                if (Interaction.MsgBox("Yaptığınız değişiklikleri kaydetmek istiyor musunuz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.Yes)
                    sbOgrenciKaydet();
            }

            // "Tümü" has no code or name and is not remembered as the last institution.
            string[] OkulOnEk = cmbOkul.Text == "Tümü" ? new[] { "", "" } : Strings.Split(cmbOkul.Text, "//");
            if (cmbOkul.Text != "Tümü")
            {
                Properties.Settings.Default.SonKurumKodu = OkulOnEk[0];
                Properties.Settings.Default.Save();
            }
            MyFunctions.MyKurumKodu = OkulOnEk[0];
            MyFunctions.MyKurumAdi = OkulOnEk[1];
            if (cmbOkul.Text == "Tümü")
            {
                TsOgrenci_Sinif.Items.Clear();
                // Sets the text of the tool strip itself, not of a combo.
                tsOgrenci.Text = "Tümü";
            }
            else
            {
                sbSinifYenile();
            }

            sbSinifGoster("Tümü", "Tümü");
        }

        private void TsOgrenci_Sinif_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void TümünüSeçToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
        }

        private void SeçimiTemizleToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
        }

        private void SeçimiTersineÇevirToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
        }

        private void txtArama_Click(object sender, EventArgs e)
        {
        }

        private void txtArama_TextChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The designer wires these menu handlers: digits 3 to 10 in menu order.
        /// </summary>
        void HaneliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(3);
        }

        void HaneliToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(4);
        }

        void HaneliToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(5);
        }

        void HaneliToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(6);
        }

        void HaneliToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(7);
        }

        void HaneliToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(8);
        }

        void HaneliToolStripMenuItem6_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(9);
        }

        void HaenliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(10);
        }

        private void cmbOkul_Click(object sender, EventArgs e)
        {
        }

        private void TsOgrenci_Sinif_Click_1(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Re-enables the open form named FrmMain when this form closes.
        /// </summary>
        private void FrmSabitListe_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.OpenForms["FrmMain"].Enabled = true;
        }

        /// <summary>
        /// Records the starting text for the change check in dgvOgrenci_CellEndEdit_1.
        /// </summary>
        private void dgvOgrenci_CellBeginEdit_1(object sender, DataGridViewCellCancelEventArgs e)
        {
            MyEskiDeger = Interaction.IIf(dgvOgrenci.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null, "", dgvOgrenci.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).ToString();
        }

        private void dgvOgrenci_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            // Only a real change counts. A changed row also leaves MyBosSatirlar, as it now has
            // typed content that Kaydet must keep; when the row has no DataRowView, Remove gets
            // null and removes nothing.
            if (MyEskiDeger != Interaction.IIf(dgvOgrenci.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null, "", dgvOgrenci.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).ToString())
            {
                Kaydet.Enabled = true;
                MyBosSatirlar.Remove((dgvOgrenci.Rows[e.RowIndex].DataBoundItem as DataRowView)?.Row);
            }
        }

        private void dgvOgrenci_UserAddedRow_1(object sender, DataGridViewRowEventArgs e)
        {
            // Prefills a new row from the chosen "Grup//AltGrup". When the text has no "//", both
            // columns get the same value. No group chosen, as Sil leaves it, prefills nothing.
            if (this.TsOgrenci_Sinif.Text != "Tümü" & this.TsOgrenci_Sinif.Text != "")
            {
                string[] OkulOnEk = Strings.Split(TsOgrenci_Sinif.Text, "//");
                this.dgvOgrenci.CurrentRow.Cells["Grup"].Value = OkulOnEk[0];
                this.dgvOgrenci.CurrentRow.Cells["AltGrup"].Value = OkulOnEk.Length > 1 ? OkulOnEk[1] : OkulOnEk[0];
            }

            // KurumKodu is always filled from MyKurumKodu, which is "" after "Tümü".
            this.dgvOgrenci.CurrentRow.Cells["KurumKodu"].Value = MyFunctions.MyKurumKodu;
            this.Kaydet.Enabled = true;

            // Under Mono the grid adds the bound row as soon as its new row is entered, at times
            // after a first one that it leaves empty, and goes on taking it for its new row, so
            // that leaving a cell cancels it and adds more. The row is ended through the binding,
            // the empty one is dropped, and the grid is bound again (a DataMember change, keeping
            // the column headers), which puts a new row after it.
            if (Type.GetType("Mono.Runtime") != null && ((DataRowView)this.dgvOgrenci.CurrentRow.DataBoundItem).IsNew)
            {
                // A click asks for the column under the mouse, which Mono has left by now.
                System.Drawing.Point Fare = this.dgvOgrenci.PointToClient(MousePosition);
                // Keyboard entry keeps the current column.
                int iSutun = MouseButtons == MouseButtons.Left ? this.dgvOgrenci.HitTest(Fare.X, Fare.Y).ColumnIndex : this.dgvOgrenci.CurrentCell.ColumnIndex;
                // Rebinding rebuilds the columns, so their headers and visibility are copied first
                // and put back by name afterwards.
                var Sutunlar = new DataGridViewColumn[this.dgvOgrenci.Columns.Count];
                this.dgvOgrenci.Columns.CopyTo(Sutunlar, 0);
                // Commits the new row into the table as Added, so it stops being the grid's new
                // row.
                BindingContext[dgvOgrenci.DataSource].EndCurrentEdit();
                MyBosSatirlar.Add(((DataRowView)this.dgvOgrenci.CurrentRow.DataBoundItem).Row);
                // Only an Added row just above it whose values are all DBNull is deleted. This row
                // does not qualify, since KurumKodu was set above.
                if (this.dgvOgrenci.CurrentRow.Index > 0)
                {
                    DataRow Bos = ((DataRowView)this.dgvOgrenci.Rows[this.dgvOgrenci.CurrentRow.Index - 1].DataBoundItem).Row;
                    if (Bos.RowState == DataRowState.Added && Array.TrueForAll(Bos.ItemArray, Deger => Deger is DBNull))
                        Bos.Delete();
                }
                // Moves the current cell onto the new row before rebinding.
                this.dgvOgrenci.CurrentCell = this.dgvOgrenci.Rows[this.dgvOgrenci.NewRowIndex].Cells[iSutun];
                this.dgvOgrenci.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                // Setting DataMember to null and then to "" forces the grid to bind again.
                this.dgvOgrenci.DataMember = null;
                this.dgvOgrenci.DataMember = "";
                this.dgvOgrenci.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                foreach (DataGridViewColumn Sutun in Sutunlar)
                {
                    this.dgvOgrenci.Columns[Sutun.Name].HeaderText = Sutun.HeaderText;
                    this.dgvOgrenci.Columns[Sutun.Name].Visible = Sutun.Visible;
                }
                // Puts the cursor back on the row just added, which now sits just above the new
                // row.
                this.dgvOgrenci.CurrentCell = this.dgvOgrenci.Rows[this.dgvOgrenci.NewRowIndex - 1].Cells[iSutun];
            }
        }

        /// <summary>
        /// Status line wired to the grid; it labels the listed count "Öğrenci" where Load says
        /// "Kayıt".
        /// </summary>
        private void dgvOgrenci_SelectionChanged_1(object sender, EventArgs e)
        {
            if (!dgvOgrenci.Focused)
                return;
            lblDurum.Text = "Listelenen Öğrenci Sayısı: " + dgvOgrenci.Rows.Count + " Seçilen Kayıt Sayısı: " + dgvOgrenci.SelectedRows.Count;
        }

        private void dgvOgrenci_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
