using Microsoft.VisualBasic.CompilerServices;
using System.Data.SqlClient;
using System.Drawing;
using System;
using System.Windows.Forms;

namespace QuariDor
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmSabitListe : System.Windows.Forms.Form
    {
        // Form, kendi listesinin bir parçasını temizliyor.
        // Form aracı kullanılarak değiştirilebilir.
        // Bunu kod düzenleyiciyi kullanarak değiştirmeyin.
        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        // NOT: Aşağıdaki yordam Windows Form Tasarımcısı için gereklidir.
        // Bunu Windows Form Tasarımcısını kullanarak değiştirebilirsiniz.
        // Kod düzenleyicisini kullanarak değiştirmeyin.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSabitListe));
            var DataGridViewCellStyle1 = new DataGridViewCellStyle();
            var DataGridViewCellStyle2 = new DataGridViewCellStyle();
            var DataGridViewCellStyle3 = new DataGridViewCellStyle();
            ofdOgrenci = new OpenFileDialog();
            ToolStripLabel2 = new ToolStripLabel();
            txtArama = new ToolStripTextBox();
            ToolStripSeparator6 = new ToolStripSeparator();
            cmdNumaraDuzeni = new ToolStripDropDownButton();
            HaneliToolStripMenuItem = new ToolStripMenuItem();
            HaneliToolStripMenuItem.Click += new EventHandler(HaneliToolStripMenuItem_Click);
            HaneliToolStripMenuItem1 = new ToolStripMenuItem();
            HaneliToolStripMenuItem1.Click += new EventHandler(HaneliToolStripMenuItem1_Click);
            HaneliToolStripMenuItem2 = new ToolStripMenuItem();
            HaneliToolStripMenuItem2.Click += new EventHandler(HaneliToolStripMenuItem2_Click);
            HaneliToolStripMenuItem3 = new ToolStripMenuItem();
            HaneliToolStripMenuItem3.Click += new EventHandler(HaneliToolStripMenuItem3_Click);
            HaneliToolStripMenuItem4 = new ToolStripMenuItem();
            HaneliToolStripMenuItem4.Click += new EventHandler(HaneliToolStripMenuItem4_Click);
            HaneliToolStripMenuItem5 = new ToolStripMenuItem();
            HaneliToolStripMenuItem5.Click += new EventHandler(HaneliToolStripMenuItem5_Click);
            HaneliToolStripMenuItem6 = new ToolStripMenuItem();
            HaneliToolStripMenuItem6.Click += new EventHandler(HaneliToolStripMenuItem6_Click);
            HaenliToolStripMenuItem = new ToolStripMenuItem();
            HaenliToolStripMenuItem.Click += new EventHandler(HaenliToolStripMenuItem_Click);
            StatusStrip1 = new StatusStrip();
            prbDurum = new ToolStripProgressBar();
            lblDurum = new ToolStripStatusLabel();
            lblSecim = new ToolStripStatusLabel();
            ToolStripSeparator1 = new ToolStripSeparator();
            fbdOgrenci = new FolderBrowserDialog();
            dgvOgrenci = new DataGridView();
            dgvOgrenci.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvOgrenci_CellBeginEdit_1);
            dgvOgrenci.CellContentClick += new DataGridViewCellEventHandler(dgvOgrenci_CellContentClick);
            dgvOgrenci.CellEndEdit += new DataGridViewCellEventHandler(dgvOgrenci_CellEndEdit_1);
            dgvOgrenci.SelectionChanged += new EventHandler(dgvOgrenci_SelectionChanged_1);
            dgvOgrenci.UserAddedRow += new DataGridViewRowEventHandler(dgvOgrenci_UserAddedRow_1);
            tsOgrenci = new ToolStrip();
            Kaydet = new ToolStripButton();
            Kaydet.Click += new EventHandler(Kaydet_Click);
            Sil = new ToolStripButton();
            Sil.Click += new EventHandler(Sil_Click);
            ExceldenAl = new ToolStripButton();
            ExceldenAl.Click += new EventHandler(ExceldenAl_Click);
            ToolStripSeparator2 = new ToolStripSeparator();
            ToolStripLabel1 = new ToolStripLabel();
            cmbOkul = new ToolStripComboBox();
            cmbOkul.Click += new EventHandler(cmbOkul_Click);
            cmbOkul.SelectedIndexChanged += new EventHandler(cmbOkul_SelectedIndexChanged);
            cmdKurumlar = new ToolStripButton();
            cmdKurumlar.Click += new EventHandler(cmdKurumlar_Click);
            ToolStripLabel3 = new ToolStripLabel();
            TsOgrenci_Sinif = new ToolStripComboBox();
            TsOgrenci_Sinif.Click += new EventHandler(TsOgrenci_Sinif_Click_1);
            TsOgrenci_Sinif.SelectedIndexChanged += new EventHandler(TsOgrenci_Sinif_SelectedIndexChanged);
            ToolStripSeparator3 = new ToolStripSeparator();
            Secim = new ToolStripDropDownButton();
            TümünüSeçToolStripMenuItem = new ToolStripMenuItem();
            TümünüSeçToolStripMenuItem.Click += new EventHandler(TümünüSeçToolStripMenuItem_Click);
            SeçimiTemizleToolStripMenuItem = new ToolStripMenuItem();
            SeçimiTemizleToolStripMenuItem.Click += new EventHandler(SeçimiTemizleToolStripMenuItem_Click);
            SeçimiTersineÇevirToolStripMenuItem = new ToolStripMenuItem();
            SeçimiTersineÇevirToolStripMenuItem.Click += new EventHandler(SeçimiTersineÇevirToolStripMenuItem_Click);
            StatusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvOgrenci).BeginInit();
            tsOgrenci.SuspendLayout();
            SuspendLayout();
            // 
            // ofdOgrenci
            // 
            ofdOgrenci.FileName = "OpenFileDialog1";
            // 
            // ToolStripLabel2
            // 
            ToolStripLabel2.Name = "ToolStripLabel2";
            ToolStripLabel2.Size = new Size(45, 87);
            ToolStripLabel2.Text = "Arama:";
            // 
            // txtArama
            // 
            txtArama.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            txtArama.Name = "txtArama";
            txtArama.Size = new Size(80, 90);
            txtArama.ToolTipText = "Arama yapmak için yazınız...";
            txtArama.Click += new EventHandler(txtArama_Click);
            txtArama.TextChanged += new EventHandler(txtArama_TextChanged);
            // 
            // ToolStripSeparator6
            // 
            ToolStripSeparator6.Name = "ToolStripSeparator6";
            ToolStripSeparator6.Size = new Size(6, 90);
            // 
            // cmdNumaraDuzeni
            // 
            cmdNumaraDuzeni.AutoSize = false;
            cmdNumaraDuzeni.AutoToolTip = false;
            cmdNumaraDuzeni.DropDownItems.AddRange(new ToolStripItem[] { HaneliToolStripMenuItem, HaneliToolStripMenuItem1, HaneliToolStripMenuItem2, HaneliToolStripMenuItem3, HaneliToolStripMenuItem4, HaneliToolStripMenuItem5, HaneliToolStripMenuItem6, HaenliToolStripMenuItem });
            cmdNumaraDuzeni.Image = (Image)resources.GetObject("cmdNumaraDuzeni.Image");
            cmdNumaraDuzeni.ImageScaling = ToolStripItemImageScaling.None;
            cmdNumaraDuzeni.ImageTransparentColor = Color.Magenta;
            cmdNumaraDuzeni.Name = "cmdNumaraDuzeni";
            cmdNumaraDuzeni.Size = new Size(80, 88);
            cmdNumaraDuzeni.Text = "Numara Düzeni";
            cmdNumaraDuzeni.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // HaneliToolStripMenuItem
            // 
            HaneliToolStripMenuItem.Name = "HaneliToolStripMenuItem";
            HaneliToolStripMenuItem.Size = new Size(123, 22);
            HaneliToolStripMenuItem.Text = "3 Haneli";
            // 
            // HaneliToolStripMenuItem1
            // 
            HaneliToolStripMenuItem1.Name = "HaneliToolStripMenuItem1";
            HaneliToolStripMenuItem1.Size = new Size(123, 22);
            HaneliToolStripMenuItem1.Text = "4 Haneli";
            // 
            // HaneliToolStripMenuItem2
            // 
            HaneliToolStripMenuItem2.Name = "HaneliToolStripMenuItem2";
            HaneliToolStripMenuItem2.Size = new Size(123, 22);
            HaneliToolStripMenuItem2.Text = "5 Haneli";
            // 
            // HaneliToolStripMenuItem3
            // 
            HaneliToolStripMenuItem3.Name = "HaneliToolStripMenuItem3";
            HaneliToolStripMenuItem3.Size = new Size(123, 22);
            HaneliToolStripMenuItem3.Text = "6 Haneli";
            // 
            // HaneliToolStripMenuItem4
            // 
            HaneliToolStripMenuItem4.Name = "HaneliToolStripMenuItem4";
            HaneliToolStripMenuItem4.Size = new Size(123, 22);
            HaneliToolStripMenuItem4.Text = "7 Haneli";
            // 
            // HaneliToolStripMenuItem5
            // 
            HaneliToolStripMenuItem5.Name = "HaneliToolStripMenuItem5";
            HaneliToolStripMenuItem5.Size = new Size(123, 22);
            HaneliToolStripMenuItem5.Text = "8 Haneli";
            // 
            // HaneliToolStripMenuItem6
            // 
            HaneliToolStripMenuItem6.Name = "HaneliToolStripMenuItem6";
            HaneliToolStripMenuItem6.Size = new Size(123, 22);
            HaneliToolStripMenuItem6.Text = "9 Haneli";
            // 
            // HaenliToolStripMenuItem
            // 
            HaenliToolStripMenuItem.Name = "HaenliToolStripMenuItem";
            HaenliToolStripMenuItem.Size = new Size(123, 22);
            HaenliToolStripMenuItem.Text = "10 Haenli";
            // 
            // StatusStrip1
            // 
            StatusStrip1.ImageScalingSize = new Size(24, 24);
            StatusStrip1.Items.AddRange(new ToolStripItem[] { prbDurum, lblDurum, lblSecim });
            StatusStrip1.Location = new Point(0, 428);
            StatusStrip1.Name = "StatusStrip1";
            StatusStrip1.Padding = new Padding(2, 0, 21, 0);
            StatusStrip1.Size = new Size(954, 22);
            StatusStrip1.TabIndex = 12;
            StatusStrip1.Text = "StatusStrip1";
            // 
            // prbDurum
            // 
            prbDurum.Name = "prbDurum";
            prbDurum.Size = new Size(100, 16);
            // 
            // lblDurum
            // 
            lblDurum.Name = "lblDurum";
            lblDurum.Size = new Size(19, 17);
            lblDurum.Text = "    ";
            // 
            // lblSecim
            // 
            lblSecim.Name = "lblSecim";
            lblSecim.Size = new Size(31, 17);
            lblSecim.Text = "        ";
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new Size(6, 90);
            // 
            // dgvOgrenci
            // 
            dgvOgrenci.AllowUserToDeleteRows = false;
            DataGridViewCellStyle1.BackColor = Color.Bisque;
            DataGridViewCellStyle1.ForeColor = Color.Black;
            DataGridViewCellStyle1.SelectionBackColor = Color.LightGreen;
            DataGridViewCellStyle1.SelectionForeColor = Color.Maroon;
            dgvOgrenci.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
            dgvOgrenci.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvOgrenci.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle2.BackColor = SystemColors.Control;
            DataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            DataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            DataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvOgrenci.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle2;
            dgvOgrenci.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle3.BackColor = SystemColors.Window;
            DataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            DataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            DataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            DataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            DataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvOgrenci.DefaultCellStyle = DataGridViewCellStyle3;
            dgvOgrenci.Dock = DockStyle.Fill;
            dgvOgrenci.Location = new Point(0, 90);
            dgvOgrenci.Margin = new Padding(4);
            dgvOgrenci.Name = "dgvOgrenci";
            dgvOgrenci.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvOgrenci.Size = new Size(954, 360);
            dgvOgrenci.TabIndex = 11;
            // 
            // tsOgrenci
            // 
            tsOgrenci.AutoSize = false;
            tsOgrenci.BackColor = Color.Transparent;
            tsOgrenci.GripStyle = ToolStripGripStyle.Hidden;
            tsOgrenci.ImageScalingSize = new Size(32, 32);
            tsOgrenci.Items.AddRange(new ToolStripItem[] { Kaydet, Sil, ExceldenAl, ToolStripSeparator2, ToolStripLabel1, cmbOkul, cmdKurumlar, ToolStripLabel3, TsOgrenci_Sinif, ToolStripSeparator3, Secim, ToolStripSeparator1, ToolStripLabel2, txtArama, ToolStripSeparator6, cmdNumaraDuzeni });
            tsOgrenci.Location = new Point(0, 0);
            tsOgrenci.Name = "tsOgrenci";
            tsOgrenci.Padding = new Padding(0, 0, 2, 0);
            tsOgrenci.Size = new Size(954, 90);
            tsOgrenci.TabIndex = 10;
            tsOgrenci.Text = "ToolStrip1";
            // 
            // Kaydet
            // 
            Kaydet.AutoSize = false;
            Kaydet.Enabled = false;
            Kaydet.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            Kaydet.Image = (Image)resources.GetObject("Kaydet.Image");
            Kaydet.ImageTransparentColor = Color.FromArgb(0, 0, 0, 0);
            Kaydet.Name = "Kaydet";
            Kaydet.Size = new Size(60, 88);
            Kaydet.Text = "Kaydet";
            Kaydet.TextAlign = ContentAlignment.BottomCenter;
            Kaydet.TextImageRelation = TextImageRelation.ImageAboveText;
            Kaydet.ToolTipText = "Kaydet";
            // 
            // Sil
            // 
            Sil.AutoSize = false;
            Sil.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            Sil.Image = (Image)resources.GetObject("Sil.Image");
            Sil.ImageTransparentColor = Color.FromArgb(0, 0, 0, 0);
            Sil.Name = "Sil";
            Sil.Size = new Size(50, 88);
            Sil.Text = "Sil";
            Sil.TextAlign = ContentAlignment.BottomCenter;
            Sil.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ExceldenAl
            // 
            ExceldenAl.AutoSize = false;
            ExceldenAl.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            ExceldenAl.Image = (Image)resources.GetObject("ExceldenAl.Image");
            ExceldenAl.ImageTransparentColor = Color.FromArgb(0, 0, 0, 0);
            ExceldenAl.Name = "ExceldenAl";
            ExceldenAl.Size = new Size(40, 88);
            ExceldenAl.Text = "Liste Al";
            ExceldenAl.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator2
            // 
            ToolStripSeparator2.Name = "ToolStripSeparator2";
            ToolStripSeparator2.Size = new Size(6, 90);
            // 
            // ToolStripLabel1
            // 
            ToolStripLabel1.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            ToolStripLabel1.Name = "ToolStripLabel1";
            ToolStripLabel1.Size = new Size(55, 87);
            ToolStripLabel1.Text = "Kurum:";
            // 
            // cmbOkul
            // 
            cmbOkul.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOkul.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            cmbOkul.Name = "cmbOkul";
            cmbOkul.Size = new Size(223, 90);
            // 
            // cmdKurumlar
            // 
            cmdKurumlar.AutoSize = false;
            cmdKurumlar.BackColor = Color.DeepSkyBlue;
            cmdKurumlar.DisplayStyle = ToolStripItemDisplayStyle.Text;
            cmdKurumlar.ImageTransparentColor = Color.Magenta;
            cmdKurumlar.Name = "cmdKurumlar";
            cmdKurumlar.Size = new Size(25, 25);
            cmdKurumlar.Text = "...";
            cmdKurumlar.TextImageRelation = TextImageRelation.TextAboveImage;
            cmdKurumlar.ToolTipText = "Okulları düzenlemek için tıklayınız.";
            // 
            // ToolStripLabel3
            // 
            ToolStripLabel3.Name = "ToolStripLabel3";
            ToolStripLabel3.Size = new Size(36, 87);
            ToolStripLabel3.Text = "Grup:";
            // 
            // TsOgrenci_Sinif
            // 
            TsOgrenci_Sinif.DropDownStyle = ComboBoxStyle.DropDownList;
            TsOgrenci_Sinif.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            TsOgrenci_Sinif.Name = "TsOgrenci_Sinif";
            TsOgrenci_Sinif.Size = new Size(120, 90);
            TsOgrenci_Sinif.ToolTipText = "Sınıf seçiniz";
            // 
            // ToolStripSeparator3
            // 
            ToolStripSeparator3.Name = "ToolStripSeparator3";
            ToolStripSeparator3.Size = new Size(6, 90);
            // 
            // Secim
            // 
            Secim.AutoSize = false;
            Secim.DropDownItems.AddRange(new ToolStripItem[] { TümünüSeçToolStripMenuItem, SeçimiTemizleToolStripMenuItem, SeçimiTersineÇevirToolStripMenuItem });
            Secim.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            Secim.Image = (Image)resources.GetObject("Secim.Image");
            Secim.ImageTransparentColor = Color.FromArgb(0, 0, 0, 0);
            Secim.Name = "Secim";
            Secim.Size = new Size(60, 88);
            Secim.Text = "Seçim";
            Secim.TextAlign = ContentAlignment.BottomCenter;
            Secim.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // TümünüSeçToolStripMenuItem
            // 
            TümünüSeçToolStripMenuItem.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            TümünüSeçToolStripMenuItem.Name = "TümünüSeçToolStripMenuItem";
            TümünüSeçToolStripMenuItem.Size = new Size(209, 24);
            TümünüSeçToolStripMenuItem.Text = "Tümünü Seç";
            // 
            // SeçimiTemizleToolStripMenuItem
            // 
            SeçimiTemizleToolStripMenuItem.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            SeçimiTemizleToolStripMenuItem.Name = "SeçimiTemizleToolStripMenuItem";
            SeçimiTemizleToolStripMenuItem.Size = new Size(209, 24);
            SeçimiTemizleToolStripMenuItem.Text = "Seçimi Temizle";
            // 
            // SeçimiTersineÇevirToolStripMenuItem
            // 
            SeçimiTersineÇevirToolStripMenuItem.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            SeçimiTersineÇevirToolStripMenuItem.Name = "SeçimiTersineÇevirToolStripMenuItem";
            SeçimiTersineÇevirToolStripMenuItem.Size = new Size(209, 24);
            SeçimiTersineÇevirToolStripMenuItem.Text = "Seçimi Tersine Çevir";
            // 
            // FrmSabitListe
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(954, 450);
            Controls.Add(StatusStrip1);
            Controls.Add(dgvOgrenci);
            Controls.Add(tsOgrenci);
            Name = "FrmSabitListe";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Sabit Liste";
            FormClosed += new FormClosedEventHandler(FrmSabitListe_FormClosed);
            Load += new EventHandler(FrmSabitListe_Load);
            StatusStrip1.ResumeLayout(false);
            StatusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvOgrenci).EndInit();
            tsOgrenci.ResumeLayout(false);
            tsOgrenci.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Data.DataSet dsOgrenci = new System.Data.DataSet();
        private SqlDataAdapter sdaOgrenci;
        private SqlCommandBuilder scbOgrenci;
        internal OpenFileDialog ofdOgrenci;
        internal ToolStripLabel ToolStripLabel2;
        internal ToolStripTextBox txtArama;
        internal ToolStripSeparator ToolStripSeparator6;
        internal ToolStripDropDownButton cmdNumaraDuzeni;
        internal ToolStripMenuItem HaneliToolStripMenuItem;
        internal ToolStripMenuItem HaneliToolStripMenuItem1;
        internal ToolStripMenuItem HaneliToolStripMenuItem2;
        internal ToolStripMenuItem HaneliToolStripMenuItem3;
        internal ToolStripMenuItem HaneliToolStripMenuItem4;
        internal ToolStripMenuItem HaneliToolStripMenuItem5;
        internal ToolStripMenuItem HaneliToolStripMenuItem6;
        internal ToolStripMenuItem HaenliToolStripMenuItem;
        internal StatusStrip StatusStrip1;
        internal ToolStripProgressBar prbDurum;
        internal ToolStripStatusLabel lblDurum;
        internal ToolStripStatusLabel lblSecim;
        internal ToolStripSeparator ToolStripSeparator1;
        internal FolderBrowserDialog fbdOgrenci;
        internal DataGridView dgvOgrenci;
        internal ToolStrip tsOgrenci;
        internal ToolStripButton Kaydet;
        internal ToolStripButton Sil;
        internal ToolStripButton ExceldenAl;
        internal ToolStripSeparator ToolStripSeparator2;
        internal ToolStripLabel ToolStripLabel1;
        internal ToolStripComboBox cmbOkul;
        internal ToolStripButton cmdKurumlar;
        internal ToolStripLabel ToolStripLabel3;
        internal ToolStripComboBox TsOgrenci_Sinif;
        internal ToolStripSeparator ToolStripSeparator3;
        internal ToolStripDropDownButton Secim;
        internal ToolStripMenuItem TümünüSeçToolStripMenuItem;
        internal ToolStripMenuItem SeçimiTemizleToolStripMenuItem;
        internal ToolStripMenuItem SeçimiTersineÇevirToolStripMenuItem;
        #endregion
    }
}
