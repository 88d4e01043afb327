using System.Drawing;
using System.Windows.Forms;

namespace QuariDor.FormTanitim
{
    public partial class FrmFormEkle
    {
        internal Label lblFormAdi;
        internal TextBox txtFormAdi;
        internal Label lblBarkodYeri;
        internal ComboBox cmbBarkodYeri;
        internal Label lblBarkodSayisi;
        internal TextBox txtBarkodSayisi;
        internal Label lblResim;
        internal TextBox txtResim;
        internal Button cmdResimSec;
        internal Button cmdKaydet;
        internal Button cmdKapat;

        private void InitializeComponent()
        {
            lblFormAdi = new Label();
            txtFormAdi = new TextBox();
            lblBarkodYeri = new Label();
            cmbBarkodYeri = new ComboBox();
            lblBarkodSayisi = new Label();
            txtBarkodSayisi = new TextBox();
            lblResim = new Label();
            txtResim = new TextBox();
            cmdResimSec = new Button();
            cmdKaydet = new Button();
            cmdKapat = new Button();
            SuspendLayout();
            // 
            // lblFormAdi
            // 
            lblFormAdi.Location = new Point(12, 15);
            lblFormAdi.Name = "lblFormAdi";
            lblFormAdi.Size = new Size(150, 20);
            lblFormAdi.Text = "Form Adı:";
            // 
            // txtFormAdi
            // 
            txtFormAdi.Location = new Point(170, 12);
            txtFormAdi.Name = "txtFormAdi";
            txtFormAdi.Size = new Size(260, 20);
            txtFormAdi.TabIndex = 0;
            // 
            // lblBarkodYeri
            // 
            lblBarkodYeri.Location = new Point(12, 45);
            lblBarkodYeri.Name = "lblBarkodYeri";
            lblBarkodYeri.Size = new Size(150, 20);
            lblBarkodYeri.Text = "Barkod Yeri:";
            // 
            // cmbBarkodYeri
            // 
            cmbBarkodYeri.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBarkodYeri.Items.AddRange(new object[] { "Sol", "Sag" });
            cmbBarkodYeri.Location = new Point(170, 42);
            cmbBarkodYeri.Name = "cmbBarkodYeri";
            cmbBarkodYeri.Size = new Size(100, 21);
            cmbBarkodYeri.TabIndex = 1;
            // 
            // lblBarkodSayisi
            // 
            lblBarkodSayisi.Location = new Point(12, 75);
            lblBarkodSayisi.Name = "lblBarkodSayisi";
            lblBarkodSayisi.Size = new Size(150, 20);
            lblBarkodSayisi.Text = "Barkod Çizgisi Sayısı:";
            // 
            // txtBarkodSayisi
            // 
            txtBarkodSayisi.Location = new Point(170, 72);
            txtBarkodSayisi.Name = "txtBarkodSayisi";
            txtBarkodSayisi.Size = new Size(100, 20);
            txtBarkodSayisi.TabIndex = 2;
            // 
            // lblResim
            // 
            lblResim.Location = new Point(12, 105);
            lblResim.Name = "lblResim";
            lblResim.Size = new Size(150, 20);
            lblResim.Text = "Boş Form Resmi:";
            // 
            // txtResim
            // 
            txtResim.Location = new Point(170, 102);
            txtResim.Name = "txtResim";
            txtResim.ReadOnly = true;
            txtResim.Size = new Size(225, 20);
            txtResim.TabIndex = 3;
            // 
            // cmdResimSec
            // 
            cmdResimSec.Location = new Point(400, 100);
            cmdResimSec.Name = "cmdResimSec";
            cmdResimSec.Size = new Size(30, 24);
            cmdResimSec.TabIndex = 4;
            cmdResimSec.Text = "...";
            cmdResimSec.Click += new System.EventHandler(cmdResimSec_Click);
            // 
            // cmdKaydet
            // 
            cmdKaydet.Location = new Point(250, 140);
            cmdKaydet.Name = "cmdKaydet";
            cmdKaydet.Size = new Size(85, 30);
            cmdKaydet.TabIndex = 5;
            cmdKaydet.Text = "Kaydet";
            cmdKaydet.Click += new System.EventHandler(cmdKaydet_Click);
            // 
            // cmdKapat
            // 
            cmdKapat.Location = new Point(345, 140);
            cmdKapat.Name = "cmdKapat";
            cmdKapat.Size = new Size(85, 30);
            cmdKapat.TabIndex = 6;
            cmdKapat.Text = "İptal";
            cmdKapat.Click += new System.EventHandler(cmdKapat_Click);
            // 
            // FrmFormEkle
            // 
            ClientSize = new Size(445, 185);
            Controls.Add(lblFormAdi);
            Controls.Add(txtFormAdi);
            Controls.Add(lblBarkodYeri);
            Controls.Add(cmbBarkodYeri);
            Controls.Add(lblBarkodSayisi);
            Controls.Add(txtBarkodSayisi);
            Controls.Add(lblResim);
            Controls.Add(txtResim);
            Controls.Add(cmdResimSec);
            Controls.Add(cmdKaydet);
            Controls.Add(cmdKapat);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmFormEkle";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Yeni Optik Form";
            FormClosed += new FormClosedEventHandler(FrmFormEkle_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
