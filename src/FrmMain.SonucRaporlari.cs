/*
 * Builds two printable survey reports for the participants shown in the grid under the selected
 * application: a per-answer result list and a formula score list. Each click handler checks the
 * tree and the grid, then runs one SQL query on MyFunctions.MyConn whose inner Union All has a
 * branch per question row of MyFunctions.MyBolumTable. It empties a scratch table in the report
 * database and bulk-copies the result into it. Up to three grouping levels then fill Grup1 to
 * Grup3 from the chosen questions' answers, and the two drop-down handlers keep those levels
 * nested and free of repeated questions. The scratch table is finally read into
 * MyFunctions.MyRaporTable, RaporAdi names it, and FrmRapor is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Saraff.Twain;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic.CompilerServices;

namespace QuariDor
{
    public partial class FrmMain : Form
    {

        /// <summary>
        /// Collects the answers of every grid participant for the current survey and application
        /// into TopluSonuc, then opens the report on it. Multi-answer questions are split into one
        /// scored row per answer slot.
        /// </summary>
        private void CmdTopluSonucYazdir_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listesi boş. Lütfen önce anket ekleyiniz.", "Uyarı");
                return;
            }
            // A root (survey) node with no children means the survey has no application yet. The
            // next check then requires an application node at level 1, which also rejects having
            // no selection at all.
            if (TrvAnket.SelectedNode != null && TrvAnket.SelectedNode.Level == 0 & TrvAnket.SelectedNode.Nodes.Count == 0)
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
            Cursor.Current = Cursors.WaitCursor;
            string katilimcilar = "";
            // Builds the comma-separated Id list used inside every "in (...)" clause below; for
            // example, grid rows with Id 4, 7 and 9 give "4,7,9".
            foreach (DataGridViewRow dr in dgvAnket.Rows)
                katilimcilar += (katilimcilar.Length > 0 ? "," : "") + dr.Cells["Id"].Value.ToString();

            // The chosen display mode is written as a constant Gorunum column on every row for the
            // report.
            int gorunumSekli = Convert.ToInt32(CmbCevapGosterSekli.SelectedValue);
            string sql = "";

            // The outer part puts participant, survey and application names around a right-joined
            // answer subquery. Grup1 to Grup3 start empty and are filled later in the report
            // database.
            sql = "Select Katilimcilar.Id,Katilimcilar.AnketId,Anketler.AnketAdi,Katilimcilar.KatilimciNo,KatilimciCevaplar.*," + "Katilimcilar.UygulamaId,Uygulamalar.UygulamaAdi,Uygulamalar.Tarih,Sorular.SoruAdi,Sorular.SoruSayisi,Sorular.SiraNo,'' as Grup1,'' as Grup2,'' as Grup3," + gorunumSekli.ToString() + " as Gorunum " + "from Katilimcilar left join Anketler on Katilimcilar.AnketId=Anketler.Id " + "left join Uygulamalar on Katilimcilar.UygulamaId=Uygulamalar.Id right join (";
            string subSql = "";
            // Each question row adds one Union All branch, so every branch must return the same
            // five columns: SoruNo, KatilimciId, SoruId, Cevap and Puan.
            foreach (DataRow dR in MyFunctions.MyBolumTable.Rows)
            {
                // A single-answer question keeps its whole Cevap, with SoruNo null and a score of
                // 0.
                if (dR.Field<int>("SoruSayisi") == 1)
                {
                    // The application filter is added here only when UygulamaId is positive; the
                    // outer where clause always filters on it.
                    subSql = subSql + (subSql.Length > 0 ? " Union All " : "").ToString() + "Select null as SoruNo,KatilimciId,SoruId,Cevap,0 as Puan from KatilimciCevaplar " + "where KatilimciId in (" + katilimcilar + ") and AnketId=" + MyFunctions.AnketId + " and SoruId=" + dR.Field<long>("Id") + (MyFunctions.UygulamaId > 0L ? " and UygulamaId=" + MyFunctions.UygulamaId : "");
                }
                else
                {
                    // A question holding SoruSayisi answers stores them in one Cevap string as
                    // 40-character slots. Slot i starts at (i-1)*40+1, so slot 3 covers characters
                    // 81 to 120, trimmed. Its score is the Puan of an option of that question
                    // whose text equals the slot, or null when none does.
                    for (int i = 1; i <= dR.Field<int>("SoruSayisi"); i++)
                        subSql = subSql + (subSql.Length > 0 ? " Union All " : "").ToString() + "Select " + i.ToString() + " as SoruNo,KatilimciId,SoruId,rtrim(substring(Cevap," + ((i - 1) * 40 + 1).ToString() + ",40)) as Cevap,(Select top 1 Puan from Secenekler where SoruId=" + dR.Field<long>("Id") + " and Secenek=rtrim(substring(KatilimciCevaplar.Cevap, " + ((i - 1) * 40 + 1).ToString() + ",40))) as Puan " + "from KatilimciCevaplar " + "where KatilimciId in (" + katilimcilar + ") and AnketId=" + MyFunctions.AnketId + " and SoruId=" + dR.Field<long>("Id") + (MyFunctions.UygulamaId > 0L ? " and UygulamaId=" + MyFunctions.UygulamaId : "");
                }
            }
            subSql = sql + subSql;

            // Closes the subquery under the alias KatilimciCevaplar, which is why the outer select
            // can name KatilimciCevaplar.*. It also adds question names and the participant,
            // survey and application filters.
            subSql = subSql + ") as KatilimciCevaplar on KatilimciCevaplar.KatilimciId=Katilimcilar.Id " + "left join Sorular on KatilimciCevaplar.SoruId=Sorular.Id where KatilimciId in (" + katilimcilar + ") and Katilimcilar.AnketId=" + MyFunctions.AnketId + " and Katilimcilar.UygulamaId=" + MyFunctions.UygulamaId;
            SqlDataAdapter myAdapter = new SqlDataAdapter(subSql, MyFunctions.MyConn);
            DataTable sqlTable = new DataTable();
            myAdapter.Fill(sqlTable);

            // Report tables live in a separate LocalDB file under the startup folder, not on
            // MyConn. The connection and the bulk copy are closed when the click ends.
            string conString = @"Data Source=(LocalDB)\v11.0;AttachDbFilename=" + Application.StartupPath + @"\Data\Rapor.mdf;Integrated Security=True;Connect Timeout=30";
            using SqlConnection objConn2 = new SqlConnection(conString);
            objConn2.Open();
            // The scratch table is emptied first so the report holds only this run's rows.
            subSql = "Delete from TopluSonuc";
            SqlCommand aComm = new SqlCommand(subSql, objConn2);
            aComm.ExecuteNonQuery();
            using SqlBulkCopy objbulk2 = new SqlBulkCopy(objConn2);
            objbulk2.DestinationTableName = "dbo.TopluSonuc";
            // Columns are mapped by identical name, so every column the query returns has to exist
            // in TopluSonuc.
            foreach (DataColumn colum in sqlTable.Columns)
                objbulk2.ColumnMappings.Add(colum.ColumnName, colum.ColumnName);
            objbulk2.WriteToServer(sqlTable);
            // Unmatched slots and single-answer rows can leave null scores; they are set to 0 so
            // the report treats them as numbers.
            subSql = "Update TopluSonuc set Puan=0 where Puan is null";
            aComm = new SqlCommand(subSql, objConn2);
            aComm.ExecuteNonQuery();
            string sql2 = "";
            long nSoruId = 0L;
            // Grouping levels are nested: level 2 is applied only when level 1 is set, and level 3
            // only when level 2 is. The item name has the form "Seviye1_<question Id>", so the
            // part after "_" is the question Id.
            if ((CmbGrupSeviye1.SelectedItem.Name != "Seviye1Yok"))
            {
                nSoruId = Convert.ToInt32(Strings.Split(CmbGrupSeviye1.SelectedItem.Name, "_", -1, CompareMethod.Binary)[1]);
                // Every row gets its participant's answer to the grouping question; participants
                // with no answer to it get null.
                sql2 = "Update AnaTablo set Grup1=(Select top 1 Cevap from TopluSonuc " + "where KatilimciId=AnaTablo.KatilimciId and SoruId=" + nSoruId + ") from TopluSonuc as AnaTablo";
                aComm = new SqlCommand(sql2, objConn2);
                aComm.ExecuteNonQuery();
                if ((CmbGrupSeviye2.SelectedItem.Name != "Seviye2Yok"))
                {
                    nSoruId = Convert.ToInt32(Strings.Split(CmbGrupSeviye2.SelectedItem.Name, "_", -1, CompareMethod.Binary)[1]);
                    sql2 = "Update AnaTablo set Grup2=(Select top 1 Cevap from TopluSonuc " + "where KatilimciId=AnaTablo.KatilimciId and SoruId=" + nSoruId + ") from TopluSonuc as AnaTablo";
                    aComm = new SqlCommand(sql2, objConn2);
                    aComm.ExecuteNonQuery();
                    if ((CmbGrupSeviye3.SelectedItem.Name != "Seviye3Yok"))
                    {
                        nSoruId = Convert.ToInt32(Strings.Split(CmbGrupSeviye3.SelectedItem.Name, "_", -1, CompareMethod.Binary)[1]);
                        sql2 = "Update AnaTablo set Grup3=(Select top 1 Cevap from TopluSonuc " + "where KatilimciId=AnaTablo.KatilimciId and SoruId=" + nSoruId + ") from TopluSonuc as AnaTablo";
                        aComm = new SqlCommand(sql2, objConn2);
                        aComm.ExecuteNonQuery();
                    }
                }
            }
            // The report form reads its data and report name from these shared MyFunctions fields,
            // so both are set before it is created.
            MyFunctions.MyRaporTable = new DataTable();
            subSql = "Select * from TopluSonuc";
            myAdapter = new SqlDataAdapter(subSql, objConn2);
            myAdapter.Fill(MyFunctions.MyRaporTable);
            MyFunctions.RaporAdi = "TopluSonuc";
            new FrmRapor().Show(this);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the second grouping list after the first changes. Tag "Bekle" makes
        /// CmbGrupSeviye2's own handler return at once while its items and selection are replaced
        /// here.
        /// </summary>
        private void CmbGrupSeviye1_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            CmbGrupSeviye2.Tag = "Bekle";

            // Choosing no first level clears and disables both lower levels, since they only apply
            // under it.
            if ((CmbGrupSeviye1.SelectedItem.Name == "Seviye1Yok"))
            {
                CmbGrupSeviye2.DropDownItems.Clear();
                CmbGrupSeviye2.TextBoxText = "";
                CmbGrupSeviye2.Enabled = false;
                CmbGrupSeviye3.DropDownItems.Clear();
                CmbGrupSeviye3.TextBoxText = "";
                CmbGrupSeviye3.Enabled = false;
            }
            else
            {
                CmbGrupSeviye2.DropDownItems.Clear();

                var yokButonu = new RibbonButton();
                InitSeviye2YokButton(yokButonu);
                CmbGrupSeviye2.DropDownItems.Add(yokButonu);
                // Only single-answer questions are offered, because a group value is the whole
                // Cevap; the question already used for level 1 is left out.
                foreach (DataRow dR in MyFunctions.MyBolumTable.Rows)
                {
                    if (CmbGrupSeviye1.SelectedItem.Name != "Seviye1_" + dR.Field<long>("Id") & dR.Field<int>("SoruSayisi") == 1)
                    {
                        var ribbonButton = new RibbonButton();
                        InitSeviye2Button(ribbonButton, dR);
                        CmbGrupSeviye2.DropDownItems.Add(ribbonButton);
                    }
                }
                CmbGrupSeviye2.Enabled = true;
                // Index 0 is the "Yok" button added first above, so level 2 starts with no
                // grouping.
                CmbGrupSeviye2.SelectedItem = CmbGrupSeviye2.DropDownItems[0];
            }
            // Clears the guard so later user choices in level 2 run its handler.
            CmbGrupSeviye2.Tag = "";
        }

        void InitSeviye2YokButton(System.Windows.Forms.RibbonButton button)
        {
            button.Name = "Seviye2Yok";
            button.Text = "Yok";
        }

        void InitSeviye2Button(System.Windows.Forms.RibbonButton button, System.Data.DataRow dR)
        {
            // The question Id is packed into the name and read back by splitting on "_" in the
            // report handlers.
            button.Name = "Seviye2_" + dR.Field<long>("Id");
            button.Text = dR.Field<string>("SoruAdi");
            button.Style = RibbonButtonStyle.Normal;
        }

        /// <summary>
        /// Rebuilds the third grouping list from level 2, and skips while level 1's handler is
        /// refilling level 2.
        /// </summary>
        private void CmbGrupSeviye2_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            if ((CmbGrupSeviye2.Tag.ToString() == "Bekle"))
                return;
            if ((CmbGrupSeviye2.SelectedItem.Name == "Seviye2Yok"))
            {
                CmbGrupSeviye3.DropDownItems.Clear();
                CmbGrupSeviye3.TextBoxText = "";
                CmbGrupSeviye3.Enabled = false;

            }
            else
            {
                CmbGrupSeviye3.DropDownItems.Clear();

                var yokButonu = new RibbonButton();
                InitSeviye3YokButton(yokButonu);
                CmbGrupSeviye3.DropDownItems.Add(yokButonu);
                foreach (DataRow dR in MyFunctions.MyBolumTable.Rows)
                {
                    // Leaves out the questions already chosen at levels 1 and 2, and all
                    // multi-answer questions.
                    if (CmbGrupSeviye1.SelectedItem.Name != "Seviye1_" + dR.Field<long>("Id") & CmbGrupSeviye2.SelectedItem.Name != "Seviye2_" + dR.Field<long>("Id") & dR.Field<int>("SoruSayisi") == 1)
                    {
                        var ribbonButton = new RibbonButton();
                        InitSeviye3Button(ribbonButton, dR);
                        CmbGrupSeviye3.DropDownItems.Add(ribbonButton);
                    }
                }
                CmbGrupSeviye3.SelectedItem = CmbGrupSeviye3.DropDownItems[0];
                CmbGrupSeviye3.Enabled = true;
            }
        }

        void InitSeviye3YokButton(System.Windows.Forms.RibbonButton button)
        {
            button.Name = "Seviye3Yok";
            button.Text = "Yok";
        }

        void InitSeviye3Button(System.Windows.Forms.RibbonButton button, System.Data.DataRow dR)
        {
            button.Name = "Seviye3_" + dR.Field<long>("Id");
            button.Text = dR.Field<string>("SoruAdi");
            button.Style = RibbonButtonStyle.Normal;
        }

        /// <summary>
        /// Scores every grid participant against each formula of the survey and attaches the
        /// matching comment. The result is stored in FormulSonuc and the report opens on it.
        /// </summary>
        private void CmdFormulYazdir_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listesi boş. Lütfen önce anket ekleyiniz.", "Uyarı");
                return;
            }
            if (TrvAnket.SelectedNode != null && TrvAnket.SelectedNode.Level == 0 & TrvAnket.SelectedNode.Nodes.Count == 0)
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
            // Without formula records there is nothing to score, so the handler stops before any
            // report data is touched.
            string sql = "Select * from Formuller where AnketId=" + MyFunctions.AnketId;
            var myAdapter = new SqlDataAdapter(sql, MyFunctions.MyConn);
            var sqlTable = new DataTable();
            myAdapter.Fill(sqlTable);
            if (sqlTable.Rows.Count == 0)
            {
                MessageBox.Show(this, "Hiç bir formül kaydı bulunamadı.", "Uyarı");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            string katilimcilar = "";
            foreach (DataGridViewRow dr in dgvAnket.Rows)
                katilimcilar += (katilimcilar.Length > 0 ? "," : "") + dr.Cells["Id"].Value.ToString();

            int gorunumSekli = Convert.ToInt32(CmbFormulGosterimSekli.SelectedValue);
            sql = "";

            // Each answer row also carries the formula Id and name, a Puan starting at 0 and an
            // empty Yorum that is filled later.
            sql = "Select Katilimcilar.Id,Katilimcilar.AnketId,Anketler.AnketAdi,Katilimcilar.KatilimciNo,KatilimciCevaplar.*," + "Katilimcilar.UygulamaId,Uygulamalar.UygulamaAdi,Uygulamalar.Tarih,Sorular.SoruAdi,Sorular.SiraNo,'' as Grup1,'' as Grup2,'' as Grup3," + gorunumSekli.ToString() + " as Gorunum,Formuller.Id as FormulId,Formuller.FormulAdi,0 as Puan,'' as Yorum " + "from Katilimcilar left join Anketler on Katilimcilar.AnketId=Anketler.Id " + "left join Uygulamalar on Katilimcilar.UygulamaId=Uygulamalar.Id right join (";
            string subSql = "";
            // Only single-answer questions enter the union here; formula scores are computed
            // separately below from the stored answers.
            foreach (DataRow dR in MyFunctions.MyBolumTable.Rows)
            {
                if (dR.Field<int>("SoruSayisi") == 1)
                {
                    subSql = subSql + (subSql.Length > 0 ? " Union All " : "").ToString() + "Select KatilimciId,SoruId,Cevap from KatilimciCevaplar " + "where KatilimciId in (" + katilimcilar + ") and AnketId=" + MyFunctions.AnketId + " and SoruId=" + dR.Field<long>("Id") + " and UygulamaId=" + MyFunctions.UygulamaId;
                }
            }
            // A survey of multi-answer questions only gives the rows through all its answers.
            if (subSql.Length == 0)
                subSql = "Select KatilimciId,SoruId,Cevap from KatilimciCevaplar " + "where KatilimciId in (" + katilimcilar + ") and AnketId=" + MyFunctions.AnketId + " and UygulamaId=" + MyFunctions.UygulamaId;

            subSql = sql + subSql;

            // The right join to Formuller on the survey repeats every answer row once per formula
            // of that survey; for example, 10 answer rows and 3 formulas give 30 rows.
            subSql = subSql + ") as KatilimciCevaplar on KatilimciCevaplar.KatilimciId=Katilimcilar.Id left join Sorular on KatilimciCevaplar.SoruId=Sorular.Id " + "right join Formuller on Katilimcilar.AnketId=Formuller.AnketId where KatilimciCevaplar.KatilimciId in (" + katilimcilar + ") and Katilimcilar.AnketId=" + MyFunctions.AnketId + " and Katilimcilar.UygulamaId=" + MyFunctions.UygulamaId;
            myAdapter = new SqlDataAdapter(subSql, MyFunctions.MyConn);
            sqlTable = new DataTable();
            myAdapter.Fill(sqlTable);

            // Uses the same report database as the bulk report, but writes to FormulSonuc.
            string conString = @"Data Source=(LocalDB)\v11.0;AttachDbFilename=" + Application.StartupPath + @"\Data\Rapor.mdf;Integrated Security=True;Connect Timeout=30";
            using SqlConnection objConn2 = new SqlConnection(conString);
            objConn2.Open();
            subSql = "Delete from FormulSonuc";
            SqlCommand aComm = new SqlCommand(subSql, objConn2);
            aComm.ExecuteNonQuery();
            using SqlBulkCopy objbulk2 = new SqlBulkCopy(objConn2);
            objbulk2.DestinationTableName = "dbo.FormulSonuc";
            foreach (DataColumn colum in sqlTable.Columns)
            {
                objbulk2.ColumnMappings.Add(colum.ColumnName, colum.ColumnName);
            }

            // Unlike the bulk report, no null-score pass is needed, because Puan comes from the
            // query as 0.
            objbulk2.WriteToServer(sqlTable);
            string sql2 = "";
            long nSoruId = 0L;
            if ((CmbGrupSeviye1.SelectedItem.Name != "Seviye1Yok"))
            {
                nSoruId = Convert.ToInt32(Strings.Split(CmbGrupSeviye1.SelectedItem.Name, "_", -1, CompareMethod.Binary)[1]);
                sql2 = "Update AnaTablo set Grup1=(Select top 1 Cevap from FormulSonuc " + "where KatilimciId=AnaTablo.KatilimciId and SoruId=" + nSoruId + ") from FormulSonuc as AnaTablo";
                aComm = new SqlCommand(sql2, objConn2);
                aComm.ExecuteNonQuery();
                if ((CmbGrupSeviye2.SelectedItem.Name != "Seviye2Yok"))
                {
                    nSoruId = Convert.ToInt32(Strings.Split(CmbGrupSeviye2.SelectedItem.Name, "_", -1, CompareMethod.Binary)[1]);
                    sql2 = "Update AnaTablo set Grup2=(Select top 1 Cevap from FormulSonuc " + "where KatilimciId=AnaTablo.KatilimciId and SoruId=" + nSoruId + ") from FormulSonuc as AnaTablo";
                    aComm = new SqlCommand(sql2, objConn2);
                    aComm.ExecuteNonQuery();
                    if ((CmbGrupSeviye3.SelectedItem.Name != "Seviye3Yok"))
                    {
                        nSoruId = Convert.ToInt32(Strings.Split(CmbGrupSeviye3.SelectedItem.Name, "_", -1, CompareMethod.Binary)[1]);
                        sql2 = "Update AnaTablo set Grup3=(Select top 1 Cevap from FormulSonuc " + "where KatilimciId=AnaTablo.KatilimciId and SoruId=" + nSoruId + ") from FormulSonuc as AnaTablo";
                        aComm = new SqlCommand(sql2, objConn2);
                        aComm.ExecuteNonQuery();
                    }
                }
            }
            // One score is computed for each formula and participant pair.
            sql = "Select distinct FormulId,KatilimciId from FormulSonuc";
            myAdapter = new SqlDataAdapter(sql, objConn2);
            sqlTable = new DataTable();
            myAdapter.Fill(sqlTable);
            double aPuan = 0;
            foreach (DataRow dR in sqlTable.Rows)
            {
                // Reads one row per option of each question linked to the formula from the main
                // database. FormulSorular supplies the slot range, option filter, multiplier and
                // addend.
                sql = "Select FormulSorular.*,Secenekler.Secenek,Secenekler.Puan,Secenekler.SecenekNo as SecenekNo2 from FormulSorular left join Secenekler " + "on FormulSorular.SoruId=Secenekler.SoruId where FormulId=" + dR.Field<long>("FormulId");
                var aTable = new DataTable();
                myAdapter = new SqlDataAdapter(sql, MyFunctions.MyConn);
                myAdapter.Fill(aTable);
                aPuan = 0;
                foreach (DataRow aRow in aTable.Rows)
                {
                    // Each option row's score starts at 0 and is added to the stored Puan after
                    // its slot loop, so the stored Puan sums over all option rows.
                    aPuan = 0;
                    for (int i = aRow.Field<int>("SoruNoIlk"); i <= aRow.Field<int>("SoruNoSon"); i++)
                    {
                        // SecenekNo 0 counts every option of the question; otherwise only the
                        // chosen option number counts.
                        if (aRow.Field<int>("SecenekNo") == 0 | aRow.Field<int>("SecenekNo") == aRow.Field<int>("SecenekNo2"))
                        {
                            // Counts this participant's answers whose slot i contains the option
                            // text. The text is passed as a parameter, and LIKE matches it
                            // anywhere in the trimmed slot.
                            sql = "Select count(*) from KatilimciCevaplar where AnketId=" + MyFunctions.AnketId + " and UygulamaId=" + MyFunctions.UygulamaId + " and KatilimciId=" + dR.Field<long>("KatilimciId") + " and SoruId=" + aRow.Field<long>("SoruId") + " and rtrim(substring(Cevap," + Convert.ToInt32((i - 1) * 40 + 1) + ",40)) like N'%' + @Secenek + N'%'";
                            myAdapter = new SqlDataAdapter(sql, MyFunctions.MyConn);
                            myAdapter.SelectCommand.Parameters.AddWithValue("@Secenek", (object)aRow.Field<string>("Secenek") ?? DBNull.Value);
                            var nTable = new DataTable();
                            myAdapter.Fill(nTable);
                            // Adds count*Puan*Carp + Topla*count; for example, count 2, Puan 3,
                            // Carp 1.5 and Topla 1 add 9 + 2 = 11.
                            aPuan = aPuan + nTable.Rows[0].Field<int>(0) * (double)aRow.Field<decimal>("Puan") * (double)aRow.Field<decimal>("Carp") + (double)aRow.Field<decimal>("Topla") * nTable.Rows[0].Field<int>(0);
                        }
                    }
                    // Adds to every FormulSonuc row of this participant and formula, so all of
                    // those rows carry the same running total.
                    sql = "Update FormulSonuc set Puan=(case when Puan is not null then Puan else 0 end)+@Puan " + "where KatilimciId=" + dR.Field<long>("KatilimciId") + " and FormulId=" + dR.Field<long>("FormulId");
                    aComm = new SqlCommand(sql, objConn2);
                    aComm.Parameters.AddWithValue("@Puan", aPuan);
                    aComm.ExecuteNonQuery();
                }
            }

            sql = "Select * from Yorumlar where FormulId in (Select Id from Formuller where AnketId=" + MyFunctions.AnketId + ")";
            myAdapter = new SqlDataAdapter(sql, MyFunctions.MyConn);
            sqlTable = new DataTable();
            myAdapter.Fill(sqlTable);
            // Each comment band sets Yorum on rows of its formula whose score lies in [Puan1,
            // Puan2], both ends included. When bands overlap, the one read later wins; rows
            // outside all bands keep an empty Yorum.
            foreach (DataRow dr in sqlTable.Rows)
            {
                sql = "Update FormulSonuc set Yorum=@Yorum " + "where Puan>=@Puan1 and Puan <=@Puan2 and FormulId=" + dr.Field<long>("FormulId");
                aComm = new SqlCommand(sql, objConn2);
                aComm.Parameters.AddWithValue("@Puan1", dr.Field<decimal>("Puan1"));
                aComm.Parameters.AddWithValue("@Puan2", dr.Field<decimal>("Puan2"));
                aComm.Parameters.AddWithValue("@Yorum", dr.Field<string>("Yorum"));
                aComm.ExecuteNonQuery();
            }

            // Loads the scored table for FrmRapor in the same way as the bulk report.
            MyFunctions.MyRaporTable = new DataTable();
            sql = "Select * from FormulSonuc";
            myAdapter = new SqlDataAdapter(sql, objConn2);
            myAdapter.Fill(MyFunctions.MyRaporTable);
            MyFunctions.RaporAdi = "FormulSonuc";
            new FrmRapor().Show(this);
            Cursor.Current = Cursors.Default;
        }
    }

}
