/*
 * A dialog that overwrites one question's stored answers for the participants selected in the main
 * form's grid. On load it lists the current survey's questions. Picking a question switches
 * between single-answer mode and multi-part mode, where an answer is a row of 40-character slots
 * and the number box picks the slot. Saving sends UPDATE statements in batches of 50 participant
 * ids, can filter them by a find value, then refreshes the main form and closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace QuariDor
{
    public class FrmTopluKayitDegistir : Form
    {
        private Label label1;
        private ComboBox CmbSoru;
        private Label label2;
        private TextBox TxtBul;
        private NumericUpDown NudSoruNo;
        private Label label3;
        private TextBox TxtYeniDeger;
        private Label label4;
        internal Button cmdKapat;
        internal Button cmdKaydet;
        private ProgressBar prbDurum;
        private IContainer components = null;

        public FrmTopluKayitDegistir()
        {
            InitializeComponent();
        }

        private void FrmTopluKayitDegistir_Load(object sender, EventArgs e)
        {
            var SqlQ = "Select * from Sorular where AnketId=" + MyFunctions.AnketId + " order by SiraNo";
            var De = new SqlDataAdapter(SqlQ, MyFunctions.MyConn);
            var Dt = new DataTable();
            De.Fill(Dt);

            if (Dt.Rows.Count == 0)
            {
                MessageBox.Show(this, "Ankette kayıtlı hiç bir soru bulunmuyor.", "Uyarı");
                Close();
            }
            else
            {
                // The "Bekle" tag makes CmbSoru_SelectedIndexChanged return early while data
                // binding and selecting index 0 raise the event, so Load configures the first
                // question itself below.
                CmbSoru.Tag = "Bekle";
                CmbSoru.DataSource = Dt;
                CmbSoru.ValueMember = "Id";
                CmbSoru.DisplayMember = "SoruAdi";
                CmbSoru.SelectedIndex = 0;
                CmbSoru.Tag = "";
                // A nonzero SoruTuru means multi-part: the slot number is limited to SoruSayisi
                // and the new value to one 40-character slot; otherwise the whole answer is
                // replaced, up to 200 characters.
                if (Dt.Rows[0].Field<int>("SoruTuru") != 0)
                {
                    NudSoruNo.Maximum = Dt.Rows[0].Field<int>("SoruSayisi");
                    NudSoruNo.Enabled = true;
                    NudSoruNo.Value = 1;
                    TxtYeniDeger.MaxLength = 40;
                }
                else
                {
                    NudSoruNo.Value = 1;
                    NudSoruNo.Enabled = false;
                    TxtYeniDeger.MaxLength = 200;
                }
            }
        }

        /// <summary>
        /// Re-reads the chosen question's row and applies the same mode settings that Load applies
        /// to the first question.
        /// </summary>
        private void CmbSoru_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbSoru.Tag == "Bekle")
                return;
            var SqlQ = "Select * from Sorular where Id=" + CmbSoru.SelectedValue;
            var De = new SqlDataAdapter(SqlQ, MyFunctions.MyConn);
            var Dt = new DataTable();
            De.Fill(Dt);
            if (Dt.Rows[0].Field<int>("SoruTuru") != 0)
            {
                NudSoruNo.Maximum = Dt.Rows[0].Field<int>("SoruSayisi");
                NudSoruNo.Enabled = true;
                NudSoruNo.Value = 1;
                TxtYeniDeger.MaxLength = 40;
            }
            else
            {
                NudSoruNo.Value = 1;
                NudSoruNo.Enabled = false;
                TxtYeniDeger.MaxLength = 200;
            }
        }

        private void CmdKaydet_Click(object sender, EventArgs e)
        {
            string SqlQ;
            SqlCommand cmd;
            // The slot number is read once, so every batch in the loop below updates the same
            // slot.
            var index = Convert.ToInt16(NudSoruNo.Value);
            var Origin = (FrmMain)Application.OpenForms["FrmMain"];
            var dgvAnket = (DataGridView)Origin.Controls.Find("dgvAnket", true).FirstOrDefault();
            var KatilimciIdList = new long[dgvAnket.SelectedRows.Count];
            long i = 0;
            foreach (DataGridViewRow item in dgvAnket.SelectedRows)
            {
                KatilimciIdList[i] = Convert.ToInt32(item.Cells["Id"].Value);
                i++;
            }

            // One progress step per batch of 50 plus one; e.g. 120 ids gives 120/50+1 = 3.4,
            // rounded to 3, matching the passes j = 0, 50, 100.
            prbDurum.Maximum = Convert.ToInt32(KatilimciIdList.Length / (double)50 + 1);
            prbDurum.Visible = true;

            string KList = ""; // Değiştirilecek katılımcı Id 'lerin virgülle ayrılmış listesi burada oluşacak
            for (var j = 0L; j <= KatilimciIdList.Length - 1; j += 50)
            {
                // Each pass sends only its own 50 ids, j to j+49.
                KList = "";
                // The batch end is clipped to the last index; with 120 ids and j = 100, k runs
                // from 100 to 119.
                for (var k = j; k <= Convert.ToInt32(Interaction.IIf(j + 49 > KatilimciIdList.Length - 1, KatilimciIdList.Count() - 1, j + 49)); k++)
                    KList = KList + Interaction.IIf(KList.Length > 0, ",", "") + KatilimciIdList[k];
                // In multi-part mode the text before the slot is kept, @Cevap is inserted, and the
                // text after it is appended unless this is the last slot; e.g. slot 2 of 3 gives
                // Substring(Cevap,1,40)+@Cevap+Substring(Cevap,81,DATALENGTH(Cevap)-80).
                SqlQ = "Update KatilimciCevaplar set Cevap=";

                // Sadece GridViev'deki Seçili olan Katılımcılar ve Sorunun / Cevabın Çok Cevaplı olup olmamasına göre
                if (!NudSoruNo.Enabled)
                    SqlQ += "@Cevap";
                else
                    SqlQ += ((index > 1) ? "Substring(Cevap,1," + (index - 1) * 40 + ")+" : "") + "@Cevap" + ((index < MyFunctions.MyBolumTable.Select("Id=" + CmbSoru.SelectedValue).FirstOrDefault().Field<int>("SoruSayisi")) ? "+Substring(Cevap," + (index * 40 + 1) + ",DATALENGTH(Cevap)-" + index * 40 + ")" : "");
                SqlQ = SqlQ + " where KatilimciId in (" + KList + ") and SoruId=" + CmbSoru.SelectedValue;
                // Eğer Bul kutusunda Değer Varsa

                if (TxtBul.Text.Length > 0 & !NudSoruNo.Enabled)
                    SqlQ += " and Cevap=@Bul";
                // In multi-part mode the find value only has to appear inside the chosen slot with
                // trailing spaces trimmed, e.g. characters 41 to 80 for slot 2; in single mode the
                // whole answer must equal it.
                if (TxtBul.Text.Length > 0 & NudSoruNo.Enabled)
                    SqlQ = SqlQ + " and rtrim(substring(Cevap," + ((index - 1) * 40 + 1) + ",40)) like '%' + @Bul + '%'";
                cmd = new SqlCommand(SqlQ, MyFunctions.MyConn);
                var newStr = TxtYeniDeger.Text;
                // 40 Karakterlik Alanda son karakter boşluk olmasın diye boşluklar eklendi.

                if (NudSoruNo.Enabled)
                {
                    // Padding to 40 keeps the slot's fixed width, so the slots after it stay at
                    // their offsets.
                    while (newStr.Length < 40)
                        newStr += " ";
                }

                cmd.Parameters.AddWithValue("@Cevap", newStr);
                // @Bul is added only when the find box is non-empty, the same test that added it
                // to the query above.
                if (TxtBul.Text.Length > 0)
                    cmd.Parameters.AddWithValue("@Bul", TxtBul.Text);
                cmd.ExecuteNonQuery();
                prbDurum.Value += 1;
            }

            prbDurum.Value = 0;
            prbDurum.Visible = false;
            MessageBox.Show(this, "İşlem tamamlanmıştır.", "Uyarı");
            // The grid's Tag is cleared before FrmMain reloads its list through KayitListele.
            dgvAnket.Tag = "";
            Origin.KayitListele("");
            Close();
        }

        private void CmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmTopluKayitDegistir_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, including Cancel, saving and the empty-survey close in
            // Load, so FrmMain is enabled again.
            Application.OpenForms["FrmMain"].Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Load, FormClosed, button and combo box handlers that
        /// drive the flow above.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmTopluKayitDegistir));
            label1 = new Label();
            CmbSoru = new ComboBox();
            label2 = new Label();
            TxtBul = new TextBox();
            NudSoruNo = new NumericUpDown();
            label3 = new Label();
            TxtYeniDeger = new TextBox();
            label4 = new Label();
            cmdKapat = new Button();
            cmdKaydet = new Button();
            prbDurum = new ProgressBar();
            ((ISupportInitialize)NudSoruNo).BeginInit();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(88, 18);
            label1.TabIndex = 0;
            label1.Text = "Soru Etiketi:";

            CmbSoru.FormattingEnabled = true;
            CmbSoru.Location = new Point(106, 6);
            CmbSoru.Name = "CmbSoru";
            CmbSoru.Size = new Size(339, 26);
            CmbSoru.TabIndex = 1;
            CmbSoru.SelectedIndexChanged += CmbSoru_SelectedIndexChanged;

            label2.AutoSize = true;
            label2.Location = new Point(11, 71);
            label2.Name = "label2";
            label2.Size = new Size(87, 18);
            label2.TabIndex = 2;
            label2.Text = "Bul/Değiştir:";

            TxtBul.Location = new Point(106, 68);
            TxtBul.Name = "TxtBul";
            TxtBul.Size = new Size(339, 24);
            TxtBul.TabIndex = 3;

            NudSoruNo.Location = new Point(106, 38);
            NudSoruNo.Name = "NudSoruNo";
            NudSoruNo.Size = new Size(88, 24);
            NudSoruNo.TabIndex = 4;
            NudSoruNo.Value = 1;

            label3.AutoSize = true;
            label3.Location = new Point(11, 40);
            label3.Name = "label3";
            label3.Size = new Size(68, 18);
            label3.TabIndex = 5;
            label3.Text = "Soru No:";

            TxtYeniDeger.Location = new Point(106, 98);
            TxtYeniDeger.Name = "TxtYeniDeger";
            TxtYeniDeger.Size = new Size(339, 24);
            TxtYeniDeger.TabIndex = 7;

            label4.AutoSize = true;
            label4.Location = new Point(11, 101);
            label4.Name = "label4";
            label4.Size = new Size(84, 18);
            label4.TabIndex = 6;
            label4.Text = "Yeni Değer:";

            cmdKapat.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 162);
            cmdKapat.Image = (Image)resources.GetObject("cmdKapat.Image");
            cmdKapat.Location = new Point(239, 128);
            cmdKapat.Margin = new Padding(4, 3, 4, 3);
            cmdKapat.Name = "cmdKapat";
            cmdKapat.Size = new Size(96, 48);
            cmdKapat.TabIndex = 46;
            cmdKapat.Text = "İptal";
            cmdKapat.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdKapat.UseVisualStyleBackColor = true;
            cmdKapat.Click += CmdKapat_Click;

            cmdKaydet.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 162);
            cmdKaydet.Image = (Image)resources.GetObject("cmdKaydet.Image");
            cmdKaydet.Location = new Point(343, 128);
            cmdKaydet.Margin = new Padding(4, 3, 4, 3);
            cmdKaydet.Name = "cmdKaydet";
            cmdKaydet.Size = new Size(102, 48);
            cmdKaydet.TabIndex = 45;
            cmdKaydet.Text = "Tamam";
            cmdKaydet.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdKaydet.UseVisualStyleBackColor = true;
            cmdKaydet.Click += CmdKaydet_Click;

            prbDurum.Location = new Point(15, 148);
            prbDurum.Name = "prbDurum";
            prbDurum.Size = new Size(217, 23);
            prbDurum.TabIndex = 47;
            prbDurum.Visible = false;

            AutoScaleDimensions = new SizeF(9f, 18f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(456, 183);
            Controls.Add(prbDurum);
            Controls.Add(cmdKapat);
            Controls.Add(cmdKaydet);
            Controls.Add(TxtYeniDeger);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(NudSoruNo);
            Controls.Add(TxtBul);
            Controls.Add(label2);
            Controls.Add(CmbSoru);
            Controls.Add(label1);
            Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4, 4, 4, 4);
            MaximizeBox = false;
            Name = "FrmTopluKayitDegistir";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Toplu Kayıt Değiştirme İşlemi";
            FormClosed += FrmTopluKayitDegistir_FormClosed;
            Load += FrmTopluKayitDegistir_Load;
            ((ISupportInitialize)NudSoruNo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
