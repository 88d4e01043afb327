namespace QuariDor.FormTanitim
{
    partial class FrmOzelAlan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOzelAlan));
            this.cmdKapat = new System.Windows.Forms.Button();
            this.cmdKaydet = new System.Windows.Forms.Button();
            this.dgvDegerler_1 = new System.Windows.Forms.DataGridView();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtSatirSayisi_1 = new System.Windows.Forms.TextBox();
            this.lblSatirSayisi = new System.Windows.Forms.Label();
            this.txtSutunNo_1 = new System.Windows.Forms.TextBox();
            this.lblSutunNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDegerler_1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdKapat
            // 
            this.cmdKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdKapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKapat.Image = ((System.Drawing.Image)(resources.GetObject("cmdKapat.Image")));
            this.cmdKapat.Location = new System.Drawing.Point(503, 87);
            this.cmdKapat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(96, 48);
            this.cmdKapat.TabIndex = 47;
            this.cmdKapat.Text = "İptal";
            this.cmdKapat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdKapat.UseVisualStyleBackColor = true;
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);
            // 
            // cmdKaydet
            // 
            this.cmdKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKaydet.Image = ((System.Drawing.Image)(resources.GetObject("cmdKaydet.Image")));
            this.cmdKaydet.Location = new System.Drawing.Point(607, 87);
            this.cmdKaydet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(96, 48);
            this.cmdKaydet.TabIndex = 46;
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdKaydet.UseVisualStyleBackColor = true;
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
            // 
            // dgvDegerler_1
            // 
            this.dgvDegerler_1.AllowUserToAddRows = false;
            this.dgvDegerler_1.AllowUserToDeleteRows = false;
            this.dgvDegerler_1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDegerler_1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDegerler_1.ColumnHeadersVisible = false;
            this.dgvDegerler_1.Location = new System.Drawing.Point(212, 29);
            this.dgvDegerler_1.Name = "dgvDegerler_1";
            this.dgvDegerler_1.Size = new System.Drawing.Size(491, 44);
            this.dgvDegerler_1.TabIndex = 42;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Label4.Location = new System.Drawing.Point(209, 8);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(77, 18);
            this.Label4.TabIndex = 45;
            this.Label4.Text = "Değerler:";
            // 
            // txtSatirSayisi_1
            // 
            this.txtSatirSayisi_1.Location = new System.Drawing.Point(100, 29);
            this.txtSatirSayisi_1.Name = "txtSatirSayisi_1";
            this.txtSatirSayisi_1.Size = new System.Drawing.Size(56, 24);
            this.txtSatirSayisi_1.TabIndex = 41;
            this.txtSatirSayisi_1.TextChanged += new System.EventHandler(this.txtSatirSayisi_1_TextChanged);
            // 
            // lblSatirSayisi
            // 
            this.lblSatirSayisi.AutoSize = true;
            this.lblSatirSayisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSatirSayisi.Location = new System.Drawing.Point(97, 8);
            this.lblSatirSayisi.Name = "lblSatirSayisi";
            this.lblSatirSayisi.Size = new System.Drawing.Size(98, 18);
            this.lblSatirSayisi.TabIndex = 44;
            this.lblSatirSayisi.Text = "Satır Sayısı:";
            // 
            // txtSutunNo_1
            // 
            this.txtSutunNo_1.Location = new System.Drawing.Point(11, 29);
            this.txtSutunNo_1.Name = "txtSutunNo_1";
            this.txtSutunNo_1.ReadOnly = true;
            this.txtSutunNo_1.Size = new System.Drawing.Size(56, 24);
            this.txtSutunNo_1.TabIndex = 40;
            this.txtSutunNo_1.Text = "1";
            // 
            // lblSutunNo
            // 
            this.lblSutunNo.AutoSize = true;
            this.lblSutunNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSutunNo.Location = new System.Drawing.Point(8, 8);
            this.lblSutunNo.Name = "lblSutunNo";
            this.lblSutunNo.Size = new System.Drawing.Size(83, 18);
            this.lblSutunNo.TabIndex = 43;
            this.lblSutunNo.Text = "Sütun No:";
            // 
            // FrmOzelAlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 143);
            this.Controls.Add(this.cmdKapat);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.dgvDegerler_1);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtSatirSayisi_1);
            this.Controls.Add(this.lblSatirSayisi);
            this.Controls.Add(this.txtSutunNo_1);
            this.Controls.Add(this.lblSutunNo);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmOzelAlan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Özel Alan Ekle";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOzelAlan_FormClosed);
            this.Load += new System.EventHandler(this.FrmOzelAlan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDegerler_1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button cmdKapat;
        internal System.Windows.Forms.Button cmdKaydet;
        internal System.Windows.Forms.DataGridView dgvDegerler_1;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtSatirSayisi_1;
        internal System.Windows.Forms.Label lblSatirSayisi;
        internal System.Windows.Forms.TextBox txtSutunNo_1;
        internal System.Windows.Forms.Label lblSutunNo;
    }
}
