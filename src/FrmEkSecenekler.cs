/*
 * Edits five application settings in a small dialog. Loading copies each stored value into its
 * checkbox or number box. Save writes them all back, persists them and closes, while Cancel closes
 * without writing anything. Whichever way the dialog closes, the open form named FrmMain is
 * enabled again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuariDor
{
    public class FrmEkSecenekler : Form
    {
        internal System.Windows.Forms.NumericUpDown nudCevap;
        internal System.Windows.Forms.CheckBox chkCevap;
        internal System.Windows.Forms.CheckBox chkGuncelle;
        internal System.Windows.Forms.Button cmdKapat;
        internal System.Windows.Forms.Button cmdKaydet;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.CheckBox chkSabitListe;
        System.Windows.Forms.CheckBox chkDosyaAdi;
        private IContainer components = null;
        public FrmEkSecenekler()
        {
            InitializeComponent();
        }

        private void FrmEkSecenekler_Load(object sender, EventArgs e)
        {
            chkSabitListe.Checked = Properties.Settings.Default.EkSabitListe;
            chkGuncelle.Checked = Properties.Settings.Default.KayitGuncelle;

            chkCevap.Checked = Properties.Settings.Default.CevapYoksay;
            // The stored number must lie within the box's range, which is 0 to 100 here because no
            // bounds are set; otherwise assigning it throws.
            nudCevap.Value = Convert.ToDecimal(Properties.Settings.Default.CevapYoksayDeger);
            chkDosyaAdi.Checked = Properties.Settings.Default.DosyaAdiKatilimciNo;

        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.KayitGuncelle = chkGuncelle.Checked;
            Properties.Settings.Default.EkSabitListe = chkSabitListe.Checked;
            Properties.Settings.Default.CevapYoksay = chkCevap.Checked;
            // The box shows no decimal places, so the cast keeps its whole value; for example, 10
            // is stored as 10.
            Properties.Settings.Default.CevapYoksayDeger = (long)nudCevap.Value;
            Properties.Settings.Default.DosyaAdiKatilimciNo = chkDosyaAdi.Checked;
            // Without Save, the new values last only until the application exits.
            Properties.Settings.Default.Save();
            Close();
        }

        private void cmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmEkSecenekler_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs after both Save and Cancel, so the main form is unlocked on every close
            // path.
            Application.OpenForms["FrmMain"].Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEkSecenekler));
            nudCevap = new NumericUpDown();
            chkCevap = new CheckBox();
            chkGuncelle = new CheckBox();
            cmdKapat = new Button();
            cmdKaydet = new Button();
            Label3 = new Label();
            chkSabitListe = new CheckBox();
            chkDosyaAdi = new CheckBox();
            ((ISupportInitialize)nudCevap).BeginInit();
            SuspendLayout();
            // 
            // nudCevap
            // 
            nudCevap.Location = new Point(380, 96);
            nudCevap.Name = "nudCevap";
            nudCevap.Size = new Size(46, 24);
            nudCevap.TabIndex = 13;
            nudCevap.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // chkCevap
            // 
            chkCevap.Location = new Point(12, 96);
            chkCevap.Name = "chkCevap";
            chkCevap.Size = new Size(471, 47);
            chkCevap.TabIndex = 12;
            chkCevap.Text = "Birden çok cevap işaretlendiğinde doluluk oranı farkı                olduğunda diğerini yoksay.";
            chkCevap.UseVisualStyleBackColor = true;
            // 
            // chkGuncelle
            // 
            chkGuncelle.AutoSize = true;
            chkGuncelle.Location = new Point(12, 8);
            chkGuncelle.Name = "chkGuncelle";
            chkGuncelle.Size = new Size(305, 22);
            chkGuncelle.TabIndex = 8;
            chkGuncelle.Text = "Kayıtları katılımcı numarasına göre birleştir.";
            chkGuncelle.UseVisualStyleBackColor = true;
            // 
            // cmdKapat
            // 
            cmdKapat.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            cmdKapat.Image = (Image)resources.GetObject("cmdKapat.Image");
            cmdKapat.Location = new Point(514, 96);
            cmdKapat.Margin = new Padding(4, 3, 4, 3);
            cmdKapat.Name = "cmdKapat";
            cmdKapat.Size = new Size(96, 48);
            cmdKapat.TabIndex = 14;
            cmdKapat.Text = "İptal";
            cmdKapat.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdKapat.UseVisualStyleBackColor = true;
            cmdKapat.Click += new EventHandler(cmdKapat_Click);
            // 
            // cmdKaydet
            // 
            cmdKaydet.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
            cmdKaydet.Image = (Image)resources.GetObject("cmdKaydet.Image");
            cmdKaydet.Location = new Point(514, 150);
            cmdKaydet.Margin = new Padding(4, 3, 4, 3);
            cmdKaydet.Name = "cmdKaydet";
            cmdKaydet.Size = new Size(96, 48);
            cmdKaydet.TabIndex = 16;
            cmdKaydet.Text = "Kaydet";
            cmdKaydet.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdKaydet.UseVisualStyleBackColor = true;
            cmdKaydet.Click += new EventHandler(cmdKaydet_Click);
            // 
            // Label3
            // 
            Label3.ForeColor = Color.Blue;
            Label3.Location = new Point(9, 147);
            Label3.Name = "Label3";
            Label3.Size = new Size(471, 64);
            Label3.TabIndex = 15;
            Label3.Text = "Üstteki kutucuğu işaretlediğinizde Ad Soyad, Sınıf, Şube ve Okul Kodu alanları okunmaz, sadece öğrenci numarası okunur ve diğer bilgiler öğrenci numarasına göre sabit listeden alınır. ";
            // 
            // chkSabitListe
            // 
            chkSabitListe.AutoSize = true;
            chkSabitListe.Location = new Point(12, 36);
            chkSabitListe.Name = "chkSabitListe";
            chkSabitListe.Size = new Size(291, 22);
            chkSabitListe.TabIndex = 11;
            chkSabitListe.Text = "Okuma sırasında sabit listeler kullanılsın.";
            chkSabitListe.UseVisualStyleBackColor = true;
            // 
            // chkDosyaAdi
            // 
            chkDosyaAdi.AutoSize = true;
            chkDosyaAdi.Location = new Point(13, 65);
            chkDosyaAdi.Name = "chkDosyaAdi";
            chkDosyaAdi.Size = new Size(318, 22);
            chkDosyaAdi.TabIndex = 17;
            chkDosyaAdi.Text = "Dosya adını katılımcı numarası olarak kaydet";
            chkDosyaAdi.UseVisualStyleBackColor = true;
            // 
            // FrmEkSecenekler
            // 
            AutoScaleDimensions = new SizeF(9f, 18f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(618, 224);
            Controls.Add(chkDosyaAdi);
            Controls.Add(nudCevap);
            Controls.Add(chkCevap);
            Controls.Add(chkGuncelle);
            Controls.Add(cmdKapat);
            Controls.Add(cmdKaydet);
            Controls.Add(Label3);
            Controls.Add(chkSabitListe);
            Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4);
            Name = "FrmEkSecenekler";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ek Seçenekler";
            FormClosed += new FormClosedEventHandler(FrmEkSecenekler_FormClosed);
            Load += new EventHandler(FrmEkSecenekler_Load);
            ((ISupportInitialize)nudCevap).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
