namespace QuariDor.FormTanitim
{
	partial class FrmAlanEkle
	{
		private System.ComponentModel.IContainer components = null;

		internal System.Windows.Forms.NumericUpDown txtSutunSayisi;
		internal System.Windows.Forms.Label lblCevapUyari;
		internal System.Windows.Forms.DataGridView dgvDegerler;
		internal System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
		internal System.Windows.Forms.ToolStripMenuItem SayısalToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem BirdenBaşlaToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem SıfırdanBaşlaToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem HarflerToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem TürkçeKarakterlerDahilToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem TürkçeKarakterlerHariçToolStripMenuItem;
		internal System.Windows.Forms.Button cmdKapat;
		internal System.Windows.Forms.Button cmdKaydet;
		internal System.Windows.Forms.CheckBox chkTersAlan;
		internal System.Windows.Forms.CheckBox chkSatirdanOku;
		internal System.Windows.Forms.NumericUpDown txtSatirSayisi;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Button cmdOzelDuzen;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.ComboBox cmbAlanAdi;
		internal System.Windows.Forms.Label Label1;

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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlanEkle));
			txtSutunSayisi = new System.Windows.Forms.NumericUpDown();
			lblCevapUyari = new System.Windows.Forms.Label();
			dgvDegerler = new System.Windows.Forms.DataGridView();
			ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
			SayısalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			BirdenBaşlaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			SıfırdanBaşlaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			HarflerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			TürkçeKarakterlerDahilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			TürkçeKarakterlerHariçToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			cmdKapat = new System.Windows.Forms.Button();
			cmdKaydet = new System.Windows.Forms.Button();
			chkTersAlan = new System.Windows.Forms.CheckBox();
			chkSatirdanOku = new System.Windows.Forms.CheckBox();
			txtSatirSayisi = new System.Windows.Forms.NumericUpDown();
			Label4 = new System.Windows.Forms.Label();
			cmdOzelDuzen = new System.Windows.Forms.Button();
			Label3 = new System.Windows.Forms.Label();
			Label2 = new System.Windows.Forms.Label();
			cmbAlanAdi = new System.Windows.Forms.ComboBox();
			Label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)txtSutunSayisi).BeginInit();
			((System.ComponentModel.ISupportInitialize)dgvDegerler).BeginInit();
			ContextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)txtSatirSayisi).BeginInit();
			SuspendLayout();
			// 
			// txtSutunSayisi
			// 
			txtSutunSayisi.Location = new System.Drawing.Point(116, 69);
			txtSutunSayisi.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			txtSutunSayisi.Name = "txtSutunSayisi";
			txtSutunSayisi.Size = new System.Drawing.Size(100, 24);
			txtSutunSayisi.TabIndex = 37;
			txtSutunSayisi.Value = new decimal(new int[] { 1, 0, 0, 0 });
			txtSutunSayisi.ValueChanged += new System.EventHandler(TxtSutunSayisi_ValueChanged);
			// 
			// lblCevapUyari
			// 
			lblCevapUyari.ForeColor = System.Drawing.Color.Red;
			lblCevapUyari.Location = new System.Drawing.Point(116, 239);
			lblCevapUyari.Name = "lblCevapUyari";
			lblCevapUyari.Size = new System.Drawing.Size(167, 47);
			lblCevapUyari.TabIndex = 45;
			lblCevapUyari.Text = "Cevap sütunlarını okunma sırasına göre ekleyiniz.";
			// 
			// dgvDegerler
			// 
			dgvDegerler.AllowUserToAddRows = false;
			dgvDegerler.AllowUserToDeleteRows = false;
			dgvDegerler.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			dgvDegerler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvDegerler.ContextMenuStrip = ContextMenuStrip1;
			dgvDegerler.Location = new System.Drawing.Point(116, 98);
			dgvDegerler.Name = "dgvDegerler";
			dgvDegerler.Size = new System.Drawing.Size(374, 78);
			dgvDegerler.TabIndex = 39;
			// 
			// ContextMenuStrip1
			// 
			ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { SayısalToolStripMenuItem, HarflerToolStripMenuItem });
			ContextMenuStrip1.Name = "ContextMenuStrip1";
			ContextMenuStrip1.Size = new System.Drawing.Size(123, 52);
			// 
			// SayısalToolStripMenuItem
			// 
			SayısalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { BirdenBaşlaToolStripMenuItem, SıfırdanBaşlaToolStripMenuItem });
			SayısalToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			SayısalToolStripMenuItem.Name = "SayısalToolStripMenuItem";
			SayısalToolStripMenuItem.Size = new System.Drawing.Size(122, 24);
			SayısalToolStripMenuItem.Text = "Sayısal";
			// 
			// BirdenBaşlaToolStripMenuItem
			// 
			BirdenBaşlaToolStripMenuItem.Name = "BirdenBaşlaToolStripMenuItem";
			BirdenBaşlaToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
			BirdenBaşlaToolStripMenuItem.Text = "Birden Başla";
			BirdenBaşlaToolStripMenuItem.Click += new System.EventHandler(BirdenBaşlaToolStripMenuItem_Click);
			// 
			// SıfırdanBaşlaToolStripMenuItem
			// 
			SıfırdanBaşlaToolStripMenuItem.Name = "SıfırdanBaşlaToolStripMenuItem";
			SıfırdanBaşlaToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
			SıfırdanBaşlaToolStripMenuItem.Text = "Sıfırdan Başla";
			SıfırdanBaşlaToolStripMenuItem.Click += new System.EventHandler(SıfırdanBaşlaToolStripMenuItem_Click);
			// 
			// HarflerToolStripMenuItem
			// 
			HarflerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { TürkçeKarakterlerDahilToolStripMenuItem, TürkçeKarakterlerHariçToolStripMenuItem });
			HarflerToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			HarflerToolStripMenuItem.Name = "HarflerToolStripMenuItem";
			HarflerToolStripMenuItem.Size = new System.Drawing.Size(122, 24);
			HarflerToolStripMenuItem.Text = "Harfler";
			// 
			// TürkçeKarakterlerDahilToolStripMenuItem
			// 
			TürkçeKarakterlerDahilToolStripMenuItem.Name = "TürkçeKarakterlerDahilToolStripMenuItem";
			TürkçeKarakterlerDahilToolStripMenuItem.Size = new System.Drawing.Size(236, 24);
			TürkçeKarakterlerDahilToolStripMenuItem.Text = "Türkçe Karakterler Dahil";
			TürkçeKarakterlerDahilToolStripMenuItem.Click += new System.EventHandler(TürkçeKarakterlerDahilToolStripMenuItem_Click);
			// 
			// TürkçeKarakterlerHariçToolStripMenuItem
			// 
			TürkçeKarakterlerHariçToolStripMenuItem.Name = "TürkçeKarakterlerHariçToolStripMenuItem";
			TürkçeKarakterlerHariçToolStripMenuItem.Size = new System.Drawing.Size(236, 24);
			TürkçeKarakterlerHariçToolStripMenuItem.Text = "Türkçe Karakterler Hariç";
			TürkçeKarakterlerHariçToolStripMenuItem.Click += new System.EventHandler(TürkçeKarakterlerHariçToolStripMenuItem_Click);
			// 
			// cmdKapat
			// 
			cmdKapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			cmdKapat.Image = (System.Drawing.Image)resources.GetObject("cmdKapat.Image");
			cmdKapat.Location = new System.Drawing.Point(290, 238);
			cmdKapat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			cmdKapat.Name = "cmdKapat";
			cmdKapat.Size = new System.Drawing.Size(96, 48);
			cmdKapat.TabIndex = 44;
			cmdKapat.Text = "İptal";
			cmdKapat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			cmdKapat.UseVisualStyleBackColor = true;
			cmdKapat.Click += new System.EventHandler(cmdKapat_Click);
			// 
			// cmdKaydet
			// 
			cmdKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			cmdKaydet.Image = (System.Drawing.Image)resources.GetObject("cmdKaydet.Image");
			cmdKaydet.Location = new System.Drawing.Point(394, 238);
			cmdKaydet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			cmdKaydet.Name = "cmdKaydet";
			cmdKaydet.Size = new System.Drawing.Size(96, 48);
			cmdKaydet.TabIndex = 43;
			cmdKaydet.Text = "Kaydet";
			cmdKaydet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			cmdKaydet.UseVisualStyleBackColor = true;
			cmdKaydet.Click += new System.EventHandler(cmdKaydet_Click);
			// 
			// chkTersAlan
			// 
			chkTersAlan.AutoSize = true;
			chkTersAlan.Location = new System.Drawing.Point(116, 210);
			chkTersAlan.Name = "chkTersAlan";
			chkTersAlan.Size = new System.Drawing.Size(297, 22);
			chkTersAlan.TabIndex = 41;
			chkTersAlan.Text = "Okunan değerleri tersine çevir. (İLA > ALİ)";
			chkTersAlan.UseVisualStyleBackColor = true;
			chkTersAlan.CheckedChanged += new System.EventHandler(chkTersAlan_CheckedChanged);
			// 
			// chkSatirdanOku
			// 
			chkSatirdanOku.AutoSize = true;
			chkSatirdanOku.Location = new System.Drawing.Point(116, 182);
			chkSatirdanOku.Name = "chkSatirdanOku";
			chkSatirdanOku.Size = new System.Drawing.Size(110, 22);
			chkSatirdanOku.TabIndex = 40;
			chkSatirdanOku.Text = "Satırdan oku";
			chkSatirdanOku.UseVisualStyleBackColor = true;
			chkSatirdanOku.CheckedChanged += new System.EventHandler(chkSatirdanOku_CheckedChanged);
			// 
			// txtSatirSayisi
			// 
			txtSatirSayisi.Location = new System.Drawing.Point(116, 39);
			txtSatirSayisi.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			txtSatirSayisi.Name = "txtSatirSayisi";
			txtSatirSayisi.Size = new System.Drawing.Size(100, 24);
			txtSatirSayisi.TabIndex = 34;
			txtSatirSayisi.Value = new decimal(new int[] { 1, 0, 0, 0 });
			txtSatirSayisi.ValueChanged += new System.EventHandler(TxtSatirSayisi_ValueChanged);
			// 
			// Label4
			// 
			Label4.AutoSize = true;
			Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			Label4.Location = new System.Drawing.Point(12, 98);
			Label4.Name = "Label4";
			Label4.Size = new System.Drawing.Size(77, 18);
			Label4.TabIndex = 42;
			Label4.Text = "Değerler:";
			// 
			// cmdOzelDuzen
			// 
			cmdOzelDuzen.Location = new System.Drawing.Point(222, 37);
			cmdOzelDuzen.Name = "cmdOzelDuzen";
			cmdOzelDuzen.Size = new System.Drawing.Size(199, 24);
			cmdOzelDuzen.TabIndex = 36;
			cmdOzelDuzen.Text = "Özel Satır Düzeni";
			cmdOzelDuzen.UseVisualStyleBackColor = true;
			cmdOzelDuzen.Click += new System.EventHandler(cmdOzelDuzen_Click);
			// 
			// Label3
			// 
			Label3.AutoSize = true;
			Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			Label3.Location = new System.Drawing.Point(12, 71);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(106, 18);
			Label3.TabIndex = 38;
			Label3.Text = "Sütun Sayısı:";
			// 
			// Label2
			// 
			Label2.AutoSize = true;
			Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			Label2.Location = new System.Drawing.Point(12, 41);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(98, 18);
			Label2.TabIndex = 35;
			Label2.Text = "Satır Sayısı:";
			// 
			// cmbAlanAdi
			// 
			cmbAlanAdi.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			cmbAlanAdi.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			cmbAlanAdi.FormattingEnabled = true;
			cmbAlanAdi.Location = new System.Drawing.Point(116, 6);
			cmbAlanAdi.Name = "cmbAlanAdi";
			cmbAlanAdi.Size = new System.Drawing.Size(374, 26);
			cmbAlanAdi.TabIndex = 33;
			cmbAlanAdi.SelectedIndexChanged += new System.EventHandler(cmbAlanAdi_SelectedIndexChanged);
			// 
			// Label1
			// 
			Label1.AutoSize = true;
			Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			Label1.Location = new System.Drawing.Point(12, 9);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(73, 18);
			Label1.TabIndex = 32;
			Label1.Text = "Alan Adı:";
			// 
			// FrmAlanEkle
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(499, 295);
			Controls.Add(txtSutunSayisi);
			Controls.Add(lblCevapUyari);
			Controls.Add(dgvDegerler);
			Controls.Add(cmdKapat);
			Controls.Add(cmdKaydet);
			Controls.Add(chkTersAlan);
			Controls.Add(chkSatirdanOku);
			Controls.Add(txtSatirSayisi);
			Controls.Add(Label4);
			Controls.Add(cmdOzelDuzen);
			Controls.Add(Label3);
			Controls.Add(Label2);
			Controls.Add(cmbAlanAdi);
			Controls.Add(Label1);
			Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			Margin = new System.Windows.Forms.Padding(4);
			Name = "FrmAlanEkle";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Okuma Alanı Ekle & Düzenle";
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(FrmAlanEkle_FormClosed);
			Load += new System.EventHandler(FrmAlanEkle_Load);
			((System.ComponentModel.ISupportInitialize)txtSutunSayisi).EndInit();
			((System.ComponentModel.ISupportInitialize)dgvDegerler).EndInit();
			ContextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)txtSatirSayisi).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
