/*
 * Builds two printable reports for the selected survey application and exports a survey's
 * definition to an XML file. Both report handlers check the tree and grid, collect the Id of every
 * participant row in dgvAnket, query their answers from MyFunctions.MyConn, and bulk-copy the rows
 * into a local Rapor.mdf database file. That file is then used as a scratch area: the rows are
 * tagged with group answers, scored or counted, and read back. The result goes into
 * MyFunctions.MyRaporTable, and MyFunctions.RaporAdi is set before FrmRapor is opened. The other
 * handlers filter the participant grid, show selection counts and save settings when the form
 * closes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Saraff.Twain;
using System.Threading;
using System.Linq;
using System.Data;
using Microsoft.Reporting.WinForms;
using VB = Microsoft.VisualBasic;

namespace QuariDor
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Counts how many participants gave each answer to the checked questions, split by up to
        /// three grouping questions, and opens the result as a table or chart report.
        /// </summary>
        private void CmdSoruIstatistigiYazdir_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listesi boş. Lütfen önce anket ekleyiniz.", "Uyarı");
                return;
            }

            // Because & binds tighter than &&, this reads as "a node is selected and (it is level
            // 0 and has no children)". The null test therefore runs first, and it catches a survey
            // node that has no application under it.
            if ((TrvAnket.SelectedNode != null && TrvAnket.SelectedNode.Level == 0 & TrvAnket.SelectedNode.Nodes.Count == 0))
            {
                MessageBox.Show(this, "Lütfen önce ankete bir uygulama ekleyiniz.", "Uyarı");
                return;
            }

            // With no selection, ?.Level yields null, and null != 1 is true, so a missing
            // selection also gets this warning.
            if (TrvAnket.SelectedNode?.Level != 1)
            {
                MessageBox.Show(this, "Lütfen bir uygulama seçiniz.", "Uyarı");
                return;
            }

            if (lstIstatistikSorular.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "İstatistiğinin hesaplanabilmesi için en az bir soru seçmelisiniz.", "Uyarı");
                lstIstatistikSorular.Focus();
                return;
            }

            if (dgvAnket.Rows.Count == 0)
            {
                MessageBox.Show(this, "Katılımcı tablosu boş.", "Uyarı");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            string kat = "";
            // Joins every grid row's Id into a comma list for the SQL IN clauses. For example,
            // rows with Id 7, 9 and 12 give "7,9,12". Each row must have an "Id" cell with a
            // non-null value, because ToString is called on it.
            foreach (DataGridViewRow dr2 in dgvAnket.Rows)
            {
                kat += (kat.Length > 0 ? "," : "") + dr2.Cells["Id"].Value.ToString();
            }

            string soruIdler = "";
            // Each checked item is used as a key into DictIstSorular, which maps it to a question
            // Id. An item with no entry throws KeyNotFoundException.
            foreach (string srhst in lstIstatistikSorular.CheckedItems)
            {
                long soruNo = DictIstSorular[srhst];
                soruIdler += (soruIdler.Length > 0 ? "," : "") + soruNo;
            }

            // The chosen answer display mode is written into every row as the constant column
            // Gorunum.
            int cevapGosterim = Convert.ToInt32(CmbCevapGosterSekli.SelectedValue);
            string sqlBas = "";
            // The right join keeps every row of the answer subquery built below. Grup1 to Grup3
            // start as empty strings and are filled in later inside the report database.
            sqlBas = "Select Katilimcilar.Id,Katilimcilar.AnketId,Anketler.AnketAdi,Katilimcilar.KatilimciNo,KatilimciCevaplar.*,Katilimcilar.UygulamaId,Uygulamalar.UygulamaAdi,Uygulamalar.Tarih," +
                "Sorular.SoruAdi,Sorular.SoruSayisi,Sorular.SiraNo,'' as Grup1,'' as Grup2,'' as Grup3," + cevapGosterim + " as Gorunum " +
                "from Katilimcilar left join Anketler on Katilimcilar.AnketId=Anketler.Id left join Uygulamalar on Katilimcilar.UygulamaId=Uygulamalar.Id " +
                "right join (";

            string s1 = "";
            foreach (DataRow drB in MyFunctions.MyBolumTable.Rows)
            {
                // A single-answer question gives one row per participant, with SoruNo null and
                // Puan fixed at 0.
                if (drB.Field<int>("SoruSayisi") == 1)
                {
                    s1 += (s1.Length > 0 ? " Union All " : "") + "Select null as SoruNo,KatilimciId,SoruId,Cevap,0 as Puan from KatilimciCevaplar where KatilimciId in (" + kat + ") and AnketId=" +
                          MyFunctions.AnketId + " and SoruId=" + drB.Field<long>("Id") + " and UygulamaId=" + MyFunctions.UygulamaId;
                }
                else
                {
                    // A multi-answer question keeps its answers in 40-character slots inside
                    // Cevap. Each slot becomes its own row, with SoruNo set to the slot number.
                    // For SoruSayisi 3, the slots start at positions 1, 41 and 81.
                    for (int x = 1; x <= drB.Field<int>("SoruSayisi"); x++)
                    {
                        int basla = (x - 1) * 40 + 1;
                        // Puan is looked up as the first Secenekler row of this question whose
                        // option text equals the trimmed slot text. If no option matches, Puan is
                        // null.
                        s1 += (s1.Length > 0 ? " Union All " : "") + "Select " + x + " as SoruNo,KatilimciId,SoruId,rtrim(substring(Cevap," + basla + ",40)) as Cevap," +
                              "(Select top 1 Puan from Secenekler where SoruId=" + drB.Field<long>("Id") + " and Secenek=rtrim(substring(KatilimciCevaplar.Cevap, " + basla + ",40))) as Puan " +
                              "from KatilimciCevaplar where KatilimciId in (" + kat + ") and AnketId=" + MyFunctions.AnketId + " and SoruId=" + drB.Field<long>("Id") +
                              (MyFunctions.UygulamaId > 0 ? " and UygulamaId=" + MyFunctions.UygulamaId : "");
                    }
                }
            }
            // The derived table is given the alias KatilimciCevaplar. KatilimciCevaplar.* in the
            // header therefore selects the derived columns SoruNo, KatilimciId, SoruId, Cevap and
            // Puan.
            s1 = sqlBas + s1;
            s1 += ") as KatilimciCevaplar on KatilimciCevaplar.KatilimciId=Katilimcilar.Id left join Sorular on KatilimciCevaplar.SoruId=Sorular.Id " +
                  "where KatilimciCevaplar.KatilimciId in (" + kat + ") and Katilimcilar.AnketId=" + MyFunctions.AnketId + " and Katilimcilar.UygulamaId=" + MyFunctions.UygulamaId;

            SqlDataAdapter adp = new SqlDataAdapter(s1, MyFunctions.MyConn);
            DataTable tbl = new DataTable();
            adp.Fill(tbl);

            // Builds the connection string for the Data\Rapor.mdf file under the application
            // folder. The using declaration disposes the connection when the method ends.
            string cs = @"Data Source=(LocalDB)\v11.0;AttachDbFilename=" + System.Windows.Forms.Application.StartupPath + "\\Data\\Rapor.mdf;Integrated Security=True;Connect Timeout=30";
            using SqlConnection tempcon = new SqlConnection(cs);
            tempcon.Open();

            // TopluSonuc is emptied first, so it only ever holds the rows of the current run.
            s1 = "Delete from TopluSonuc";
            SqlCommand cmdt = new SqlCommand(s1, tempcon);
            cmdt.ExecuteNonQuery();

            SqlBulkCopy objbulk = new SqlBulkCopy(tempcon);
            objbulk.DestinationTableName = "dbo.TopluSonuc";
            // Columns are mapped by identical names. Every column of the query result must
            // therefore exist in TopluSonuc under the same name, or WriteToServer fails.
            foreach (DataColumn dcl in tbl.Columns)
            {
                objbulk.ColumnMappings.Add(dcl.ColumnName, dcl.ColumnName);
            }
            objbulk.WriteToServer(tbl);

            // This turns the null Puan from unmatched slot texts into 0.
            s1 = "Update TopluSonuc set Puan=0 where Puan is null";
            cmdt = new SqlCommand(s1, tempcon);
            cmdt.ExecuteNonQuery();

            string s2 = "";
            long grupSoruId = 0;
            // Grouping levels are nested: level 2 is only read when level 1 is chosen, and level 3
            // only when level 2 is. The item name carries the question Id after its first
            // underscore, so "Soru_15" gives 15.
            if (CmbGrupSeviye1.SelectedItem.Name != "Seviye1Yok")
            {
                grupSoruId = Convert.ToInt32(VB.Strings.Split(CmbGrupSeviye1.SelectedItem.Name, "_")[1]);
                // This updates TopluSonuc through a self-join alias. Every row of a participant
                // gets that participant's answer to the grouping question. top 1 is used because a
                // multi-answer grouping question has one row per slot.
                s2 = "Update AnaTablo set Grup1=(Select top 1 Cevap from TopluSonuc where KatilimciId=AnaTablo.KatilimciId and SoruId=" + grupSoruId + ") from TopluSonuc as AnaTablo";
                cmdt = new SqlCommand(s2, tempcon);
                cmdt.ExecuteNonQuery();
                if (CmbGrupSeviye2.SelectedItem.Name != "Seviye2Yok")
                {
                    grupSoruId = Convert.ToInt32(VB.Strings.Split(CmbGrupSeviye2.SelectedItem.Name, "_")[1]);
                    s2 = "Update AnaTablo set Grup2=(Select top 1 Cevap from TopluSonuc where KatilimciId=AnaTablo.KatilimciId and SoruId=" + grupSoruId + ") from TopluSonuc as AnaTablo";
                    cmdt = new SqlCommand(s2, tempcon);
                    cmdt.ExecuteNonQuery();
                    if (CmbGrupSeviye3.SelectedItem.Name != "Seviye3Yok")
                    {
                        grupSoruId = Convert.ToInt32(VB.Strings.Split(CmbGrupSeviye3.SelectedItem.Name, "_")[1]);
                        s2 = "Update AnaTablo set Grup3=(Select top 1 Cevap from TopluSonuc where KatilimciId=AnaTablo.KatilimciId and SoruId=" + grupSoruId + ") from TopluSonuc as AnaTablo";
                        cmdt = new SqlCommand(s2, tempcon);
                        cmdt.ExecuteNonQuery();
                    }
                }
            }

            // Unchecked questions are removed only after the grouping updates. The grouping
            // question's own rows must still be present while Grup1 to Grup3 are read from them.
            s1 = "Delete from TopluSonuc where SoruId not in (" + soruIdler + ")";
            cmdt = new SqlCommand(s1, tempcon);
            cmdt.ExecuteNonQuery();

            // Gives one row per group, question, slot and answer combination, with Sayi holding
            // the row count. For example, five participants in the same groups who all answered
            // "Evet" to a question produce one row with Sayi 5.
            s1 = "Select count(*) as Sayi,Grup1,Grup2,Grup3,SoruId,SiraNo,SoruNo,Cevap,SoruAdi from TopluSonuc group by Grup1,Grup2,Grup3,SoruId,SiraNo,SoruNo,Cevap,SoruAdi";
            adp = new SqlDataAdapter(s1, tempcon);
            tbl = new DataTable();
            adp.Fill(tbl);

            // SoruIstatistik is cleared, then filled by bulk copy with the same name-for-name
            // column mapping.
            s1 = "Delete from SoruIstatistik";
            cmdt = new SqlCommand(s1, tempcon);
            cmdt.ExecuteNonQuery();

            objbulk = new SqlBulkCopy(tempcon);
            objbulk.DestinationTableName = "dbo.SoruIstatistik";
            foreach (DataColumn dcl in tbl.Columns)
            {
                objbulk.ColumnMappings.Add(dcl.ColumnName, dcl.ColumnName);
            }
            objbulk.WriteToServer(tbl);

            // Reads the survey name, application name and date of the current application from the
            // main database, for the report header.
            s1 = "Select Anketler.AnketAdi,Uygulamalar.UygulamaAdi,Uygulamalar.Tarih from Uygulamalar left join Anketler on Uygulamalar.AnketId=Anketler.Id where Uygulamalar.Id=" + MyFunctions.UygulamaId;
            adp = new SqlDataAdapter(s1, MyFunctions.MyConn);
            tbl = new DataTable();
            adp.Fill(tbl);

            // Writes the same header values into every SoruIstatistik row. The names are passed as
            // parameters, and a null name becomes an empty string.
            s1 = "Update SoruIstatistik set AnketId=" + MyFunctions.AnketId + ",AnketAdi=@AnketAdi,UygulamaId=" + MyFunctions.UygulamaId + ",UygulamaAdi=@UygulamaAdi,Tarih=@Tarih";
            cmdt = new SqlCommand(s1, tempcon);
            cmdt.Parameters.AddWithValue("@AnketAdi", tbl.Rows[0].Field<string>("AnketAdi") ?? "");
            cmdt.Parameters.AddWithValue("@UygulamaAdi", tbl.Rows[0].Field<string>("UygulamaAdi") ?? "");
            cmdt.Parameters.AddWithValue("@Tarih", tbl.Rows[0].Field<DateTime>("Tarih"));
            cmdt.ExecuteNonQuery();

            // A fresh table is filled from SoruIstatistik. The report form is created only after
            // MyRaporTable and RaporAdi are both set.
            MyFunctions.MyRaporTable = new DataTable();
            s1 = "Select * from SoruIstatistik";
            adp = new SqlDataAdapter(s1, tempcon);
            adp.Fill(MyFunctions.MyRaporTable);

            // The checkbox picks the chart layout over the table layout.
            if (ChkIstatistikGorunum.Checked)
                MyFunctions.RaporAdi = "SoruIstatistikGrafik";
            else
                MyFunctions.RaporAdi = "SoruIstatistikTablo";
            // The report opens modeless, with this form as its owner. The wait cursor is reset
            // only after it is shown.
            new FrmRapor().Show(this);
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// When Enter is pressed with text in the box, looks up the participant number as a
        /// parameter within the current survey. The application is added to the filter only when
        /// UygulamaId is above 0. If a row is found, the grid is listed for the first match. Any
        /// other key lists the grid with an empty filter.
        /// </summary>
        private void TxtAra_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (TxtAra.Text.Length > 0)
                {
                    string sql = "Select Id from Katilimcilar where KatilimciNo=@KatilimciNo and AnketId=" + MyFunctions.AnketId + (MyFunctions.UygulamaId > 0 ? " and UygulamaId=" + MyFunctions.UygulamaId : "");
                    SqlCommand cmd = new SqlCommand(sql, MyFunctions.MyConn);
                    SqlDataAdapter adp = new SqlDataAdapter();
                    cmd.Parameters.AddWithValue("@KatilimciNo", TxtAra.Text);
                    adp.SelectCommand = cmd;

                    DataTable tbl = new DataTable();
                    adp.Fill(tbl);
                    if (tbl.Rows.Count > 0)
                    {
                        // Id is read as long, so the column must be a 64-bit integer. Reading it
                        // as int would throw an InvalidCastException.
                        string katilimciId = tbl.Rows[0].Field<long>("Id").ToString();
                        // Tag is set to an empty string around the call. DgvAnket_SelectionChanged
                        // returns early only while Tag is "Bekle", so this keeps the status label
                        // updating.
                        dgvAnket.Tag = "";
                        KayitListele(katilimciId);
                        dgvAnket.Tag = "";
                    }

                }
            }
            else
            {
                dgvAnket.Tag = "";
                KayitListele("");
            }
        }
        private void DgvAnket_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void DgvAnket_SelectionChanged(object sender, EventArgs e)
        {
            // Tag works as a flag here: while it holds "Bekle", the count update is skipped.
            if (dgvAnket.Tag.ToString() == "Bekle") return;
            try
            {
                // Shows the total row count and the selected row count. Any exception from this
                // update is ignored.
                lblDurum.Text = "Toplam Katılımcı Sayısı: " + dgvAnket.Rows.Count + "   Seçilen Kayıt Sayısı: " + dgvAnket.SelectedRows.Count;
            }
            catch (Exception)
            {
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stores the two checkbox states and the current survey and application ids in user
            // settings. Save writes them to disk.
            Properties.Settings.Default.FormKaydet = ChkFormKaydet.Checked;
            Properties.Settings.Default.HatadaDurdur = ChkHatadaDurdur.Checked;
            Properties.Settings.Default.SonAnket = MyFunctions.AnketId;
            Properties.Settings.Default.SonUygulama = MyFunctions.UygulamaId;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Scores each participant against every formula of the survey, adds the comment band that
        /// each score falls into, and opens the participant profile report.
        /// </summary>
        private void CmdKatilimciProfiliYazdir_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listesi boş. Lütfen önce anket ekleyiniz.", "Uyarı");
                return;
            }

            if ((TrvAnket.SelectedNode != null && TrvAnket.SelectedNode.Level == 0 & TrvAnket.SelectedNode.Nodes.Count == 0))
            {
                MessageBox.Show(this, "Lütfen önce ankete bir uygulama ekleyiniz.", "Uyarı");
                return;
            }

            if (TrvAnket.SelectedNode?.Level != 1)
            {
                MessageBox.Show(this, "Lütfen bir uygulama seçiniz.", "Uyarı");
                return;
            }

            if (dgvAnket.Rows.Count == 0)
            {
                MessageBox.Show(this, "Katılımcı tablosu boş.", "Uyarı");
                return;
            }

            String formulSql = "Select * from Formuller where AnketId=" + MyFunctions.AnketId;
            SqlDataAdapter formulAdp = new SqlDataAdapter(formulSql, MyFunctions.MyConn);
            DataTable formulTbl = new DataTable();
            formulAdp.Fill(formulTbl);
            // The report rows are produced by joining Formuller, so a survey without formulas
            // stops here.
            if (formulTbl.Rows.Count == 0) { MessageBox.Show(this, "Hiç bir formül kaydı bulunamadı.", "Uyarı"); return; }

            string kat = "";
            foreach (DataGridViewRow dr2 in dgvAnket.Rows)
            {
                // Unlike the statistics handler, this concatenates the cell value directly. A null
                // value adds an empty string here instead of throwing.
                kat += (kat.Length > 0 ? "," : "") + dr2.Cells["Id"].Value;
            }

            Cursor.Current = Cursors.WaitCursor;
            int gosterim = Convert.ToInt32(CmbFormulGosterimSekli.SelectedValue);
            string sqlBas = "";
            // FormulId and FormulAdi come from the join with Formuller. Puan starts at 0 and Yorum
            // at an empty string, and both are filled in later in the report database.
            sqlBas = "Select Katilimcilar.Id,Katilimcilar.AnketId,Anketler.AnketAdi,Katilimcilar.KatilimciNo,KatilimciCevaplar.*,Katilimcilar.UygulamaId,Uygulamalar.UygulamaAdi,Uygulamalar.Tarih," +
                "Sorular.SoruAdi,Sorular.SiraNo,'' as Grup1,'' as Grup2,'' as Grup3," + gosterim + " as Gorunum," +
                "Formuller.Id as FormulId,Formuller.FormulAdi,0 as Puan,'' as Yorum " +
                "from Katilimcilar left join Anketler on Katilimcilar.AnketId=Anketler.Id left join Uygulamalar on Katilimcilar.UygulamaId=Uygulamalar.Id " +
                "right join (";

            string s1 = "";
            foreach (DataRow drB in MyFunctions.MyBolumTable.Rows)
            {
                // Only single-answer questions are collected here, each as a whole Cevap with no
                // slot splitting.
                if (drB.Field<int>("SoruSayisi") == 1)
                {
                    s1 += (s1.Length > 0 ? " Union All " : "") + "Select KatilimciId,SoruId,Cevap from KatilimciCevaplar where KatilimciId in (" + kat + ") and AnketId=" +
                          MyFunctions.AnketId + " and SoruId=" + drB.Field<long>("Id") + " and UygulamaId=" + MyFunctions.UygulamaId;
                }
            }
            // A survey of multi-answer questions only gives the rows through all its answers.
            if (s1.Length == 0)
                s1 = "Select KatilimciId,SoruId,Cevap from KatilimciCevaplar where KatilimciId in (" + kat + ") and AnketId=" + MyFunctions.AnketId + " and UygulamaId=" + MyFunctions.UygulamaId;
            s1 = sqlBas + s1;
            // Joining Formuller on AnketId repeats each answer row once for every formula of the
            // survey. For example, 10 answer rows and 3 formulas give 30 rows.
            s1 += ") as KatilimciCevaplar on KatilimciCevaplar.KatilimciId=Katilimcilar.Id left join Sorular on KatilimciCevaplar.SoruId=Sorular.Id " +
                  "right join Formuller on Katilimcilar.AnketId=Formuller.AnketId where KatilimciCevaplar.KatilimciId in (" + kat + ") and Katilimcilar.AnketId=" + MyFunctions.AnketId + " and Katilimcilar.UygulamaId=" + MyFunctions.UygulamaId;

            SqlDataAdapter adp = new SqlDataAdapter(s1, MyFunctions.MyConn);
            DataTable tbl = new DataTable();
            adp.Fill(tbl);

            string cs = @"Data Source=(LocalDB)\v11.0;AttachDbFilename=" + System.Windows.Forms.Application.StartupPath + "\\Data\\Rapor.mdf;Integrated Security=True;Connect Timeout=30";
            using SqlConnection tempcon = new SqlConnection(cs);
            tempcon.Open();

            // FormulSonuc is emptied so that it holds only this run.
            s1 = "Delete from FormulSonuc";
            SqlCommand cmdt = new SqlCommand(s1, tempcon);
            cmdt.ExecuteNonQuery();

            //Create our bulk copy object
            using SqlBulkCopy objbulk = new SqlBulkCopy(tempcon);

            //Set the database table name
            objbulk.DestinationTableName = "dbo.FormulSonuc";

            //Add your column mappings here
            foreach (DataColumn dcl in tbl.Columns)
            {
                // The mapping is name for name, so every result column must exist in FormulSonuc.
                objbulk.ColumnMappings.Add(dcl.ColumnName, dcl.ColumnName);
            }
            objbulk.WriteToServer(tbl);

            string s2 = "";
            long grupSoruId = 0;
            // The grouping levels follow the same nested rule as in the statistics report, here
            // applied to FormulSonuc.
            if (CmbGrupSeviye1.SelectedItem.Name != "Seviye1Yok")
            {
                grupSoruId = Convert.ToInt32(VB.Strings.Split(CmbGrupSeviye1.SelectedItem.Name, "_")[1]);
                s2 = "Update AnaTablo set Grup1=(Select top 1 Cevap from FormulSonuc where KatilimciId=AnaTablo.KatilimciId and SoruId=" + grupSoruId + ") from FormulSonuc as AnaTablo";
                cmdt = new SqlCommand(s2, tempcon);
                cmdt.ExecuteNonQuery();
                if (CmbGrupSeviye2.SelectedItem.Name != "Seviye2Yok")
                {
                    grupSoruId = Convert.ToInt32(VB.Strings.Split(CmbGrupSeviye2.SelectedItem.Name, "_")[1]);
                    s2 = "Update AnaTablo set Grup2=(Select top 1 Cevap from FormulSonuc where KatilimciId=AnaTablo.KatilimciId and SoruId=" + grupSoruId + ") from FormulSonuc as AnaTablo";
                    cmdt = new SqlCommand(s2, tempcon);
                    cmdt.ExecuteNonQuery();
                    if (CmbGrupSeviye3.SelectedItem.Name != "Seviye3Yok")
                    {
                        grupSoruId = Convert.ToInt32(VB.Strings.Split(CmbGrupSeviye3.SelectedItem.Name, "_")[1]);
                        s2 = "Update AnaTablo set Grup3=(Select top 1 Cevap from FormulSonuc where KatilimciId=AnaTablo.KatilimciId and SoruId=" + grupSoruId + ") from FormulSonuc as AnaTablo";
                        cmdt = new SqlCommand(s2, tempcon);
                        cmdt.ExecuteNonQuery();
                    }
                }
            }

            //Formul puanlama
            s2 = "Select distinct FormulId,KatilimciId from FormulSonuc";
            // Scoring runs once for each distinct participant and formula pair found in
            // FormulSonuc.
            adp = new SqlDataAdapter(s2, tempcon);
            tbl = new DataTable();
            adp.Fill(tbl);
            double deger = 0;
            foreach (DataRow drF in tbl.Rows)
            {
                // Each row pairs one FormulSorular rule (SoruId, SoruNoIlk, SoruNoSon, SecenekNo,
                // Carp, Topla) with one option of that rule's question. A rule on a question with
                // 4 options gives 4 rows.
                s2 = "Select FormulSorular.*,Secenekler.Secenek,Secenekler.Puan,Secenekler.SecenekNo as SecenekNo2 from FormulSorular left join Secenekler on FormulSorular.SoruId=Secenekler.SoruId where FormulId=" + drF.Field<long>("FormulId");
                DataTable tbl2 = new DataTable();
                adp = new SqlDataAdapter(s2, MyFunctions.MyConn);
                adp.Fill(tbl2);

                deger = 0;
                foreach (DataRow dr2 in tbl2.Rows)
                {
                    // deger is reset for each rule and option row. Each row's contribution is then
                    // added to FormulSonuc on its own, so the totals build up in the database
                    // rather than in this variable.
                    deger = 0;
                    // Goes through answer slots SoruNoIlk to SoruNoSon inclusive.
                    for (int x = dr2.Field<int>("SoruNoIlk"); x <= dr2.Field<int>("SoruNoSon"); x++)
                    {
                        // A SecenekNo of 0 applies the rule to every option. Any other value
                        // limits it to the option whose number equals SecenekNo2. The | operator
                        // evaluates both comparisons.
                        if ((dr2.Field<int>("SecenekNo") == 0) | (dr2.Field<int>("SecenekNo") == dr2.Field<int>("SecenekNo2"))) {
                            // Counts this participant's answers whose trimmed text in slot x
                            // contains the option text anywhere. For x = 2, the slot starts at
                            // position 41.
                            s2 = "Select count(*) from KatilimciCevaplar where AnketId=" + MyFunctions.AnketId + " and UygulamaId=" + MyFunctions.UygulamaId +
                                 " and KatilimciId=" + drF.Field<long>("KatilimciId") + " and SoruId=" + dr2.Field<long>("SoruId") +
                                 " and rtrim(substring(Cevap," + Convert.ToInt32((x - 1) * 40 + 1) + ",40)) like N'%' + @Secenek + N'%'";
                            adp = new SqlDataAdapter(s2, MyFunctions.MyConn);
                            adp.SelectCommand.Parameters.AddWithValue("@Secenek", dr2.Field<string>("Secenek") ?? "");
                            DataTable tbl3 = new DataTable();
                            adp.Fill(tbl3);
                            // The contribution is count × Puan × Carp + Topla × count. For
                            // example, count 1, Puan 4, Carp 2 and Topla 1 give 4 × 2 + 1 = 9.
                            deger += (tbl3.Rows[0].Field<Int32>(0) * (double)dr2.Field<decimal>("Puan") * (double)dr2.Field<decimal>("Carp")) + (double)dr2.Field<decimal>("Topla") * (tbl3.Rows[0].Field<Int32>(0));
                        }
                    }
                    // Adds deger to every FormulSonuc row of this participant and formula, so all
                    // of the pair's answer rows carry the same running total. A null Puan counts
                    // as 0.
                    s2 = "Update FormulSonuc set Puan=(case when Puan is not null then Puan else 0 end)+@Puan where KatilimciId=" + drF.Field<long>("KatilimciId") + " and FormulId=" + drF.Field<long>("FormulId");
                    cmdt = new SqlCommand(s2, tempcon);
                    cmdt.Parameters.AddWithValue("@Puan", deger);
                    cmdt.ExecuteNonQuery();
                }
            }

            //Update Yorum information
            s2 = "Select * from Yorumlar where FormulId in (Select Id from Formuller where AnketId=" + MyFunctions.AnketId + ")";
            adp = new SqlDataAdapter(s2, MyFunctions.MyConn);
            tbl = new DataTable();
            adp.Fill(tbl);
            // This runs after scoring, so the bands are compared against final totals. Each
            // Yorumlar row sets Yorum on rows whose Puan lies in [Puan1, Puan2], both ends
            // included. Where bands overlap, the later row wins. Scores outside every band keep an
            // empty Yorum.
            foreach (DataRow tbl2 in tbl.Rows)
            {
                s2 = "Update FormulSonuc set Yorum=@Yorum where Puan>=@Puan1 and Puan <=@Puan2 and FormulId=" + tbl2.Field<long>("FormulId");
                cmdt = new SqlCommand(s2, tempcon);
                cmdt.Parameters.AddWithValue("@Puan1", tbl2.Field<decimal>("Puan1"));
                cmdt.Parameters.AddWithValue("@Puan2", tbl2.Field<decimal>("Puan2"));
                cmdt.Parameters.AddWithValue("@Yorum", tbl2.Field<string>("Yorum"));
                cmdt.ExecuteNonQuery();
            }

            // A fresh table is filled from FormulSonuc and handed to the participant profile
            // report.
            MyFunctions.MyRaporTable = new DataTable();
            s2 = "Select * from FormulSonuc";
            adp = new SqlDataAdapter(s2, tempcon);
            adp.Fill(MyFunctions.MyRaporTable);

            MyFunctions.RaporAdi = "KatilimciProfili";
            new FrmRapor().Show(this);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes one survey's questions, options, formulas, formula rules and comment bands to an
        /// XML file. Each table is stored in the DataSet under its own name.
        /// </summary>
        private void CmdDosyayaKaydet_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listeniz boş.", "Uyarı", MessageBoxButtons.OK);
                return;
            }

            // Only a top-level node is accepted, and the data is read using MyFunctions.AnketId.
            if (TrvAnket.SelectedNode == null || TrvAnket.SelectedNode.Level > 0)
            {
                MessageBox.Show(this, "Lütfen dosyaya kaydetmek istedğiniz anketi seçiniz.", "Uyarı", MessageBoxButtons.OK);
                return;
            }

            DataSet dst = new DataSet(); //data tables gibi bir dizi tabloyu içinde bulundurabilir.

            // Anketler dizisini oluşturuyoruz ve dst içine koyuyoruz...
            string s = "Select * from Anketler where Id=" + MyFunctions.AnketId;
            SqlDataAdapter adp = new SqlDataAdapter(s, MyFunctions.MyConn);
            adp.Fill(dst, "Anketler");

            s = "Select * from Sorular where AnketId=" + MyFunctions.AnketId;
            adp = new SqlDataAdapter(s, MyFunctions.MyConn);
            adp.Fill(dst, "Sorular");

            s = "Select * from Secenekler where AnketId=" + MyFunctions.AnketId;
            adp = new SqlDataAdapter(s, MyFunctions.MyConn);
            adp.Fill(dst, "Secenekler");

            s = "Select * from Formuller where AnketId=" + MyFunctions.AnketId;
            adp = new SqlDataAdapter(s, MyFunctions.MyConn);
            adp.Fill(dst, "Formuller");

            // FormulSorular and Yorumlar are linked through the survey's formula Ids, so they are
            // selected with a subquery.
            s = "Select * from FormulSorular where FormulId in (Select Id from Formuller where AnketId=" + MyFunctions.AnketId + ")";
            adp = new SqlDataAdapter(s, MyFunctions.MyConn);
            adp.Fill(dst, "FormulSorular");

            s = "Select * from Yorumlar where FormulId in (Select Id from Formuller where AnketId=" + MyFunctions.AnketId + ")";
            adp = new SqlDataAdapter(s, MyFunctions.MyConn);
            adp.Fill(dst, "Yorumlar");

            //// anket dataset ini xml dosyası haline getirme
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "xml";
            dlg.Filter = "XML Dosyaları|*.xml";
            // If the dialog is cancelled, nothing is written, although all six queries have
            // already run.
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            // ".xml" is appended unless the name already ends with it, and the check is
            // case-sensitive, so "a.XML" becomes "a.XML.xml". WriteXml without a mode argument
            // writes the data only, with no schema.
            dst.WriteXml(dlg.FileName + (VB.Strings.Right(dlg.FileName, 4) == ".xml" ? "" : ".xml"));
        }
    }
}
