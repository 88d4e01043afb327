/*
 * Click handlers for the main form's commands. Each handler first checks the selection in the
 * survey tree TrvAnket (level 0 is a survey, level 1 is a session, and a node's Name holds its Id)
 * or in the optical form list CmbOptikFormlar. It then either opens a child form or runs SQL on
 * the shared MyFunctions.MyConn connection. Deletions remove dependent rows before the rows they
 * point to. Adding a participant inserts the participant and one blank answer per row of
 * MyFunctions.MyBolumTable in a single batch, then appends a matching row to dgvAnket. The two
 * calibration entry points load an image into MyFunctions.MyOptikBitmap, store its mean brightness
 * in MyFunctions.MyOrtRenk, and then open FrmKalibrasyon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using Microsoft.VisualBasic;
using System.Drawing.Drawing2D;
namespace QuariDor
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Renames the optical form selected in CmbOptikFormlar, using its SelectedValue as the
        /// Formlar Id. After the update, the item text and the box text are both set in place, so
        /// the list shows the new name without reading Formlar again.
        /// </summary>
        private void CmdIsimDegistir_Click(object sender, EventArgs e)
        {
            // An empty list and a missing selection get separate messages, and each returns before
            // any prompt is shown.
            if (CmbOptikFormlar.DropDownItems.Count == 0)
            {
                MessageBox.Show(this, "Kayıtlı hiç bir form yok", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            if (CmbOptikFormlar.SelectedItem is null)
            {
                MessageBox.Show(this, "Lütfen önce ismini değiştirmek istediğiniz formu seçiniz", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            // InputBox is pre-filled with the current name. An unchanged name, or an empty one
            // (Cancel), skips the database write.
            var sonuc = Interaction.InputBox("Lütfen formun yeni adını yazınız", "İsim Değiştir", CmbOptikFormlar.SelectedItem.Text, -1, -1);
            if (sonuc == "" || sonuc == CmbOptikFormlar.SelectedItem.Text) return;
            SqlCommand Cmd;
            string stx = "Update Formlar set FormAdi=@FormAdi where Id=@Id";
            Cmd = new SqlCommand(stx, MyFunctions.MyConn);
            Cmd.Parameters.AddWithValue("@FormAdi", sonuc);
            // SelectedValue is bound as is, so the row updated is whichever Id the list holds for
            // the selected item.
            Cmd.Parameters.AddWithValue("@Id", CmbOptikFormlar.SelectedValue);
            Cmd.ExecuteNonQuery();
            CmbOptikFormlar.SelectedItem.Text = sonuc;
            CmbOptikFormlar.TextBoxText = sonuc;
        }

        private void CmdOkunacakBolumler_Click(object sender, EventArgs e)
        {
            // The main form is disabled before a child form is shown with this form as its owner.
            // None of these handlers turns it back on.
            Enabled = false;
            FrmOkunacakBolumler Frm2 = new FrmOkunacakBolumler();
            Frm2.Show(this);
        }

        private void CmdKayitOl_Click(object sender, EventArgs e)
        {
            Enabled = false;
            FrmKyt Frm2 = new FrmKyt();
            Frm2.Show(this);
        }

        /// <summary>
        /// Deletes the selected survey and everything tied to it. Only a level 0 node qualifies.
        /// After confirmation, twelve DELETE statements run one by one, and each one advances the
        /// FrmIslem progress bar. Its Maximum is 12, so the bar is full when Anketler is reached.
        /// </summary>
        private void RbbAnketSil_Click_1(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listeniz boş.", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            // A session node (level 1) is rejected here, even though it belongs to a survey.
            if (TrvAnket.SelectedNode == null || TrvAnket.SelectedNode.Level > 0)
            {
                MessageBox.Show(this, "Lütfen silmek istediğiniz anketi seçiniz.", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            else
            {
                if (MessageBox.Show(this, TrvAnket.SelectedNode.Text + " isimli anketi silmeyi gerçekten istiyor musunuz?", "Uyarı", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                FrmIslem Frm = new FrmIslem();
                Frm.prbIslem.Value = 0;
                Frm.lblIslem.Text = "İşlem sürüyor, lütfen bekleyiniz.";
                Frm.prbIslem.Maximum = 12;
                Frm.Show(this);
                // The node Name is parsed with Convert.ToInt32 and widened to long. A Name that is
                // not numeric throws before any delete runs.
                long anketId = Convert.ToInt32(TrvAnket.SelectedNode.Name);
                // Alanlar, OzelAlanlar and Barkodlar are matched through a subquery on Formlar.
                // They must be cleared while the survey's Formlar rows still exist; once Formlar
                // is emptied, the subquery finds no ids.
                String stx = "Delete from Alanlar where FormId in (Select Id from Formlar where AnketId=" + anketId.ToString() + ")";
                SqlCommand Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                stx = "Delete from OzelAlanlar where FormId in (Select Id from Formlar where AnketId=" + anketId.ToString() + ")";
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                stx = "Delete from Barkodlar where FormId in (Select Id from Formlar where AnketId=" + anketId.ToString() + ")";
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                // FormulSorular and Yorumlar are reached through Formuller in the same way, so
                // they are deleted before Formuller.
                stx = "Delete from FormulSorular where FormulId in (Select Id from Formuller where AnketId=" + anketId.ToString() + ")";
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                stx = "Delete from Yorumlar where FormulId in (Select Id from Formuller where AnketId=" + anketId.ToString() + ")";
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                // The remaining tables carry AnketId directly and can be cleared by that column.
                stx = "Delete from Secenekler where AnketId=" + anketId.ToString();
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                stx = "Delete from Formuller where AnketId=" + anketId.ToString();
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                // Each statement commits on its own. If one throws, the deletes before it stay
                // applied and the progress form stays open.
                stx = "Delete from KatilimciCevaplar where AnketId=" + anketId.ToString();
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                stx = "Delete from Katilimcilar where AnketId=" + anketId.ToString();
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                stx = "Delete from Uygulamalar where AnketId=" + anketId.ToString();
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                // Formlar is deleted only after the three tables that are found through it.
                stx = "Delete from Formlar where AnketId=" + anketId.ToString();
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                // The survey row itself goes last, after every table that refers to it.
                stx = "Delete from Anketler where Id=" + anketId.ToString();
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.ExecuteNonQuery();
                Frm.prbIslem.Value += 1;
                // After deletion, sbAnketSec is called with the last survey and session saved in
                // Properties.Settings, not with anything derived from the deleted node.
                sbAnketSec(Properties.Settings.Default.SonAnket, Properties.Settings.Default.SonUygulama);
                Frm.Close();
            }
        }

        /// <summary>
        /// Opens FrmUygulamaEkle in add mode (KayitDuzenle false). A survey node must be selected,
        /// and a session node is rejected.
        /// </summary>
        private void RbbUygulamaEkle_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listeniz boş.", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            if (TrvAnket.SelectedNode == null || TrvAnket.SelectedNode.Level > 0)
            {
                MessageBox.Show(this, "Lütfen uygulama eklemek istediğiniz anketi seçiniz.", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            Enabled = false;
            FrmUygulamaEkle Frm = new FrmUygulamaEkle();
            Frm.KayitDuzenle = false;
            Frm.Show(this);
        }

        private void RbbUygulamaSil_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listeniz boş.", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            // A selected survey gets one of two messages. If it has child sessions, the user is
            // asked to pick one; if it has none, the user is told it has no sessions.
            if (TrvAnket.SelectedNode != null && TrvAnket.SelectedNode.Level == 0)
            {
                if (TrvAnket.SelectedNode.Nodes.Count > 0)
                {
                    MessageBox.Show(this, "Lütfen silmek istediğiniz uygulamayı seçiniz.", "Uyarı", MessageBoxButtons.OK);
                    return;
                }
                MessageBox.Show(this, "Bu ankette kayıtlı hiç bir uygulama yok.", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            // Any other case without a level 1 node, including no selection, ends with the
            // pick-a-session message.
            if (TrvAnket.SelectedNode == null || TrvAnket.SelectedNode.Level != 1)
            {
                MessageBox.Show(this, "Lütfen silmek istediğiniz uygulamayı seçiniz.", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            else
            {

                if (MessageBox.Show(this, TrvAnket.SelectedNode.Text + " isimli uygulamayı gerçekten silmek istiyor musunuz?", "Uyarı", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                // The wait cursor is set only after confirmation, so declining leaves the cursor
                // unchanged.
                this.Cursor = Cursors.WaitCursor;
                string stx = "Delete from Katilimcilar where UygulamaId=@Id";
                SqlCommand Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.Parameters.AddWithValue("@Id", TrvAnket.SelectedNode.Name.ToString());
                Cmd.ExecuteNonQuery();
                stx = "Delete from KatilimciCevaplar where UygulamaId=@Id";
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.Parameters.AddWithValue("@Id", TrvAnket.SelectedNode.Name.ToString());
                Cmd.ExecuteNonQuery();
                stx = "Delete from Uygulamalar where Id=@Id";
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.Parameters.AddWithValue("@Id", TrvAnket.SelectedNode.Name.ToString());
                Cmd.ExecuteNonQuery();
                // Only the node is removed from the tree, with no reload. The participant grid is
                // then refilled. The next session, else the survey, is selected first: Mono would
                // select the next node shown, which may be another survey's, or none.
                TreeNode uygulama = TrvAnket.SelectedNode;
                TrvAnket.SelectedNode = uygulama.NextNode ?? uygulama.Parent;
                uygulama.Remove();
                KayitListele("");
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Double-clicking a session node with the left button opens FrmUygulamaEkle in edit mode.
        /// UygulamaId is parsed from the Name of TrvAnket.SelectedNode.
        /// </summary>
        private void TrvAnket_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The single & evaluates both conditions, which is harmless here because neither one
            // has side effects.
            if (e.Node.Level == 1 & e.Button == MouseButtons.Left)
            {
                this.Enabled = false;
                var Frm = new FrmUygulamaEkle();
                Frm.KayitDuzenle = true;
                Frm.UygulamaId = Convert.ToInt32(TrvAnket.SelectedNode.Name);
                Frm.Show(this);
            }
        }

        /// <summary>
        /// Opens FrmEkSecenekler with the main form disabled.
        /// </summary>
        private void CmdOkumaSecenekleri_Click(object sender, EventArgs e)
        {
            this.Enabled= false;
            FrmEkSecenekler Frm = new FrmEkSecenekler();
            Frm.Show(this);
        }

        /// <summary>
        /// Opens FrmSabitListe with the main form disabled.
        /// </summary>
        private void CmdSabitListe_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            FrmSabitListe Frm = new FrmSabitListe();
            Frm.Show(this);
        }

        /// <summary>
        /// Same steps as CmdSabitListe_Click: it disables the main form and shows a new
        /// FrmSabitListe.
        /// </summary>
        private void CmdSabitListe_Click_1(object sender, EventArgs e)
        {
            this.Enabled = false;
            FrmSabitListe Frm = new FrmSabitListe();
            Frm.Show(this);
        }

        /// <summary>
        /// Adds one blank participant to the selected session. It validates the tree selection,
        /// applies the demo limit, inserts the participant and its answers in one batch, reads the
        /// new Id and number back, and appends the row to dgvAnket.
        /// </summary>
        private void CmdKayitEkle_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listesi boş. Lütfen önce anket ekleyiniz.", "Uyarı");
                return;
            }
            // Checks run in this order: the survey has a session, then a session is selected. A
            // survey with sessions but none selected, or no node selected, gets the second message.
            if (TrvAnket.SelectedNode != null && TrvAnket.SelectedNode.Level == 0 & TrvAnket.SelectedNode.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Lütfen önce ankete bir uygulama ekleyiniz.", "Uyarı");
                return;
            }
            // SelectedNode?.Level is null when nothing is selected, and null is not equal to 1, so
            // a missing selection also returns here.
            if (TrvAnket.SelectedNode?.Level != 1)
            {
                MessageBox.Show(this, "Lütfen bir uygulama seçiniz.", "Uyarı");
                return;
            }
 
            // The count covers every participant of the current survey (MyFunctions.AnketId),
            // across all its sessions. count(*) returns an int, which is why Field<int> is used.
            string stx = "Select count(*) from Katilimcilar where AnketId=" + MyFunctions.AnketId.ToString();
            SqlDataAdapter Adap = new SqlDataAdapter(stx, MyFunctions.MyConn);
            DataTable Tbl = new DataTable();
            Adap.Fill(Tbl);
            long lng = Tbl.Rows[0].Field<int>(0);
            COwnerRegistration MySettings = new COwnerRegistration();
            // The three license values come from the per-user Visual Basic settings store under
            // "QuariDor" / "Lisans". Each one is an empty string when it is missing.
            string stKeyCode = Microsoft.VisualBasic.Interaction.GetSetting("QuariDor", "Lisans", "KayitKodu", "");
            string stLisansNo= Microsoft.VisualBasic.Interaction.GetSetting("QuariDor", "Lisans", "LisansNo", "");
            string stLisansTuru = Microsoft.VisualBasic.Interaction.GetSetting("QuariDor", "Lisans", "LisansTuru", "");
            // IsKeyOK receives the key code, the license number joined to the license type, and
            // MySeriNo. The count limit applies only when it returns false.
            if (MySettings.IsKeyOK(stKeyCode,stLisansNo + stLisansTuru, MyFunctions.MySeriNo)==false)  // Demo için 10 tane kayıt izni var
            {
                // Example: with 10 participants already in the survey, a new one is refused; with
                // 9, the tenth is still added.
                if (lng >= 10)
                {
                    MySettings = null;
                    // Whatever the user answers, the method returns without adding a participant.
                    // On Yes, FrmKyt also opens with the stored license number and key code filled
                    // in.
                    if (Interaction.MsgBox("Programın demo sürümünü kullanıyorsunuz. Demo sürümden en fazla 10 katılımcı kaydı yapabilirsiniz. Şimdi kayıt olmak ister misiniz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.Yes)
                    {
                        FrmKyt Frm2 = new FrmKyt();
                        Frm2.txtOwner.Text = stLisansNo;
                        Frm2.txtKayitKodu.Text = stKeyCode;
                        Frm2.Show(this);
                    }
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            // The SQL text holds its own BEGIN TRAN and COMMIT TRAN, so the participant row and
            // all its answer rows are sent as one command.
            stx = "Begin tran; ";
            // KatilimciNo is one more than the largest Id in the whole Katilimcilar table, across
            // all surveys, or 1 when the table is empty. Example: if the largest Id is 57, the new
            // participant gets number 58.
            stx = stx + "Insert into Katilimcilar(KatilimciNo,AnketId,UygulamaId) values((case when (Select max(Id) from Katilimcilar) is null then 1 else  (Select max(Id) from Katilimcilar)+1 end)," + MyFunctions.AnketId.ToString() + "," + MyFunctions.UygulamaId.ToString() + ");";
            int Say = 0;
            string Bos = "";
            List<SqlParameter> BosParametreleri = new List<SqlParameter>();
            foreach (DataRow Kayit in MyFunctions.MyBolumTable.Rows)
            {
                Say++;
                // For SoruTuru 0, the section's Bos value is stored as is. Any other type builds
                // one string that holds SoruSayisi copies.
                Bos = Kayit.Field<string>("Bos");
                if (Kayit.Field<int>("SoruTuru") != 0)
                {
                    Bos = "";
                    // Each copy is followed by spaces up to the next multiple of 40 characters.
                    // Example: Bos "AB" with SoruSayisi 3 gives three blocks of "AB" plus 38
                    // spaces, 120 characters in total. A null Bos adds nothing to the
                    // concatenation, so the result is spaces only.
                    for (double j = 1; j <= Kayit.Field<int>("SoruSayisi"); j++)
                    {
                        Bos = Bos + Kayit.Field<string>("Bos");
                        while (Bos.Length < (40 * j))
                            Bos = Bos + " ";
                    }
                }
                // KatilimciId is the largest Id in Katilimcilar for this survey. Because it is
                // evaluated inside the batch after the insert, it points to the row just added.
                // SoruId is the section row's Id, read as long.
                stx = stx + "insert into KatilimciCevaplar(AnketId,UygulamaId,KatilimciId,SoruId,Cevap) values(" + MyFunctions.AnketId.ToString() + "," + MyFunctions.UygulamaId.ToString() + ",(Select max(Id) from Katilimcilar where AnketId=" + MyFunctions.AnketId.ToString() + ")," + Kayit.Field<long>("Id").ToString() + ",@Bos" + Say.ToString() + "); ";
                // Parameter names are numbered by Say (@Bos1, @Bos2, and so on), so each stays
                // unique within the single command. A null value becomes an empty string.
                BosParametreleri.Add(new SqlParameter("@Bos" + Say.ToString(), Bos ?? ""));
            }
            stx += "Commit tran; ";
            SqlCommand Cmd1 = new SqlCommand(stx, MyFunctions.MyConn);
            Cmd1.Parameters.AddRange(BosParametreleri.ToArray());
            Say = 0;
            Cmd1.ExecuteNonQuery();
            // The new participant's Id is read back as the largest Id for the survey. It is read
            // as long, so the column must be bigint for Field<long> to succeed.
            stx = "Select max(Id) from Katilimcilar where AnketId=" + MyFunctions.AnketId.ToString();
            Adap = new SqlDataAdapter(stx, MyFunctions.MyConn);
            Tbl = new DataTable();
            Adap.Fill(Tbl);
            long lngId = Tbl.Rows[0].Field<long>(0);
            stx = "Select KatilimciNo from Katilimcilar where Id=" + lngId.ToString() + " and AnketId=" + MyFunctions.AnketId.ToString();
            Adap = new SqlDataAdapter(stx, MyFunctions.MyConn);
            Tbl = new DataTable();
            Adap.Fill(Tbl);
            // The new grid row holds Id in cell 0, the session in cell 1, and KatilimciNo in cell
            // 2. From cell 3 on, it has one cell per question across all sections.
            dgvAnket.Rows.Add();
            dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells[0].Value = lngId;
            dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells[1].Value = MyFunctions.UygulamaId;
            dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells[2].Value = Tbl.Rows[0].Field<string>("KatilimciNo");
            Say = 2;
            // These cells take the section's unpadded Bos value. Example: sections with SoruSayisi
            // 2 and 3 fill cells 3 to 7, because Say starts at 2 and is incremented before each
            // use.
            foreach (DataRow Kayit in MyFunctions.MyBolumTable.Rows)
            {
                for (int j = 0; j < Kayit.Field<int>("SoruSayisi"); j++)
                {
                    Say++;
                    dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells[Say].Value = Kayit.Field<string>("Bos");
                }
            }
            // Making the new row current also scrolls it into view, with its KatilimciNo cell
            // focused.
            dgvAnket.CurrentCell = dgvAnket.Rows[dgvAnket.Rows.Count - 1].Cells["KatilimciNo"];
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Starts calibration for the selected optical form. The Formlar query only confirms the
        /// row exists; its columns are not read here. The image comes from the scanner or from a
        /// file, and only the first path is used.
        /// </summary>
        private void CmdKalibrasyon_Click(object sender, EventArgs e)
        {
            if (CmbOptikFormlar.SelectedItem is null)
            {
                MessageBox.Show(this, "Lütfen önce optik form seçiniz", "Uyarı");
                return;
            }
            string stx = "Select BarkodYeri,BarkodSayisi,DuseyKaydirma,YatayKaydirma,GenislemeKatsayisi,SutunSayisi from Formlar where Id=@Id";
            SqlDataAdapter Adap = new SqlDataAdapter(stx, MyFunctions.MyConn);
            Adap.SelectCommand.Parameters.AddWithValue("@Id", CmbOptikFormlar.SelectedValue);
            DataTable Tbl=new DataTable();
            Adap.Fill(Tbl);
            if (Tbl.Rows.Count == 0)
            {
                Interaction.MsgBox("Seçilen optik form bulunamıyor.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            string[] Dosyalar;
            if (ChkTarayici.Checked)
            {
                # region Tarayıcıdan
                // TaramaDosyalari is cleared before the modal FrmTarama runs, so an empty string
                // afterwards means no scan was produced. A filled value is split on commas into
                // paths.
                MyFunctions.TaramaDosyalari = "";
                FrmTarama Frm = new FrmTarama();
                Frm.ShowDialog(this);
                if (MyFunctions.TaramaDosyalari.Length == 0)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                Dosyalar = MyFunctions.TaramaDosyalari.Split(',');
                # endregion
            }
            else
            {
                #region GörselAdan
                // Multiselect is off, so FileNames holds one path at most.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Multiselect = false;
                dlg.Filter = "Resim Dosyaları|*.jpg;*.jpeg;*.png;*.gif;*.tif;*.bmp";
                
                // The single | evaluates both sides. A cancelled dialog returns with the default
                // cursor restored.
                if (dlg.ShowDialog() != DialogResult.OK | dlg.FileName==null)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (dlg.FileNames.Length == 0)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                Dosyalar = dlg.FileNames.ToArray();
                #endregion
            }
            // These checks cover an empty split result and an empty first path, such as a scan
            // string that begins with a comma.
            if (Dosyalar.Length == 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            if (Dosyalar[0].Length == 0)
            {
                this.Cursor = Cursors.Default;
                return;

            }
            // The previous shared bitmap is disposed before it is replaced. Image.FromFile keeps
            // the file open for as long as that bitmap is alive.
            if (MyFunctions.MyOptikBitmap != null) MyFunctions.MyOptikBitmap.Dispose();
            MyFunctions.MyOptikBitmap = (Bitmap)Image.FromFile(Dosyalar[0]);
            ImageConverter converter1 = new ImageConverter();
            // Brightness is estimated on a 10x10 bicubic downscale. The white Clear together with
            // SourceOver makes transparent areas count as white.
            Bitmap bmp1 = new Bitmap(10, 10);
            Graphics g1 = Graphics.FromImage(bmp1);
            g1.Clear(Color.White);
            g1.CompositingQuality = CompositingQuality.HighQuality;
            g1.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g1.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g1.SmoothingMode = SmoothingMode.AntiAlias;
            g1.CompositingMode = CompositingMode.SourceOver;
            g1.DrawImage(MyFunctions.MyOptikBitmap, 0, 0, 10, 10);
            long R1, G1, B1, ortalama1;
            Color Renk1;
            MyFunctions.MyOrtRenk = 0;
            for (int i = 1; i <= bmp1.Width; i++)
            {
                for (int j = 1; j <= bmp1.Height; j++)
                {
                    // Each pixel adds (R + G + B) / 3 with integer division. The sum is then
                    // divided by 100 pixels to give the mean.
                    Renk1 = bmp1.GetPixel(i - 1, j - 1);
                    R1 = Renk1.R;
                    G1 = Renk1.G;
                    B1 = Renk1.B;
                    ortalama1 = R1 + G1 + B1;
                    ortalama1 = ortalama1 / 3;
                    MyFunctions.MyOrtRenk = MyFunctions.MyOrtRenk + ortalama1;
                }
            }
            MyFunctions.MyOrtRenk = MyFunctions.MyOrtRenk / (bmp1.Width * bmp1.Height);
            // A mean outside 150 to 255 is replaced by 235. Example: a mean of 200 is kept, while
            // 120 becomes 235.
            if (MyFunctions.MyOrtRenk > 255 | MyFunctions.MyOrtRenk < 150) MyFunctions.MyOrtRenk = 235;
            bmp1.Dispose();
            g1.Dispose();
            this.Enabled = false;
            FrmKalibrasyon Frm1 = new FrmKalibrasyon();
            // FrmKalibrasyon is shown without an owner once the shared bitmap and mean brightness
            // are set.
            Frm1.Show();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens FrmYorumEkle in add mode for a survey. If a session node is selected, its parent
        /// survey's Id is used instead.
        /// </summary>
        private void RbbYorumlar_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listeniz boş.", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            if (TrvAnket.SelectedNode == null)
            {
                MessageBox.Show(this, "Lütfen yorum eklemek istediğiniz anketi seçiniz.", "Uyarı", MessageBoxButtons.OK);
                return;
            }
            string stx = "0";
            if (TrvAnket.SelectedNode.Level == 0)
            {
                stx = TrvAnket.SelectedNode.Name;
            }
            else
            {
                stx = TrvAnket.SelectedNode.Parent.Name;
            }
            Enabled = false;
            var Frm1 = new FrmYorumEkle();
            Frm1.KayitDuzenle = false;
            // The chosen node Name is parsed with Convert.ToInt64 and becomes MyKayitId.
            Frm1.MyKayitId = Convert.ToInt64(stx);
            Frm1.Show(this);
        }

        private void dgvAnket_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Moves each header control in PnlBaslik to line up with its grid column. The column name
        /// is the control name without its first three characters, plus "_1". Example: a control
        /// named "pnlA" follows column "A_1".
        /// </summary>
        private void dgvAnket_Scroll(object sender, ScrollEventArgs e)
        {
            // While the grid's Tag is "Bekle", no alignment is done.
            if (dgvAnket.Tag.ToString() == "Bekle") return;
            foreach (Control Ctrl in PnlBaslik.Controls)
            {
                DataGridViewColumn Col = dgvAnket.Columns[Ctrl.Name.Substring(3) + "_1"];
                // The loop stops at the first control that has no matching column, so any controls
                // after it keep their old position.
                if (Col == null) return;
                // Row index -1 returns the column header cell. When the column is not displayed,
                // the rectangle is empty, so X is 0 and the control is hidden.
                var Recti = dgvAnket.GetCellDisplayRectangle(Col.Index, -1, true);
                Ctrl.Left = Recti.Left;
                if (Recti.X == 0) Ctrl.Visible = false; else Ctrl.Visible = true;
            }
        }

        /// <summary>
        /// Runs the same header alignment as the scroll handler, so the header controls follow
        /// columns that have been resized.
        /// </summary>
        private void dgvAnket_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (dgvAnket.Tag.ToString() == "Bekle") return;
            foreach (Control Ctrl in PnlBaslik.Controls)
            {
                DataGridViewColumn Col = dgvAnket.Columns[Ctrl.Name.Substring(3) + "_1"];
                if (Col == null) return;
                var Recti = dgvAnket.GetCellDisplayRectangle(Col.Index, -1, true);
                Ctrl.Left = Recti.Left;
                if (Recti.X == 0) Ctrl.Visible = false; else Ctrl.Visible = true;
            }
        }

        /// <summary>
        /// Deletes each selected participant from the database and from the grid. Its answers are
        /// deleted first, then the Katilimcilar row, matched by the row's Id cell bound as a
        /// string.
        /// </summary>
        private void CmdSil_Click(object sender, EventArgs e)
        {

            if (dgvAnket.Rows.Count == 0)
            {
                Interaction.MsgBox("Kayıt listesi boş.", MsgBoxStyle.OkOnly, "Uyarı"); return;
            }
            if (dgvAnket.SelectedRows.Count == 0)
            {
                Interaction.MsgBox("Hiç bir seçim yapmadınız.", MsgBoxStyle.OkOnly, "Uyarı"); return;
            }
            // Only an explicit No cancels the delete.
            if (Interaction.MsgBox("Seçili kayıtları silmeyi gerçekten istiyor musunuz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.No) return;
            foreach (DataGridViewRow Row in dgvAnket.SelectedRows)
            {
                string stx = "Delete from KatilimciCevaplar where KatilimciId=@Id";
                SqlCommand Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.Parameters.AddWithValue("@Id", Row.Cells["Id"].Value?.ToString());
                Cmd.ExecuteNonQuery();
                stx = "Delete from Katilimcilar where Id=@Id";
                Cmd = new SqlCommand(stx, MyFunctions.MyConn);
                Cmd.Parameters.AddWithValue("@Id", Row.Cells["Id"].Value?.ToString());
                Cmd.ExecuteNonQuery();
                dgvAnket.Rows.Remove(Row);
            }
        }

        /// <summary>
        /// Reloads the temporary-folder file Optik.jpg for calibration of the selected form. It
        /// applies the same existence check, the same 10x10 brightness estimate with the 150 to 255
        /// range (falling back to 235), and then opens FrmKalibrasyon.
        /// </summary>
        private void CmdSonOkunanDosya_Click(object sender, EventArgs e)
        {
            if (CmbOptikFormlar.SelectedItem is null)
            {
                MessageBox.Show(this, "Lütfen önce optik form seçiniz", "Uyarı");
                return;
            }
            string stx = "Select BarkodYeri,BarkodSayisi,DuseyKaydirma,YatayKaydirma,GenislemeKatsayisi,SutunSayisi from Formlar where Id=@Id";
            SqlDataAdapter Adap = new SqlDataAdapter(stx, MyFunctions.MyConn);
            Adap.SelectCommand.Parameters.AddWithValue("@Id", CmbOptikFormlar.SelectedValue);
            DataTable Tbl = new DataTable();
            Adap.Fill(Tbl);
            if (Tbl.Rows.Count == 0)
            {
                Interaction.MsgBox("Seçilen optik form bulunamıyor.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            // If the file is missing, a message is shown and the method returns before any bitmap
            // is touched.
            if (System.IO.File.Exists(Path.Combine(Path.GetTempPath(), "Optik.jpg")) == false)
            {
                this.Cursor = Cursors.Default;
                Interaction.MsgBox("Son okunan dosya bulunamıyor.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            if (MyFunctions.MyOptikBitmap != null) MyFunctions.MyOptikBitmap.Dispose();
            MyFunctions.MyOptikBitmap = (Bitmap)Image.FromFile(Path.Combine(Path.GetTempPath(), "Optik.jpg"));
            ImageConverter converter = new ImageConverter();
            Bitmap bmp = new Bitmap(10, 10);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            long R, G, B, ortalama;
            Color Renk;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingMode = CompositingMode.SourceOver;
            g.DrawImage(MyFunctions.MyOptikBitmap, 0, 0, 10, 10);
            MyFunctions.MyOrtRenk = 0;
            for (int i = 1; i <= bmp.Width; i++)
            {
                for (int j = 1; j <= bmp.Height; j++)
                {
                    Renk = bmp.GetPixel(i - 1, j - 1);
                    R = Renk.R;
                    G = Renk.G;
                    B = Renk.B;
                    ortalama = R + G + B;
                    ortalama = ortalama / 3;
                    MyFunctions.MyOrtRenk = MyFunctions.MyOrtRenk + ortalama;
                }
            }
            MyFunctions.MyOrtRenk = MyFunctions.MyOrtRenk / (bmp.Width * bmp.Height);
            if (MyFunctions.MyOrtRenk > 255 | MyFunctions.MyOrtRenk < 150) MyFunctions.MyOrtRenk = 235;
            bmp.Dispose();
            g.Dispose();
            this.Enabled = false;
            FrmKalibrasyon Frm = new FrmKalibrasyon();
            Frm.Show();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens FrmTxtAl for the selected session. It runs the same three selection checks as
        /// adding a participant, in the same order.
        /// </summary>
        private void CmdTxtYukle_Click(object sender, EventArgs e)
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
            Enabled = false;
            FrmTxtAl Frm1 = new FrmTxtAl();
            Frm1.Show(this);
        }
    }
}
