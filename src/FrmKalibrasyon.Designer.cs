namespace QuariDor
{
	partial class FrmKalibrasyon
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKalibrasyon));
			this.txtCozum = new System.Windows.Forms.TextBox();
			this.RadioButton2 = new System.Windows.Forms.RadioButton();
			this.cmdVarsayilan = new System.Windows.Forms.Button();
			this.cmdYenidenCiz = new System.Windows.Forms.Button();
			this.chkSapma = new System.Windows.Forms.CheckBox();
			this.cmdDuzeltmeUygula = new System.Windows.Forms.Button();
			this.txtRenk = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.txtYatayKaydirma = new System.Windows.Forms.TextBox();
			this.trbYatayKaydirma = new System.Windows.Forms.TrackBar();
			this.Label3 = new System.Windows.Forms.Label();
			this.RadioButton1 = new System.Windows.Forms.RadioButton();
			this.Label5 = new System.Windows.Forms.Label();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.picIzgara = new System.Windows.Forms.PictureBox();
			this.picForm = new System.Windows.Forms.PictureBox();
			this.txtDuseyKaydirma = new System.Windows.Forms.TextBox();
			this.trbDuseyKaydirma = new System.Windows.Forms.TrackBar();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.RadioButton3 = new System.Windows.Forms.RadioButton();
			this.txtDoluluk = new System.Windows.Forms.TextBox();
			this.lblDurum = new System.Windows.Forms.ToolStripStatusLabel();
			this.trbRenk = new System.Windows.Forms.TrackBar();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.tbpYardim = new System.Windows.Forms.TabPage();
			this.Button4 = new System.Windows.Forms.Button();
			this.trbDoluluk = new System.Windows.Forms.TrackBar();
			this.cmdKaydet = new System.Windows.Forms.Button();
			this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tbpAyarlar = new System.Windows.Forms.TabPage();
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.cmdOku = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.trbYatayKaydirma)).BeginInit();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIzgara)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picForm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trbDuseyKaydirma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trbRenk)).BeginInit();
			this.tbpYardim.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trbDoluluk)).BeginInit();
			this.StatusStrip1.SuspendLayout();
			this.tbpAyarlar.SuspendLayout();
			this.TabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtCozum
			// 
			this.txtCozum.Location = new System.Drawing.Point(23, 199);
			this.txtCozum.Multiline = true;
			this.txtCozum.Name = "txtCozum";
			this.txtCozum.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCozum.Size = new System.Drawing.Size(249, 144);
			this.txtCozum.TabIndex = 4;
			// 
			// RadioButton2
			// 
			this.RadioButton2.Location = new System.Drawing.Point(23, 93);
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.Size = new System.Drawing.Size(242, 46);
			this.RadioButton2.TabIndex = 2;
			this.RadioButton2.TabStop = true;
			this.RadioButton2.Text = "Bazı boş alanlar işaretliymiş gibi algılanıyor.";
			this.RadioButton2.UseVisualStyleBackColor = true;
			// 
			// cmdVarsayilan
			// 
			this.cmdVarsayilan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdVarsayilan.Location = new System.Drawing.Point(16, 460);
			this.cmdVarsayilan.Name = "cmdVarsayilan";
			this.cmdVarsayilan.Size = new System.Drawing.Size(269, 36);
			this.cmdVarsayilan.TabIndex = 19;
			this.cmdVarsayilan.Text = "Varsayılan Ayarları Yükle";
			this.cmdVarsayilan.UseVisualStyleBackColor = true;
			this.cmdVarsayilan.Click += new System.EventHandler(this.cmdVarsayilan_Click);
			// 
			// cmdYenidenCiz
			// 
			this.cmdYenidenCiz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdYenidenCiz.Location = new System.Drawing.Point(16, 417);
			this.cmdYenidenCiz.Name = "cmdYenidenCiz";
			this.cmdYenidenCiz.Size = new System.Drawing.Size(269, 36);
			this.cmdYenidenCiz.TabIndex = 18;
			this.cmdYenidenCiz.Text = "Yeni Ayarlarla Formu Tekrar Analiz Et";
			this.cmdYenidenCiz.UseVisualStyleBackColor = true;
			this.cmdYenidenCiz.Click += new System.EventHandler(this.cmdYenidenCiz_Click);
			// 
			// chkSapma
			// 
			this.chkSapma.AutoSize = true;
			this.chkSapma.Location = new System.Drawing.Point(22, 282);
			this.chkSapma.Name = "chkSapma";
			this.chkSapma.Size = new System.Drawing.Size(249, 22);
			this.chkSapma.TabIndex = 17;
			this.chkSapma.Text = "Sapma aşağıda doğru artmaktadır";
			this.chkSapma.UseVisualStyleBackColor = true;
			// 
			// cmdDuzeltmeUygula
			// 
			this.cmdDuzeltmeUygula.Location = new System.Drawing.Point(16, 310);
			this.cmdDuzeltmeUygula.Name = "cmdDuzeltmeUygula";
			this.cmdDuzeltmeUygula.Size = new System.Drawing.Size(269, 36);
			this.cmdDuzeltmeUygula.TabIndex = 16;
			this.cmdDuzeltmeUygula.Text = "Yatay ve Düşey Düzeltmeleri Uygula";
			this.cmdDuzeltmeUygula.UseVisualStyleBackColor = true;
			this.cmdDuzeltmeUygula.Click += new System.EventHandler(this.cmdDuzeltmeUygula_Click);
			// 
			// txtRenk
			// 
			this.txtRenk.Location = new System.Drawing.Point(234, 36);
			this.txtRenk.Name = "txtRenk";
			this.txtRenk.ReadOnly = true;
			this.txtRenk.Size = new System.Drawing.Size(51, 24);
			this.txtRenk.TabIndex = 15;
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(19, 221);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(111, 18);
			this.Label4.TabIndex = 14;
			this.Label4.Text = "Yatay Düzeltme";
			// 
			// txtYatayKaydirma
			// 
			this.txtYatayKaydirma.Location = new System.Drawing.Point(234, 252);
			this.txtYatayKaydirma.Name = "txtYatayKaydirma";
			this.txtYatayKaydirma.ReadOnly = true;
			this.txtYatayKaydirma.Size = new System.Drawing.Size(51, 24);
			this.txtYatayKaydirma.TabIndex = 13;
			// 
			// trbYatayKaydirma
			// 
			this.trbYatayKaydirma.AutoSize = false;
			this.trbYatayKaydirma.Location = new System.Drawing.Point(16, 242);
			this.trbYatayKaydirma.Maximum = 15;
			this.trbYatayKaydirma.Minimum = -15;
			this.trbYatayKaydirma.Name = "trbYatayKaydirma";
			this.trbYatayKaydirma.Size = new System.Drawing.Size(212, 34);
			this.trbYatayKaydirma.TabIndex = 12;
			this.trbYatayKaydirma.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trbYatayKaydirma.Scroll += new System.EventHandler(this.trbYatayKaydirma_Scroll);
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(16, 154);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(117, 18);
			this.Label3.TabIndex = 11;
			this.Label3.Text = "Düşey Düzeltme";
			// 
			// RadioButton1
			// 
			this.RadioButton1.Location = new System.Drawing.Point(23, 46);
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.Size = new System.Drawing.Size(242, 41);
			this.RadioButton1.TabIndex = 1;
			this.RadioButton1.TabStop = true;
			this.RadioButton1.Text = "Izgara optik formda yer alan daireler ile tam örtüşmüyor.";
			this.RadioButton1.UseVisualStyleBackColor = true;
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.Label5.Location = new System.Drawing.Point(4, 17);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(258, 16);
			this.Label5.TabIndex = 0;
			this.Label5.Text = "Ne tür bir hata ile karşılaşıyorsunuz?";
			// 
			// Panel1
			// 
			this.Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.Panel1.AutoScroll = true;
			this.Panel1.AutoScrollMargin = new System.Drawing.Size(3, 3);
			this.Panel1.BackColor = System.Drawing.Color.DimGray;
			this.Panel1.Controls.Add(this.picIzgara);
			this.Panel1.Controls.Add(this.picForm);
			this.Panel1.Location = new System.Drawing.Point(333, 3);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(455, 579);
			this.Panel1.TabIndex = 4;
			// 
			// picIzgara
			// 
			this.picIzgara.BackColor = System.Drawing.Color.Transparent;
			this.picIzgara.Location = new System.Drawing.Point(108, 58);
			this.picIzgara.Name = "picIzgara";
			this.picIzgara.Size = new System.Drawing.Size(230, 203);
			this.picIzgara.TabIndex = 1;
			this.picIzgara.TabStop = false;
			this.picIzgara.Click += new System.EventHandler(this.picIzgara_Click);
			this.picIzgara.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picIzgara_MouseDown);
			// 
			// picForm
			// 
			this.picForm.BackColor = System.Drawing.Color.White;
			this.picForm.Location = new System.Drawing.Point(4, 4);
			this.picForm.Margin = new System.Windows.Forms.Padding(0);
			this.picForm.Name = "picForm";
			this.picForm.Size = new System.Drawing.Size(400, 346);
			this.picForm.TabIndex = 0;
			this.picForm.TabStop = false;
			// 
			// txtDuseyKaydirma
			// 
			this.txtDuseyKaydirma.Location = new System.Drawing.Point(234, 185);
			this.txtDuseyKaydirma.Name = "txtDuseyKaydirma";
			this.txtDuseyKaydirma.ReadOnly = true;
			this.txtDuseyKaydirma.Size = new System.Drawing.Size(51, 24);
			this.txtDuseyKaydirma.TabIndex = 10;
			// 
			// trbDuseyKaydirma
			// 
			this.trbDuseyKaydirma.AutoSize = false;
			this.trbDuseyKaydirma.Location = new System.Drawing.Point(19, 175);
			this.trbDuseyKaydirma.Maximum = 15;
			this.trbDuseyKaydirma.Minimum = -15;
			this.trbDuseyKaydirma.Name = "trbDuseyKaydirma";
			this.trbDuseyKaydirma.Size = new System.Drawing.Size(209, 34);
			this.trbDuseyKaydirma.TabIndex = 9;
			this.trbDuseyKaydirma.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trbDuseyKaydirma.Scroll += new System.EventHandler(this.trbDuseyKaydirma_Scroll);
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(19, 77);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(98, 18);
			this.Label2.TabIndex = 8;
			this.Label2.Text = "Doluluk Oranı";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(19, 9);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(120, 18);
			this.Label1.TabIndex = 7;
			this.Label1.Text = "Renk Hassasiyet";
			// 
			// RadioButton3
			// 
			this.RadioButton3.Location = new System.Drawing.Point(23, 145);
			this.RadioButton3.Name = "RadioButton3";
			this.RadioButton3.Size = new System.Drawing.Size(242, 42);
			this.RadioButton3.TabIndex = 3;
			this.RadioButton3.TabStop = true;
			this.RadioButton3.Text = "İşaretli olduğu halde bazı alanlar algılanmıyor.";
			this.RadioButton3.UseVisualStyleBackColor = true;
			// 
			// txtDoluluk
			// 
			this.txtDoluluk.Location = new System.Drawing.Point(234, 108);
			this.txtDoluluk.Name = "txtDoluluk";
			this.txtDoluluk.ReadOnly = true;
			this.txtDoluluk.Size = new System.Drawing.Size(51, 24);
			this.txtDoluluk.TabIndex = 6;
			// 
			// lblDurum
			// 
			this.lblDurum.Name = "lblDurum";
			this.lblDurum.Size = new System.Drawing.Size(22, 17);
			this.lblDurum.Text = "     ";
			// 
			// trbRenk
			// 
			this.trbRenk.AutoSize = false;
			this.trbRenk.Location = new System.Drawing.Point(19, 30);
			this.trbRenk.Maximum = 200;
			this.trbRenk.Minimum = 100;
			this.trbRenk.Name = "trbRenk";
			this.trbRenk.Size = new System.Drawing.Size(209, 30);
			this.trbRenk.TabIndex = 5;
			this.trbRenk.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trbRenk.Value = 150;
			this.trbRenk.Scroll += new System.EventHandler(this.trbRenk_Scroll);
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.Label7.ForeColor = System.Drawing.Color.Red;
			this.Label7.Location = new System.Drawing.Point(20, 468);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(205, 18);
			this.Label7.TabIndex = 7;
			this.Label7.Text = "destek@example.com";
			// 
			// Label6
			// 
			this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.Label6.ForeColor = System.Drawing.Color.Blue;
			this.Label6.Location = new System.Drawing.Point(20, 346);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(252, 122);
			this.Label6.TabIndex = 6;
			this.Label6.Text = resources.GetString("Label6.Text");
			// 
			// tbpYardim
			// 
			this.tbpYardim.AutoScroll = true;
			this.tbpYardim.Controls.Add(this.Label7);
			this.tbpYardim.Controls.Add(this.Label6);
			this.tbpYardim.Controls.Add(this.Button4);
			this.tbpYardim.Controls.Add(this.txtCozum);
			this.tbpYardim.Controls.Add(this.RadioButton3);
			this.tbpYardim.Controls.Add(this.RadioButton2);
			this.tbpYardim.Controls.Add(this.RadioButton1);
			this.tbpYardim.Controls.Add(this.Label5);
			this.tbpYardim.Location = new System.Drawing.Point(28, 4);
			this.tbpYardim.Name = "tbpYardim";
			this.tbpYardim.Size = new System.Drawing.Size(295, 515);
			this.tbpYardim.TabIndex = 2;
			this.tbpYardim.Text = "Yardım";
			this.tbpYardim.UseVisualStyleBackColor = true;
			// 
			// Button4
			// 
			this.Button4.Location = new System.Drawing.Point(23, 499);
			this.Button4.Name = "Button4";
			this.Button4.Size = new System.Drawing.Size(282, 47);
			this.Button4.TabIndex = 5;
			this.Button4.Text = "Formu Farklı Kaydet";
			this.Button4.UseVisualStyleBackColor = true;
			// 
			// trbDoluluk
			// 
			this.trbDoluluk.AutoSize = false;
			this.trbDoluluk.Location = new System.Drawing.Point(22, 98);
			this.trbDoluluk.Maximum = 80;
			this.trbDoluluk.Minimum = 5;
			this.trbDoluluk.Name = "trbDoluluk";
			this.trbDoluluk.Size = new System.Drawing.Size(206, 34);
			this.trbDoluluk.TabIndex = 5;
			this.trbDoluluk.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trbDoluluk.Value = 40;
			this.trbDoluluk.Scroll += new System.EventHandler(this.trbDoluluk_Scroll);
			// 
			// cmdKaydet
			// 
			this.cmdKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdKaydet.Image = ((System.Drawing.Image)(resources.GetObject("cmdKaydet.Image")));
			this.cmdKaydet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdKaydet.Location = new System.Drawing.Point(16, 501);
			this.cmdKaydet.Name = "cmdKaydet";
			this.cmdKaydet.Size = new System.Drawing.Size(269, 62);
			this.cmdKaydet.TabIndex = 2;
			this.cmdKaydet.Text = "Kaydet";
			this.cmdKaydet.UseVisualStyleBackColor = true;
			this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
			// 
			// StatusStrip1
			// 
			this.StatusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDurum});
			this.StatusStrip1.Location = new System.Drawing.Point(0, 586);
			this.StatusStrip1.Name = "StatusStrip1";
			this.StatusStrip1.Size = new System.Drawing.Size(800, 22);
			this.StatusStrip1.TabIndex = 5;
			this.StatusStrip1.Text = "StatusStrip1";
			// 
			// tbpAyarlar
			// 
			this.tbpAyarlar.AutoScroll = true;
			this.tbpAyarlar.Controls.Add(this.cmdOku);
			this.tbpAyarlar.Controls.Add(this.cmdVarsayilan);
			this.tbpAyarlar.Controls.Add(this.cmdYenidenCiz);
			this.tbpAyarlar.Controls.Add(this.chkSapma);
			this.tbpAyarlar.Controls.Add(this.cmdDuzeltmeUygula);
			this.tbpAyarlar.Controls.Add(this.txtRenk);
			this.tbpAyarlar.Controls.Add(this.Label4);
			this.tbpAyarlar.Controls.Add(this.txtYatayKaydirma);
			this.tbpAyarlar.Controls.Add(this.trbYatayKaydirma);
			this.tbpAyarlar.Controls.Add(this.Label3);
			this.tbpAyarlar.Controls.Add(this.txtDuseyKaydirma);
			this.tbpAyarlar.Controls.Add(this.trbDuseyKaydirma);
			this.tbpAyarlar.Controls.Add(this.Label2);
			this.tbpAyarlar.Controls.Add(this.Label1);
			this.tbpAyarlar.Controls.Add(this.txtDoluluk);
			this.tbpAyarlar.Controls.Add(this.trbRenk);
			this.tbpAyarlar.Controls.Add(this.trbDoluluk);
			this.tbpAyarlar.Controls.Add(this.cmdKaydet);
			this.tbpAyarlar.Location = new System.Drawing.Point(28, 4);
			this.tbpAyarlar.Name = "tbpAyarlar";
			this.tbpAyarlar.Padding = new System.Windows.Forms.Padding(3);
			this.tbpAyarlar.Size = new System.Drawing.Size(295, 578);
			this.tbpAyarlar.TabIndex = 0;
			this.tbpAyarlar.Text = "Ayarlar";
			this.tbpAyarlar.UseVisualStyleBackColor = true;
			// 
			// TabControl1
			// 
			this.TabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
			this.TabControl1.Size = new System.Drawing.Size(327, 586);
			this.TabControl1.Controls.Add(this.tbpAyarlar);
			this.TabControl1.Controls.Add(this.tbpYardim);
			this.TabControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.TabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.TabControl1.Location = new System.Drawing.Point(0, 0);
			this.TabControl1.Multiline = true;
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.TabIndex = 3;
			// 
			// cmdOku
			// 
			this.cmdOku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdOku.Location = new System.Drawing.Point(16, 371);
			this.cmdOku.Name = "cmdOku";
			this.cmdOku.Size = new System.Drawing.Size(269, 38);
			this.cmdOku.TabIndex = 20;
			this.cmdOku.Text = "Formu Oku";
			this.cmdOku.UseVisualStyleBackColor = true;
			this.cmdOku.Click += new System.EventHandler(this.cmdOku_Click);
			// 
			// FrmKalibrasyon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 608);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.TabControl1);
			this.Controls.Add(this.StatusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmKalibrasyon";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Kalibrasyon";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmKalibrasyon_FormClosed);
			this.Load += new System.EventHandler(this.FrmKalibrasyon_Load);
			((System.ComponentModel.ISupportInitialize)(this.trbYatayKaydirma)).EndInit();
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIzgara)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picForm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trbDuseyKaydirma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trbRenk)).EndInit();
			this.tbpYardim.ResumeLayout(false);
			this.tbpYardim.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trbDoluluk)).EndInit();
			this.StatusStrip1.ResumeLayout(false);
			this.StatusStrip1.PerformLayout();
			this.tbpAyarlar.ResumeLayout(false);
			this.tbpAyarlar.PerformLayout();
			this.TabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		internal System.Windows.Forms.TextBox txtCozum;
		internal System.Windows.Forms.RadioButton RadioButton2;
		internal System.Windows.Forms.Button cmdVarsayilan;
		internal System.Windows.Forms.Button cmdYenidenCiz;
		internal System.Windows.Forms.CheckBox chkSapma;
		internal System.Windows.Forms.Button cmdDuzeltmeUygula;
		internal System.Windows.Forms.TextBox txtRenk;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.TextBox txtYatayKaydirma;
		internal System.Windows.Forms.TrackBar trbYatayKaydirma;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.RadioButton RadioButton1;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.Panel Panel1;
		internal System.Windows.Forms.PictureBox picIzgara;
		internal System.Windows.Forms.PictureBox picForm;
		internal System.Windows.Forms.TextBox txtDuseyKaydirma;
		internal System.Windows.Forms.TrackBar trbDuseyKaydirma;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.RadioButton RadioButton3;
		internal System.Windows.Forms.TextBox txtDoluluk;
		internal System.Windows.Forms.ToolStripStatusLabel lblDurum;
		internal System.Windows.Forms.TrackBar trbRenk;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.TabPage tbpYardim;
		internal System.Windows.Forms.Button Button4;
		internal System.Windows.Forms.TrackBar trbDoluluk;
		internal System.Windows.Forms.Button cmdKaydet;
		internal System.Windows.Forms.StatusStrip StatusStrip1;
		internal System.Windows.Forms.TabPage tbpAyarlar;
		internal System.Windows.Forms.TabControl TabControl1;
		private System.Windows.Forms.Button cmdOku;
	}
}
