namespace QuariDor
{
    partial class FrmAnketEkle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblAnketAdi = new System.Windows.Forms.Label();
            this.TxtAnketAdi = new System.Windows.Forms.TextBox();
            this.lblSorular = new System.Windows.Forms.Label();
            this.DgvSoru = new System.Windows.Forms.DataGridView();
            this.DgvSoru_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvSoru_SoruAdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvSoru_SoruTuru = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DgvSoru_SoruSayisi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvSoru_SecenekSayisi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvSoru_Bos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvSoru_Coklu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvSoru_SabitListe = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblSecenekler = new System.Windows.Forms.Label();
            this.DgvSecenek = new System.Windows.Forms.DataGridView();
            this.DgvSecenek_Secenek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvSecenek_Puan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdKapat = new System.Windows.Forms.Button();
            this.cmdKaydet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSoru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSecenek)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAnketAdi
            // 
            this.lblAnketAdi.AutoSize = true;
            this.lblAnketAdi.Location = new System.Drawing.Point(9, 15);
            this.lblAnketAdi.Name = "lblAnketAdi";
            this.lblAnketAdi.Size = new System.Drawing.Size(73, 18);
            this.lblAnketAdi.TabIndex = 0;
            this.lblAnketAdi.Text = "Anket Adı";
            // 
            // TxtAnketAdi
            // 
            this.TxtAnketAdi.Location = new System.Drawing.Point(110, 12);
            this.TxtAnketAdi.MaxLength = 255;
            this.TxtAnketAdi.Name = "TxtAnketAdi";
            this.TxtAnketAdi.Size = new System.Drawing.Size(420, 24);
            this.TxtAnketAdi.TabIndex = 1;
            // 
            // lblSorular
            // 
            this.lblSorular.AutoSize = true;
            this.lblSorular.Location = new System.Drawing.Point(9, 46);
            this.lblSorular.Name = "lblSorular";
            this.lblSorular.Size = new System.Drawing.Size(58, 18);
            this.lblSorular.TabIndex = 2;
            this.lblSorular.Text = "Sorular";
            // 
            // DgvSoru
            // 
            this.DgvSoru.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvSoru.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DgvSoru_ID,
            this.DgvSoru_SoruAdi,
            this.DgvSoru_SoruTuru,
            this.DgvSoru_SoruSayisi,
            this.DgvSoru_SecenekSayisi,
            this.DgvSoru_Bos,
            this.DgvSoru_Coklu,
            this.DgvSoru_SabitListe});
            this.DgvSoru.Location = new System.Drawing.Point(12, 67);
            this.DgvSoru.MultiSelect = false;
            this.DgvSoru.Name = "DgvSoru";
            this.DgvSoru.Size = new System.Drawing.Size(800, 250);
            this.DgvSoru.TabIndex = 3;
            this.DgvSoru.CurrentCellChanged += new System.EventHandler(this.DgvSoru_CurrentCellChanged);
            // 
            // DgvSoru_ID
            // 
            this.DgvSoru_ID.HeaderText = "ID";
            this.DgvSoru_ID.Name = "DgvSoru_ID";
            this.DgvSoru_ID.Visible = false;
            // 
            // DgvSoru_SoruAdi
            // 
            this.DgvSoru_SoruAdi.HeaderText = "Soru Adı";
            this.DgvSoru_SoruAdi.MaxInputLength = 255;
            this.DgvSoru_SoruAdi.Name = "DgvSoru_SoruAdi";
            this.DgvSoru_SoruAdi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DgvSoru_SoruAdi.Width = 150;
            // 
            // DgvSoru_SoruTuru
            // 
            this.DgvSoru_SoruTuru.HeaderText = "Soru Türü";
            this.DgvSoru_SoruTuru.Items.AddRange(new object[] {
            "Kodlu Alan",
            "Seçenekli Soru"});
            this.DgvSoru_SoruTuru.Name = "DgvSoru_SoruTuru";
            this.DgvSoru_SoruTuru.Width = 130;
            // 
            // DgvSoru_SoruSayisi
            // 
            this.DgvSoru_SoruSayisi.HeaderText = "Soru Sayısı";
            this.DgvSoru_SoruSayisi.Name = "DgvSoru_SoruSayisi";
            this.DgvSoru_SoruSayisi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DgvSoru_SoruSayisi.Width = 90;
            // 
            // DgvSoru_SecenekSayisi
            // 
            this.DgvSoru_SecenekSayisi.HeaderText = "Seçenek Sayısı";
            this.DgvSoru_SecenekSayisi.Name = "DgvSoru_SecenekSayisi";
            this.DgvSoru_SecenekSayisi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DgvSoru_SecenekSayisi.Width = 115;
            // 
            // DgvSoru_Bos
            // 
            this.DgvSoru_Bos.HeaderText = "Boş";
            this.DgvSoru_Bos.MaxInputLength = 40;
            this.DgvSoru_Bos.Name = "DgvSoru_Bos";
            this.DgvSoru_Bos.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DgvSoru_Bos.Width = 70;
            // 
            // DgvSoru_Coklu
            // 
            this.DgvSoru_Coklu.HeaderText = "Çoklu";
            this.DgvSoru_Coklu.MaxInputLength = 40;
            this.DgvSoru_Coklu.Name = "DgvSoru_Coklu";
            this.DgvSoru_Coklu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DgvSoru_Coklu.Width = 70;
            // 
            // DgvSoru_SabitListe
            // 
            this.DgvSoru_SabitListe.HeaderText = "Sabit Liste";
            this.DgvSoru_SabitListe.Items.AddRange(new object[] {
            "",
            "KurumKodu",
            "Grup",
            "AltGrup",
            "KatilimciNo",
            "AdiSoyadi",
            "KimlikNo",
            "TelNo",
            "Cinsiyet",
            "Yas",
            "Meslek",
            "Email"});
            this.DgvSoru_SabitListe.Name = "DgvSoru_SabitListe";
            this.DgvSoru_SabitListe.Width = 110;
            // 
            // lblSecenekler
            // 
            this.lblSecenekler.AutoSize = true;
            this.lblSecenekler.Location = new System.Drawing.Point(9, 326);
            this.lblSecenekler.Name = "lblSecenekler";
            this.lblSecenekler.Size = new System.Drawing.Size(198, 18);
            this.lblSecenekler.TabIndex = 4;
            this.lblSecenekler.Text = "Seçili Sorunun Seçenekleri";
            // 
            // DgvSecenek
            // 
            this.DgvSecenek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvSecenek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DgvSecenek_Secenek,
            this.DgvSecenek_Puan});
            this.DgvSecenek.Location = new System.Drawing.Point(12, 347);
            this.DgvSecenek.Name = "DgvSecenek";
            this.DgvSecenek.Size = new System.Drawing.Size(400, 190);
            this.DgvSecenek.TabIndex = 5;
            // 
            // DgvSecenek_Secenek
            // 
            this.DgvSecenek_Secenek.HeaderText = "Seçenek";
            this.DgvSecenek_Secenek.MaxInputLength = 40;
            this.DgvSecenek_Secenek.Name = "DgvSecenek_Secenek";
            this.DgvSecenek_Secenek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DgvSecenek_Secenek.Width = 200;
            // 
            // DgvSecenek_Puan
            // 
            this.DgvSecenek_Puan.HeaderText = "Puan";
            this.DgvSecenek_Puan.Name = "DgvSecenek_Puan";
            this.DgvSecenek_Puan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DgvSecenek_Puan.Width = 100;
            // 
            // cmdKapat
            // 
            this.cmdKapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKapat.Location = new System.Drawing.Point(606, 489);
            this.cmdKapat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(96, 48);
            this.cmdKapat.TabIndex = 7;
            this.cmdKapat.Text = "Kapat";
            this.cmdKapat.UseVisualStyleBackColor = true;
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);
            // 
            // cmdKaydet
            // 
            this.cmdKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKaydet.Location = new System.Drawing.Point(710, 489);
            this.cmdKaydet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(102, 48);
            this.cmdKaydet.TabIndex = 6;
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.UseVisualStyleBackColor = true;
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
            // 
            // FrmAnketEkle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 548);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.cmdKapat);
            this.Controls.Add(this.DgvSecenek);
            this.Controls.Add(this.lblSecenekler);
            this.Controls.Add(this.DgvSoru);
            this.Controls.Add(this.lblSorular);
            this.Controls.Add(this.TxtAnketAdi);
            this.Controls.Add(this.lblAnketAdi);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmAnketEkle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anket";
            this.Load += new System.EventHandler(this.FrmAnketEkle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvSoru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSecenek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblAnketAdi;
        internal System.Windows.Forms.TextBox TxtAnketAdi;
        private System.Windows.Forms.Label lblSorular;
        internal System.Windows.Forms.DataGridView DgvSoru;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvSoru_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvSoru_SoruAdi;
        private System.Windows.Forms.DataGridViewComboBoxColumn DgvSoru_SoruTuru;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvSoru_SoruSayisi;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvSoru_SecenekSayisi;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvSoru_Bos;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvSoru_Coklu;
        private System.Windows.Forms.DataGridViewComboBoxColumn DgvSoru_SabitListe;
        private System.Windows.Forms.Label lblSecenekler;
        internal System.Windows.Forms.DataGridView DgvSecenek;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvSecenek_Secenek;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvSecenek_Puan;
        internal System.Windows.Forms.Button cmdKapat;
        internal System.Windows.Forms.Button cmdKaydet;
    }
}
