using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace QuariDor
{
	public partial class FrmTxtAl
	{
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTxtAl));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.txtCevaplar1Son = new System.Windows.Forms.TextBox();
			this.txtCevaplar1Ilk = new System.Windows.Forms.TextBox();
			this.lblCevaplar1 = new System.Windows.Forms.Label();
			this.cmdKapat = new System.Windows.Forms.Button();
			this.dgvVeri = new System.Windows.Forms.DataGridView();
			this.cmdListele = new System.Windows.Forms.Button();
			this.cmdAyarKaydet = new System.Windows.Forms.Button();
			this.cmdKaydet = new System.Windows.Forms.Button();
			this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
			this.prbDurum = new System.Windows.Forms.ToolStripProgressBar();
			this.lblDurum = new System.Windows.Forms.ToolStripStatusLabel();
			this.txtOgrenciNoSon = new System.Windows.Forms.TextBox();
			this.txtOgrenciNoIlk = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.cmdAyarYukle = new System.Windows.Forms.Button();
			this.Label4 = new System.Windows.Forms.Label();
			this.ÖğrenciNoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.txtYukle = new System.Windows.Forms.TextBox();
			this.cmdDosyaSec = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.pnlAlanlar = new System.Windows.Forms.Panel();
			this.Label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvVeri)).BeginInit();
			this.StatusStrip1.SuspendLayout();
			this.ContextMenuStrip1.SuspendLayout();
			this.pnlAlanlar.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtCevaplar1Son
			// 
			this.txtCevaplar1Son.Location = new System.Drawing.Point(282, 100);
			this.txtCevaplar1Son.Margin = new System.Windows.Forms.Padding(4);
			this.txtCevaplar1Son.Name = "txtCevaplar1Son";
			this.txtCevaplar1Son.Size = new System.Drawing.Size(78, 24);
			this.txtCevaplar1Son.TabIndex = 29;
			// 
			// txtCevaplar1Ilk
			// 
			this.txtCevaplar1Ilk.Location = new System.Drawing.Point(196, 100);
			this.txtCevaplar1Ilk.Margin = new System.Windows.Forms.Padding(4);
			this.txtCevaplar1Ilk.Name = "txtCevaplar1Ilk";
			this.txtCevaplar1Ilk.Size = new System.Drawing.Size(78, 24);
			this.txtCevaplar1Ilk.TabIndex = 28;
			// 
			// lblCevaplar1
			// 
			this.lblCevaplar1.AutoSize = true;
			this.lblCevaplar1.Location = new System.Drawing.Point(13, 103);
			this.lblCevaplar1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblCevaplar1.Name = "lblCevaplar1";
			this.lblCevaplar1.Size = new System.Drawing.Size(136, 18);
			this.lblCevaplar1.TabIndex = 27;
			this.lblCevaplar1.Text = "1. Bölüm Cevapları:";
			// 
			// cmdKapat
			// 
			this.cmdKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdKapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(162));
			this.cmdKapat.Image = (System.Drawing.Image)resources.GetObject("cmdKapat.Image");
			this.cmdKapat.Location = new System.Drawing.Point(861, 535);
			this.cmdKapat.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
			this.cmdKapat.Name = "cmdKapat";
			this.cmdKapat.Size = new System.Drawing.Size(114, 54);
			this.cmdKapat.TabIndex = 67;
			this.cmdKapat.Text = "İptal";
			this.cmdKapat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdKapat.UseVisualStyleBackColor = true;
			this.cmdKapat.Click += new System.EventHandler(this.CmdKapat_Click);
			// 
			// dgvVeri
			// 
			this.dgvVeri.AllowUserToAddRows = false;
			this.dgvVeri.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
			this.dgvVeri.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvVeri.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvVeri.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgvVeri.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvVeri.Location = new System.Drawing.Point(400, 70);
			this.dgvVeri.Name = "dgvVeri";
			this.dgvVeri.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvVeri.Size = new System.Drawing.Size(692, 457);
			this.dgvVeri.TabIndex = 65;
			// 
			// cmdListele
			// 
			this.cmdListele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdListele.Location = new System.Drawing.Point(1027, 8);
			this.cmdListele.Name = "cmdListele";
			this.cmdListele.Size = new System.Drawing.Size(65, 56);
			this.cmdListele.TabIndex = 64;
			this.cmdListele.Text = "Listele\r\nVVV";
			this.cmdListele.UseVisualStyleBackColor = true;
			this.cmdListele.Click += new System.EventHandler(this.CmdListele_Click);
			// 
			// cmdAyarKaydet
			// 
			this.cmdAyarKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdAyarKaydet.Location = new System.Drawing.Point(181, 534);
			this.cmdAyarKaydet.Name = "cmdAyarKaydet";
			this.cmdAyarKaydet.Size = new System.Drawing.Size(115, 54);
			this.cmdAyarKaydet.TabIndex = 69;
			this.cmdAyarKaydet.Text = "Ayar Kaydet";
			this.cmdAyarKaydet.UseVisualStyleBackColor = true;
			this.cmdAyarKaydet.Click += new System.EventHandler(this.CmdAyarKaydet_Click);
			// 
			// cmdKaydet
			// 
			this.cmdKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(162));
			this.cmdKaydet.Image = (System.Drawing.Image)resources.GetObject("cmdKaydet.Image");
			this.cmdKaydet.Location = new System.Drawing.Point(978, 535);
			this.cmdKaydet.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
			this.cmdKaydet.Name = "cmdKaydet";
			this.cmdKaydet.Size = new System.Drawing.Size(114, 54);
			this.cmdKaydet.TabIndex = 66;
			this.cmdKaydet.Text = "Kaydet";
			this.cmdKaydet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdKaydet.UseVisualStyleBackColor = true;
			this.cmdKaydet.Click += new System.EventHandler(this.CmdKaydet_Click);
			// 
			// StatusStrip1
			// 
			this.StatusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prbDurum,
            this.lblDurum});
			this.StatusStrip1.Location = new System.Drawing.Point(0, 593);
			this.StatusStrip1.Name = "StatusStrip1";
			this.StatusStrip1.Size = new System.Drawing.Size(1104, 30);
			this.StatusStrip1.TabIndex = 70;
			this.StatusStrip1.Text = "StatusStrip1";
			// 
			// prbDurum
			// 
			this.prbDurum.Name = "prbDurum";
			this.prbDurum.Size = new System.Drawing.Size(100, 24);
			// 
			// lblDurum
			// 
			this.lblDurum.Name = "lblDurum";
			this.lblDurum.Size = new System.Drawing.Size(31, 25);
			this.lblDurum.Text = "        ";
			// 
			// txtOgrenciNoSon
			// 
			this.txtOgrenciNoSon.Location = new System.Drawing.Point(282, 68);
			this.txtOgrenciNoSon.Margin = new System.Windows.Forms.Padding(4);
			this.txtOgrenciNoSon.Name = "txtOgrenciNoSon";
			this.txtOgrenciNoSon.Size = new System.Drawing.Size(78, 24);
			this.txtOgrenciNoSon.TabIndex = 8;
			// 
			// txtOgrenciNoIlk
			// 
			this.txtOgrenciNoIlk.Location = new System.Drawing.Point(196, 68);
			this.txtOgrenciNoIlk.Margin = new System.Windows.Forms.Padding(4);
			this.txtOgrenciNoIlk.Name = "txtOgrenciNoIlk";
			this.txtOgrenciNoIlk.Size = new System.Drawing.Size(78, 24);
			this.txtOgrenciNoIlk.TabIndex = 7;
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(13, 71);
			this.Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(91, 18);
			this.Label5.TabIndex = 6;
			this.Label5.Text = "Katılımcı No:";
			// 
			// cmdAyarYukle
			// 
			this.cmdAyarYukle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdAyarYukle.Location = new System.Drawing.Point(60, 534);
			this.cmdAyarYukle.Name = "cmdAyarYukle";
			this.cmdAyarYukle.Size = new System.Drawing.Size(115, 54);
			this.cmdAyarYukle.TabIndex = 68;
			this.cmdAyarYukle.Text = "Ayar Yükle";
			this.cmdAyarYukle.UseVisualStyleBackColor = true;
			this.cmdAyarYukle.Click += new System.EventHandler(this.CmdAyarYukle_Click);
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(305, 39);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(35, 18);
			this.Label4.TabIndex = 5;
			this.Label4.Text = "Son";
			// 
			// ÖğrenciNoToolStripMenuItem
			// 
			this.ÖğrenciNoToolStripMenuItem.Name = "ÖğrenciNoToolStripMenuItem";
			this.ÖğrenciNoToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.ÖğrenciNoToolStripMenuItem.Text = "Katılımcı No";
			this.ÖğrenciNoToolStripMenuItem.Click += new System.EventHandler(this.ÖğrenciNoToolStripMenuItem_Click);
			// 
			// ContextMenuStrip1
			// 
			this.ContextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ÖğrenciNoToolStripMenuItem});
			this.ContextMenuStrip1.Name = "ContextMenuStrip1";
			this.ContextMenuStrip1.Size = new System.Drawing.Size(140, 26);
			// 
			// txtYukle
			// 
			this.txtYukle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtYukle.BackColor = System.Drawing.Color.White;
			this.txtYukle.ContextMenuStrip = this.ContextMenuStrip1;
			this.txtYukle.Location = new System.Drawing.Point(477, 8);
			this.txtYukle.Multiline = true;
			this.txtYukle.Name = "txtYukle";
			this.txtYukle.ReadOnly = true;
			this.txtYukle.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtYukle.Size = new System.Drawing.Size(544, 56);
			this.txtYukle.TabIndex = 63;
			// 
			// cmdDosyaSec
			// 
			this.cmdDosyaSec.Location = new System.Drawing.Point(400, 8);
			this.cmdDosyaSec.Name = "cmdDosyaSec";
			this.cmdDosyaSec.Size = new System.Drawing.Size(71, 56);
			this.cmdDosyaSec.TabIndex = 62;
			this.cmdDosyaSec.Text = "Dosya Seç";
			this.cmdDosyaSec.UseVisualStyleBackColor = true;
			this.cmdDosyaSec.Click += new System.EventHandler(this.CmdDosyaSec_Click);
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(241, 9);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(76, 18);
			this.Label2.TabIndex = 3;
			this.Label2.Text = "Veri Aralığı";
			// 
			// pnlAlanlar
			// 
			this.pnlAlanlar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlAlanlar.AutoScroll = true;
			this.pnlAlanlar.Controls.Add(this.txtCevaplar1Son);
			this.pnlAlanlar.Controls.Add(this.txtCevaplar1Ilk);
			this.pnlAlanlar.Controls.Add(this.lblCevaplar1);
			this.pnlAlanlar.Controls.Add(this.txtOgrenciNoSon);
			this.pnlAlanlar.Controls.Add(this.txtOgrenciNoIlk);
			this.pnlAlanlar.Controls.Add(this.Label5);
			this.pnlAlanlar.Controls.Add(this.Label4);
			this.pnlAlanlar.Controls.Add(this.Label3);
			this.pnlAlanlar.Controls.Add(this.Label2);
			this.pnlAlanlar.Location = new System.Drawing.Point(0, -1);
			this.pnlAlanlar.Margin = new System.Windows.Forms.Padding(4);
			this.pnlAlanlar.Name = "pnlAlanlar";
			this.pnlAlanlar.Size = new System.Drawing.Size(392, 528);
			this.pnlAlanlar.TabIndex = 61;
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(220, 39);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(22, 18);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "İlk";
			// 
			// FrmTxtAl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1104, 623);
			this.Controls.Add(this.cmdKapat);
			this.Controls.Add(this.dgvVeri);
			this.Controls.Add(this.cmdListele);
			this.Controls.Add(this.cmdAyarKaydet);
			this.Controls.Add(this.cmdKaydet);
			this.Controls.Add(this.StatusStrip1);
			this.Controls.Add(this.cmdAyarYukle);
			this.Controls.Add(this.txtYukle);
			this.Controls.Add(this.cmdDosyaSec);
			this.Controls.Add(this.pnlAlanlar);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(162));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "FrmTxtAl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Metin Dosyasından Veri Al";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTxtAl_FormClosed);
			this.Load += new System.EventHandler(this.FrmTxtAl_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvVeri)).EndInit();
			this.StatusStrip1.ResumeLayout(false);
			this.StatusStrip1.PerformLayout();
			this.ContextMenuStrip1.ResumeLayout(false);
			this.pnlAlanlar.ResumeLayout(false);
			this.pnlAlanlar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        internal Button cmdKapat;
        internal DataGridView dgvVeri;
        internal Button cmdListele;
        internal Button cmdAyarKaydet;
        internal Button cmdKaydet;
        internal StatusStrip StatusStrip1;
        internal ToolStripProgressBar prbDurum;
        internal ToolStripStatusLabel lblDurum;
        internal TextBox txtOgrenciNoSon;
        internal TextBox txtOgrenciNoIlk;
        internal Label Label5;
        internal Button cmdAyarYukle;
        internal Label Label4;
        internal ToolStripMenuItem ÖğrenciNoToolStripMenuItem;
        internal ContextMenuStrip ContextMenuStrip1;
        internal TextBox txtYukle;
        internal Button cmdDosyaSec;
        internal Label Label2;
        internal Panel pnlAlanlar;
        internal TextBox txtCevaplar1Son;
        internal TextBox txtCevaplar1Ilk;
        internal Label lblCevaplar1;
        internal Label Label3;
    }
}
