/*
 * Fills and drives the main survey screen from the database. AnketListele builds TrvAnket with one
 * root node per survey, keyed by survey Id, and one child per application, then reselects the
 * survey and application saved in settings. When the user picks a node, TrvAnket_AfterSelect runs
 * AnketYukle, KayitListele and FormListele in that order. AnketYukle loads the questions into the
 * shared MyFunctions.MyBolumTable and builds the grid columns from them, and KayitListele fills
 * one row per participant into those columns. dgvAnket.Tag holds the loaded "AnketId_UygulamaId"
 * key, "Bekle" while rows load, or "" once columns have been rebuilt, and both loaders return
 * early on a matching key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// IDs is an optional comma-separated list of participant Ids, and an empty list lists
        /// every participant. The method depends on AnketYukle having set MyFunctions.AnketId and
        /// MyBolumTable and created columns named after question Ids.
        /// </summary>
        public void KayitListele(string IDs="")
        {
          

           // With no tree or no selected node the survey Id is reset to 0 and the rows are
           // cleared, but the columns stay.
           if (TrvAnket.Nodes.Count == 0)
            {
                MyFunctions.AnketId = 0;
                dgvAnket.Rows.Clear();
                
            }
            else if (TrvAnket.SelectedNode==null)
            {
                MyFunctions.AnketId = 0;
                dgvAnket.Rows.Clear();
            }
            else
            {

                
                // A level-1 node is an application whose Name is its Id. A survey node gives 0,
                // which removes the application filter from every query below.
                if (TrvAnket.SelectedNode.Level == 1) MyFunctions.UygulamaId = Convert.ToInt32(TrvAnket.SelectedNode.Name.ToString());
                else MyFunctions.UygulamaId = 0;

               
                string Sor;
                
                
                // Skips the reload when the grid already shows this survey and application pair.
                // The IDs list is not part of the key, so a call with a different list for the
                // same pair also returns here. AnketYukle leaves Tag as "", so a freshly loaded
                // survey never matches.
                if (dgvAnket.Tag.ToString() == MyFunctions.AnketId.ToString() + "_" + MyFunctions.UygulamaId.ToString() && dgvAnket.Tag.ToString() != "")
                {
                    return;
                }

                dgvAnket.Rows.Clear();  
                // Builds one placeholder per Id. For example, "5, 9" gives ["5"," 9"] and
                // "@Id0,@Id1". The values are trimmed when they are bound below.
                string[] IdListesi = IDs.Length > 0 ? IDs.Split(',') : new string[0];
                string IdParametreleri = "";
                for (int p = 0; p < IdListesi.Length; p++) IdParametreleri += (p > 0 ? "," : "") + "@Id" + p.ToString();
                // An application Id of 0 leaves the UygulamaId condition out, so the query covers
                // every application of the survey. Rows are ordered by KatilimciNo.
                Sor = "Select * from Katilimcilar where AnketId=" + MyFunctions.AnketId.ToString() + (MyFunctions.UygulamaId == 0 ? "" : " and UygulamaId=" + MyFunctions.UygulamaId.ToString()) + (IDs.Length > 0 ? " and Id in (" + IdParametreleri + ")" : "") + " order by KatilimciNo";
                SqlDataAdapter Da = new SqlDataAdapter(Sor, MyFunctions.MyConn);
                for (int p = 0; p < IdListesi.Length; p++) Da.SelectCommand.Parameters.AddWithValue("@Id" + p.ToString(), IdListesi[p].Trim());
                DataTable Dt = new DataTable();

                Da.Fill(Dt);

                // Marks the grid as loading until the final key is written after the loop.
                dgvAnket.Tag = "Bekle";

                // Auto-sizing is off while rows are added; columns get it back after the loop.
                // Rows keep their height, since Mono sizes them too small for the cell font and
                // then draws no text.
                dgvAnket.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgvAnket.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

                // One grid row per participant. Each new row is the last row, which is why every
                // cell access indexes Rows.Count - 1.
                foreach (DataRow Rw in Dt.Rows)
                {
                    dgvAnket.Rows.Add();
                    dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells["Id"].Value = Rw.Field<long>("Id");
                    dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells["UygulamaId"].Value = Rw.Field<long>("UygulamaId");
                    dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells["KatilimciNo"].Value = Rw.Field<string>("KatilimciNo");

                    // For each question of the survey this reads the participant's stored answer,
                    // joined with the question's SoruTuru.
                    foreach (DataRow Rw2 in MyFunctions.MyBolumTable.Rows)
                    {

                        Sor = "Select KatilimciCevaplar.*,Sorular.SoruTuru from KatilimciCevaplar left join Sorular on KatilimciCevaplar.SoruId=Sorular.Id where KatilimciId=" + Rw.Field<long>("Id").ToString() + (MyFunctions.UygulamaId == 0 ? "" : " and UygulamaId=" + MyFunctions.UygulamaId.ToString()) + " and SoruId=" + Rw2.Field<long>("Id");
                        Da = new SqlDataAdapter(Sor, MyFunctions.MyConn);
                        DataTable Dt2 = new DataTable();

                        Da.Fill(Dt2);
                        // A participant with no answer row for this question gets one created.
                        if (Dt2.Rows.Count == 0)
                        {
                            // The insert takes the participant's own UygulamaId, not the selected
                            // one, so it is also correct when a survey node is selected and
                            // UygulamaId is 0.
                            Sor = "insert into KatilimciCevaplar(AnketId,UygulamaId,KatilimciId,SoruId,Cevap) values(" + MyFunctions.AnketId + "," + Rw.Field<long>("UygulamaId") + "," + Rw.Field<long>("Id") + "," + Rw2.Field<long>("Id")+ ",@Cevap)";
                            string MyMetin= Rw2.Field<string>("Bos");
                            SqlCommand Cmd;
                            // For questions whose SoruTuru is not 0, the blank text is the
                            // question's Bos value repeated SoruSayisi times, each copy padded to
                            // 40 characters. For example, SoruSayisi 2 with Bos "X" gives "X", 39
                            // spaces, "X" and 39 spaces, 80 characters in all.
                            if (MyFunctions.MyBolumTable.Select("Id=" + Rw2.Field<long>("Id").ToString()).FirstOrDefault().Field<int>("SoruTuru") != 0)
                            {
                                MyMetin = ""; for (int c = 1; c <= Rw2.Field<int>("SoruSayisi"); c++)
                                {
                                    MyMetin += Rw2.Field<string>("Bos");
                                    while (MyMetin.Length < 40 * c) MyMetin += " ";
                                }

                            }
                            Cmd = new SqlCommand(Sor, MyFunctions.MyConn);
                            Cmd.Parameters.AddWithValue("@Cevap", MyMetin);
                            // After the insert the row is read back, so Dt2 holds its new Id and
                            // SoruTuru. If the insert or the reread throws, the exception is
                            // dropped, Dt2 stays empty and this question's cells stay blank.
                            try
                            {
                                Cmd.ExecuteNonQuery();
                                Sor = "Select KatilimciCevaplar.*,Sorular.SoruTuru from KatilimciCevaplar left join Sorular on KatilimciCevaplar.SoruId=Sorular.Id where KatilimciId=" + Rw.Field<long>("Id").ToString() + (MyFunctions.UygulamaId == 0 ? "" : " and UygulamaId=" + MyFunctions.UygulamaId.ToString()) + " and SoruId=" + Rw2.Field<long>("Id");
                                Da = new SqlDataAdapter(Sor, MyFunctions.MyConn);
                                Dt2 = new DataTable();
                                Da.Fill(Dt2);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        if (Dt2.Rows.Count > 0)
                        {
                            // Answers of questions whose SoruTuru is not 0 are brought to exactly
                            // SoruSayisi × 40 characters. Shorter text is padded with spaces and
                            // longer text is cut. With SoruSayisi 2, a 50-character answer becomes
                            // 80 characters. The slicing further down relies on this length.
                            if (Dt2.Rows[0].Field<int>("SoruTuru")!=0)   
                            {    
                                string MyMetin = "";
                                if (Dt2.Rows[0].Field<string>("Cevap").Length < Rw2.Field<int>("SoruSayisi") * 40)
                                {
                                    MyMetin = Dt2.Rows[0].Field<string>("Cevap");
                                    do
                                    { MyMetin += " "; } while (MyMetin.Length < Rw2.Field<int>("SoruSayisi") * 40);
                                }
                                else {
                                    MyMetin = Dt2.Rows[0].Field<string>("Cevap");
                                    MyMetin = MyMetin.Substring(0, (Rw2.Field<int>("SoruSayisi")) * 40);
                                   
                                }

                                // The length is SoruSayisi × 40, so it is zero only when
                                // SoruSayisi is 0, and then nothing is written back.
                                if (MyMetin.Length > 0)
                                {
                                    // The normalized text is saved to the database and copied into
                                    // Dt2, so the grid shows the same value that is stored. This
                                    // runs on every listing, even when the text did not change.
                                    Sor = "Update KatilimciCevaplar set Cevap=@Cevap where Id=" + Dt2.Rows[0].Field<long>("Id");
                                    SqlCommand Cmd = new SqlCommand(Sor, MyFunctions.MyConn);
                                    Cmd.Parameters.AddWithValue("@Cevap", MyMetin);

                                    Cmd.ExecuteNonQuery();
                                    Dt2.Rows[0]["Cevap"] = MyMetin;
                                }

                            }

                            // A single-part question fills the column named by its Id. Text is
                            // trimmed unless SoruTuru is 0, in which case it is shown as stored. A
                            // multi-part question puts 40-character slice c into column
                            // "Id_(c+1)". For example, with Id 17 and c = 1, characters 40–79 go
                            // to "17_2".
                            for (int c = 0; c < Rw2.Field<int>("SoruSayisi"); c++)
                            {
                                if (Rw2.Field<int>("SoruSayisi") == 1)
                                {
                                    dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells[Rw2.Field<long>("Id").ToString()].Value = (Rw2.Field<int>("SoruTuru") == 0 ? Dt2.Rows[0].Field<string>("Cevap") : Dt2.Rows[0].Field<string>("Cevap").Trim());
                                }
                                else
                                {
                                    dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells[Rw2.Field<long>("Id").ToString() + "_" + (c + 1).ToString()].Value = Dt2.Rows[0].Field<string>("Cevap").Substring(c * 40, 40).Trim();
                                }
                            }

                        }

                    }

                }

                // Only the column auto-sizing is turned back on. Row auto-sizing stays off, as the
                // comment before the loop explains.
                dgvAnket.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                // Storing the key makes the next call for the same survey and application return
                // early.
                dgvAnket.Tag = MyFunctions.AnketId.ToString() +"_"+ MyFunctions.UygulamaId.ToString();

            }
            

        }
        /// <summary>
        /// Loads the survey behind the selected node, either the root itself or the parent of an
        /// application node. It reads that survey's questions ordered by SiraNo and rebuilds the
        /// grid columns, the header labels, the grouping drop-downs and the statistics list from
        /// them.
        /// </summary>
        public void AnketYukle()
        {
            // With no surveys left, both rows and columns are cleared. MyFunctions.AnketId is not
            // changed here.
            if (TrvAnket.Nodes.Count == 0)
            {
                dgvAnket.Rows.Clear();
                dgvAnket.Columns.Clear();

            }
            else
            {
                
                if (TrvAnket.SelectedNode==null)
                {
                    return;

                }

                string MyAnketId = "0";
                if (TrvAnket.SelectedNode.Level == 0)
                {
                    MyAnketId = TrvAnket.SelectedNode.Name;
                }
                else
                {
                    MyAnketId = TrvAnket.SelectedNode.Parent.Name;
                }
                // Nothing is rebuilt when the same survey is selected and KayitListele has already
                // written a non-empty Tag.
                if (MyAnketId == MyFunctions.AnketId.ToString() && dgvAnket.Tag.ToString() != "")  return;

                MyFunctions.AnketId = Convert.ToInt32(MyAnketId);

                string Sor0 =  "Select * from Sorular where AnketId=" + MyFunctions.AnketId.ToString() + " order by SiraNo";
                SqlDataAdapter Da0 = new SqlDataAdapter(Sor0, MyFunctions.MyConn);
                DataTable Dt0 = new DataTable();
                Da0.Fill(Dt0);
                // MyBolumTable is shared. KayitListele loops over it and derives cell column names
                // from its Id and SoruSayisi values, so it must be set before KayitListele runs.
                MyFunctions.MyBolumTable = Dt0;

                dgvAnket.Tag = "Bekle";
                dgvAnket.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                dgvAnket.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgvAnket.Rows.Clear();
                dgvAnket.Columns.Clear();
                PnlBaslik.Controls.Clear();
                PnlBaslik.Refresh();
                // Id and UygulamaId are kept in hidden columns for each row. KatilimciNo is
                // frozen, so it stays in view when the question columns scroll sideways.
                dgvAnket.Columns.Add("Id", "ID");
                dgvAnket.Columns.Add("UygulamaId", "Uygulama ID");
                dgvAnket.Columns.Add("KatilimciNo", "Katılımcı No");
                dgvAnket.Columns["Id"].Visible = false;
                dgvAnket.Columns["UygulamaId"].Visible = false;

                dgvAnket.Columns["KatilimciNo"].Frozen = true;
                // MyOkunacakBolumler ends up holding the question Ids in SiraNo order, one slot
                // per question.
                Array.Resize(ref MyOkunacakBolumler, Dt0.Rows.Count);
                int s = 0;
                foreach (DataRow Rw in MyFunctions.MyBolumTable.Rows)
                {
                    MyOkunacakBolumler[s] = Rw.Field<long>("Id");
                    s++;
                    // A group question with SoruSayisi > 1 gets columns "Id_1" to "Id_n" with
                    // headers "1" to "n", plus a label with its SoruAdi in PnlBaslik. For example,
                    // Id 17 with SoruSayisi 3 gives "17_1", "17_2" and "17_3". A single question
                    // gets one column named by its Id.
                    if (Rw.Field<int>("SoruSayisi") > 1)
                    {
                        //Grup soru ise
                        dgvAnket.Columns.Add(Rw.Field<long>("Id").ToString() + "_1", "1");
                        Label lbl = new Label();
                        lbl.Name = "lbl" + Rw.Field<long>("Id").ToString();
                        lbl.Text = Rw.Field<string>("SoruAdi");
                        // Row -1 gives the header cell of the column just added. The label is
                        // placed at its x position, and it is hidden when the width is 0 because
                        // the header is not currently displayed.
                        Rectangle rect = dgvAnket.GetCellDisplayRectangle(dgvAnket.Columns.Count - 1, -1, true);
                        if (rect.Width == 0) lbl.Visible = false;
                        lbl.Left = rect.Location.X;
                        lbl.Top = 0;
                        lbl.Height = PnlBaslik.Height;
                        lbl.AutoSize = true;

                        PnlBaslik.Controls.Add(lbl);
                        for (int i = 2; i < Rw.Field<int>("SoruSayisi") + 1; i++)
                        {
                            dgvAnket.Columns.Add(Rw.Field<long>("Id").ToString() + "_" + i.ToString(), i.ToString());
                        }
                    }
                    else
                    {
                        dgvAnket.Columns.Add(Rw.Field<long>("Id").ToString(), Rw.Field<string>("SoruAdi"));
                    }
                }

                

                this.PnlBaslik.Refresh();




                // All three grouping levels are emptied. Level 1 is refilled with "Yok" first and
                // then one entry per single-part question, named "Seviye1_<Id>".
                CmbGrupSeviye1.DropDownItems.Clear();
                CmbGrupSeviye1.TextBoxText = "";
                CmbGrupSeviye2.DropDownItems.Clear();
                CmbGrupSeviye2.TextBoxText = "";
                CmbGrupSeviye3.DropDownItems.Clear();
                CmbGrupSeviye3.TextBoxText = "";
                RibbonButton MyButton;
                MyButton = new RibbonButton();
                MyButton.Name = "Seviye1Yok";
                MyButton.Text = "Yok";
                CmbGrupSeviye1.DropDownItems.Add(MyButton);
                foreach (DataRow Rw in MyFunctions.MyBolumTable.Rows)
                {
                    if (Rw.Field<int>("SoruSayisi") == 1)
                    {
                        MyButton = new RibbonButton();
                        MyButton.Name = "Seviye1_" + Rw.Field<long>("Id").ToString();
                        MyButton.Text = Rw.Field<string>("SoruAdi");
                        MyButton.Style = RibbonButtonStyle.Normal;
                        CmbGrupSeviye1.DropDownItems.Add(MyButton);

                    }
                }
                // Index 0 is "Yok", so no grouping is selected. Levels 2 and 3 are disabled below.
                CmbGrupSeviye1.SelectedItem = CmbGrupSeviye1.DropDownItems[0];

               
                CmbGrupSeviye2.Enabled = false;
                CmbGrupSeviye3.Enabled = false;
                // An empty Tag means "columns built, rows not loaded", which stops KayitListele's
                // early return from firing.
                dgvAnket.Tag = "";


                // The list shows only questions whose SoruTuru is not 0. The second Add argument
                // is true for every item added here.
                lstIstatistikSorular.Items.Clear();
                DictIstSorular = new Dictionary<string, long>();
                foreach (DataRow Rw in MyFunctions.MyBolumTable.Rows)
                {
                    if (Rw.Field<int>("SoruTuru") != 0) lstIstatistikSorular.Items.Add(Rw.Field<string>("SoruAdi").ToString(),Rw.Field<int>("SoruTuru") != 0);
                    // Every question is mapped by name. Of two questions with the same SoruAdi,
                    // the later one keeps the name.
                    DictIstSorular[Rw.Field<string>("SoruAdi")] = Rw.Field<long>("Id");
                }
                
            }
        }
        /// <summary>
        /// Rebuilds the tree. Each survey, ordered by AnketAdi, becomes a root keyed by its Id, and
        /// each of its applications becomes a child keyed by its Id, with its name and date as the
        /// text.
        /// </summary>
        public  void AnketListele()
        {
            TrvAnket.Nodes.Clear();
            string Sor = "Select * from Anketler order by AnketAdi";

            SqlDataAdapter Da = new SqlDataAdapter(Sor, MyFunctions.MyConn);
            DataTable Dt = new DataTable();
            Da.Fill(Dt);
            foreach (DataRow Rw in Dt.Rows)
            {
                TrvAnket.Nodes.Add(Rw.Field<long>("Id").ToString(), Rw.Field<string>("AnketAdi"));

                Sor = "Select * from Uygulamalar where AnketId=" + Rw.Field<long>("Id").ToString();

                Da = new SqlDataAdapter(Sor, MyFunctions.MyConn);
                DataTable Dt2 = new DataTable();
                Da.Fill(Dt2);
                // Find without searching children returns only root nodes with this survey's key.
                // Each application is added under every root that matches. The selection set here
                // moves as nodes are added.
                TrvAnket.SelectedNode = TrvAnket.Nodes[TrvAnket.Nodes.Count - 1];
                foreach(DataRow Rw2 in Dt2.Rows)
                {
                    TreeNode[] MyNodes = TrvAnket.Nodes.Find(Rw.Field<long>("Id").ToString(), false);
                    foreach (TreeNode MyNode in MyNodes)
                    {
                        TrvAnket.SelectedNode = MyNode;
                        if (MyNode.Name.ToString() == Rw.Field<long>("Id").ToString())
                        {
                            
                            MyNode.Nodes.Add(Rw2.Field<long>("Id").ToString(), Rw2.Field<string>("UygulamaAdi").ToString() + " " + Rw2.Field<DateTime>("Tarih").ToString());
                        }
                    }
                }
            }
            // When SonAnket is 0 or less, the selection is left where the loop put it: the root
            // that was added last.
            if (TrvAnket.Nodes.Count > 0)
            {
                if (Properties.Settings.Default.SonAnket > 0)
                {
                    try
                    {
                        // The string indexer returns null for a missing key, and "??" turns that
                        // into an exception. The outer catch then selects the first survey, and
                        // its first application if it has one.
                        TrvAnket.SelectedNode = TrvAnket.Nodes[Properties.Settings.Default.SonAnket.ToString()] ?? throw new KeyNotFoundException();
                        if (Properties.Settings.Default.SonUygulama > 0)
                        {
                            try
                            {
                                // If the saved application is missing, the inner catch selects the
                                // remembered survey's first application. With no applications, the
                                // survey node stays selected.
                                TrvAnket.SelectedNode =TrvAnket.Nodes[Properties.Settings.Default.SonAnket.ToString()].Nodes[Properties.Settings.Default.SonUygulama.ToString()] ?? throw new KeyNotFoundException();
                            }
                            catch (Exception)
                            {
                                
                                if (TrvAnket.Nodes[Properties.Settings.Default.SonAnket.ToString()].Nodes.Count > 0) TrvAnket.SelectedNode = TrvAnket.Nodes[Properties.Settings.Default.SonAnket.ToString()].Nodes[0];
                                
                                
                            }
                        }
                    }
                    catch (Exception)
                    {
                        TrvAnket.SelectedNode = TrvAnket.Nodes[0];
                        if (TrvAnket.Nodes[0].Nodes.Count > 0) TrvAnket.SelectedNode = TrvAnket.Nodes[0].Nodes[0];
                    }
                }

            }

        }

        private void DgvOgrenci_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void RbnMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the survey form in add mode, with record Id 0, as a non-modal form owned by this
        /// one.
        /// </summary>
        private void RbbAnketEkle_Click(object sender, EventArgs e)
        {
            FrmAnketEkle MyForm = new FrmAnketEkle();
            MyForm.KayitDuzenle = false;
            MyForm.MyKayitId = 0;
            MyForm.Show(this);
        }

        private void RbbAnketSil_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Sil");
        }
        private void RbbOptikFormlar_Click(object sender, EventArgs e)
        {
        }

        private void RbbAnketDuzenle_Click(object sender, EventArgs e)
        {

            // Every branch resolves to the survey Id of the selected node, or of its parent when
            // an application is selected, and opens the survey form in edit mode.
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listeniz boş.", "Uyarı", MessageBoxButtons.OK);
            }
            else if (TrvAnket.SelectedNode==null)
            {
                MessageBox.Show(this, "Lütfen düzenlemek istediğiniz anketi seçiniz.", "Uyarı", MessageBoxButtons.OK);
            }
            else
            {
                string MyAnketId = "0";
                if (TrvAnket.SelectedNode.Level == 0)
                {
                    MyAnketId = TrvAnket.SelectedNode.Name;
                }
                else
                {
                    MyAnketId = TrvAnket.SelectedNode.Parent.Name;
                }
                FrmAnketEkle MyForm = new FrmAnketEkle();
                MyForm.KayitDuzenle = true;
                MyForm.MyKayitId = Convert.ToInt64(MyAnketId);
                MyForm.Show(this);
            }
        }

        /// <summary>
        /// Uses the same empty-list and no-selection checks as editing. It then disables the main
        /// form and opens the formula form for the resolved survey Id.
        /// </summary>
        private void RbbFormuller_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listeniz boş.", "Uyarı", MessageBoxButtons.OK);
            }
            else if (TrvAnket.SelectedNode==null)
            {
                MessageBox.Show(this, "Lütfen düzenlemek istediğiniz anketi seçiniz.", "Uyarı", MessageBoxButtons.OK);
            }
            else
            {
                string MyAnketId = "0";
                if (TrvAnket.SelectedNode.Level == 0)
                {
                    MyAnketId = TrvAnket.SelectedNode.Name;
                }
                else
                {
                    MyAnketId = TrvAnket.SelectedNode.Parent.Name;
                }

                this.Enabled = false;
                FrmFormulEkle MyForm = new FrmFormulEkle();
                MyForm.KayitDuzenle = false;
                MyForm.MyKayitId = Convert.ToInt64(MyAnketId);
                MyForm.Show(this);
            }
        }

        private void grid1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void TrvAnket_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // The tree's Tag "Bekle" and the focus check stop loads that are not started by the
            // user. The selections AnketListele makes by code do not load data here while the tree
            // lacks focus.
            if (TrvAnket.Tag != null && TrvAnket.Tag.ToString() == "Bekle") return;
            if (!TrvAnket.Focused) return;
            this.Cursor = Cursors.WaitCursor;
            // The order matters. AnketYukle sets the survey Id, MyBolumTable and the columns that
            // KayitListele fills, and it clears the Tag so the rows reload.
            AnketYukle();
            KayitListele();
            FormListele();
            this.Cursor = Cursors.Default;
        }

        private void GrdAnket_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Works out the survey Id from the node or its parent the same way as the other handlers.
        /// It then disables the main form and opens the new-form window for that survey.
        /// </summary>
        private void CmdFormEkle_Click(object sender, EventArgs e)
        {

            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Lütfen önce bir anket ekleyiniz.", "Uyarı");
            }
            else if (TrvAnket.SelectedNode == null)
            {
                MessageBox.Show(this, "Lütfen önce bir anket seçiniz.", "Uyarı");
            }
            else
            {
                long MyAnketId = 0;
                if (TrvAnket.SelectedNode.Level == 0)
                {
                    MyAnketId = Convert.ToInt32(TrvAnket.SelectedNode.Name);
                }
                else
                {
                    MyAnketId = Convert.ToInt32(TrvAnket.SelectedNode.Parent.Name);
                }
                this.Enabled = false;
                FormTanitim.FrmFormEkle MyForm = new FormTanitim.FrmFormEkle();
                MyForm.AnketId = MyAnketId;
                MyForm.Show(this);
            }


        }

        private void CmdFormEkle_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Needs a selected optical form. The definition window is shown first, and then it loads
        /// the form whose Id is the combo box's SelectedValue.
        /// </summary>
        private void CmdFormDuzenle_Click(object sender, EventArgs e)
        {
            if (CmbOptikFormlar.SelectedItem == null)
            {
                MessageBox.Show(this, "Lütfen önce optik form seçiniz", "Uyarı");
            }
            else
            {
                FormTanitim.FrmFormTanitim MyForm = new FormTanitim.FrmFormTanitim();
                MyForm.Show(this);
                MyForm.sbFormYukle(Convert.ToInt32(CmbOptikFormlar.SelectedValue));

            }

        }
    }
}
