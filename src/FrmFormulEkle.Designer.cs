namespace QuariDor
{
    partial class FrmFormulEkle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFormulEkle));
            this.cmdKapat = new System.Windows.Forms.Button();
            this.cmdKaydet = new System.Windows.Forms.Button();
            this.DgvFormul = new System.Windows.Forms.DataGridView();
            this.DgvFormul_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvFormul_SoruId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvFormul_SoruAdi = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.DgvFormul_SoruNoIlk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvFormul_SoruNoSon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvFormul_SecenekNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvFormul_Carp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DgvFormul_Topla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmbFormul = new System.Windows.Forms.ComboBox();
            this.CmdEkle = new System.Windows.Forms.Button();
            this.CmdSil = new System.Windows.Forms.Button();
            this.CmdAdDegistir = new System.Windows.Forms.Button();
            this.nudDeger = new System.Windows.Forms.NumericUpDown();
            this.CmdUygula = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgvFormul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeger)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdKapat
            // 
            this.cmdKapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKapat.Image = ((System.Drawing.Image)(resources.GetObject("cmdKapat.Image")));
            this.cmdKapat.Location = new System.Drawing.Point(331, 360);
            this.cmdKapat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(96, 48);
            this.cmdKapat.TabIndex = 31;
            this.cmdKapat.Text = "Kapat";
            this.cmdKapat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdKapat.UseVisualStyleBackColor = true;
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);
            // 
            // cmdKaydet
            // 
            this.cmdKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKaydet.Image = ((System.Drawing.Image)(resources.GetObject("cmdKaydet.Image")));
            this.cmdKaydet.Location = new System.Drawing.Point(435, 360);
            this.cmdKaydet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(102, 48);
            this.cmdKaydet.TabIndex = 30;
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdKaydet.UseVisualStyleBackColor = true;
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
            // 
            // DgvFormul
            // 
            this.DgvFormul.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvFormul.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DgvFormul_ID,
            this.DgvFormul_SoruId,
            this.DgvFormul_SoruAdi,
            this.DgvFormul_SoruNoIlk,
            this.DgvFormul_SoruNoSon,
            this.DgvFormul_SecenekNo,
            this.DgvFormul_Carp,
            this.DgvFormul_Topla});
            this.DgvFormul.Location = new System.Drawing.Point(3, 50);
            this.DgvFormul.Name = "DgvFormul";
            this.DgvFormul.Size = new System.Drawing.Size(534, 304);
            this.DgvFormul.TabIndex = 32;
            this.DgvFormul.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvFormul_CellContentClick);
            this.DgvFormul.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DgvFormul_CellValidating);
            this.DgvFormul.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvFormul_CurrentCellDirtyStateChanged);
            this.DgvFormul.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DgvFormul_EditingControlShowing);
            this.DgvFormul.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DgvFormul_RowsAdded);
            this.DgvFormul.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DgvFormul_UserAddedRow);
            // 
            // DgvFormul_ID
            // 
            this.DgvFormul_ID.HeaderText = "ID";
            this.DgvFormul_ID.Name = "DgvFormul_ID";
            this.DgvFormul_ID.Visible = false;
            // 
            // DgvFormul_SoruId
            // 
            this.DgvFormul_SoruId.HeaderText = "Soru Id";
            this.DgvFormul_SoruId.Name = "DgvFormul_SoruId";
            this.DgvFormul_SoruId.Visible = false;
            // 
            // DgvFormul_SoruAdi
            // 
            this.DgvFormul_SoruAdi.HeaderText = "Soru Etiketi";
            this.DgvFormul_SoruAdi.Name = "DgvFormul_SoruAdi";
            this.DgvFormul_SoruAdi.Width = 200;
            // 
            // DgvFormul_SoruNoIlk
            // 
            this.DgvFormul_SoruNoIlk.HeaderText = "İlk Soru";
            this.DgvFormul_SoruNoIlk.Name = "DgvFormul_SoruNoIlk";
            this.DgvFormul_SoruNoIlk.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvFormul_SoruNoIlk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DgvFormul_SoruNoIlk.Width = 50;
            // 
            // DgvFormul_SoruNoSon
            // 
            this.DgvFormul_SoruNoSon.HeaderText = "Son Soru";
            this.DgvFormul_SoruNoSon.Name = "DgvFormul_SoruNoSon";
            this.DgvFormul_SoruNoSon.Width = 50;
            // 
            // DgvFormul_SecenekNo
            // 
            this.DgvFormul_SecenekNo.HeaderText = "Seç. No";
            this.DgvFormul_SecenekNo.Name = "DgvFormul_SecenekNo";
            this.DgvFormul_SecenekNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvFormul_SecenekNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DgvFormul_SecenekNo.Width = 50;
            // 
            // DgvFormul_Carp
            // 
            this.DgvFormul_Carp.HeaderText = "Çarp";
            this.DgvFormul_Carp.Name = "DgvFormul_Carp";
            this.DgvFormul_Carp.Width = 50;
            // 
            // DgvFormul_Topla
            // 
            this.DgvFormul_Topla.HeaderText = "Topla";
            this.DgvFormul_Topla.Name = "DgvFormul_Topla";
            this.DgvFormul_Topla.Width = 50;
            // 
            // CmbFormul
            // 
            this.CmbFormul.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFormul.FormattingEnabled = true;
            this.CmbFormul.Location = new System.Drawing.Point(4, 6);
            this.CmbFormul.Name = "CmbFormul";
            this.CmbFormul.Size = new System.Drawing.Size(416, 26);
            this.CmbFormul.TabIndex = 33;
            this.CmbFormul.SelectedIndexChanged += new System.EventHandler(this.CmbFormul_SelectedIndexChanged);
            // 
            // CmdEkle
            // 
            this.CmdEkle.Image = ((System.Drawing.Image)(resources.GetObject("CmdEkle.Image")));
            this.CmdEkle.Location = new System.Drawing.Point(426, 5);
            this.CmdEkle.Name = "CmdEkle";
            this.CmdEkle.Size = new System.Drawing.Size(33, 33);
            this.CmdEkle.TabIndex = 34;
            this.CmdEkle.UseVisualStyleBackColor = true;
            this.CmdEkle.Click += new System.EventHandler(this.CmdEkle_Click);
            // 
            // CmdSil
            // 
            this.CmdSil.Image = ((System.Drawing.Image)(resources.GetObject("CmdSil.Image")));
            this.CmdSil.Location = new System.Drawing.Point(465, 6);
            this.CmdSil.Name = "CmdSil";
            this.CmdSil.Size = new System.Drawing.Size(33, 33);
            this.CmdSil.TabIndex = 35;
            this.CmdSil.UseVisualStyleBackColor = true;
            this.CmdSil.Click += new System.EventHandler(this.CmdSil_Click);
            // 
            // CmdAdDegistir
            // 
            this.CmdAdDegistir.Image = ((System.Drawing.Image)(resources.GetObject("CmdAdDegistir.Image")));
            this.CmdAdDegistir.Location = new System.Drawing.Point(504, 6);
            this.CmdAdDegistir.Name = "CmdAdDegistir";
            this.CmdAdDegistir.Size = new System.Drawing.Size(33, 33);
            this.CmdAdDegistir.TabIndex = 36;
            this.CmdAdDegistir.UseVisualStyleBackColor = true;
            this.CmdAdDegistir.Click += new System.EventHandler(this.CmdAdDegistir_Click);
            // 
            // nudDeger
            // 
            this.nudDeger.DecimalPlaces = 2;
            this.nudDeger.Location = new System.Drawing.Point(3, 372);
            this.nudDeger.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudDeger.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudDeger.Name = "nudDeger";
            this.nudDeger.Size = new System.Drawing.Size(82, 24);
            this.nudDeger.TabIndex = 37;
            // 
            // CmdUygula
            // 
            this.CmdUygula.Location = new System.Drawing.Point(91, 360);
            this.CmdUygula.Name = "CmdUygula";
            this.CmdUygula.Size = new System.Drawing.Size(129, 48);
            this.CmdUygula.TabIndex = 38;
            this.CmdUygula.Text = "Seçili Tüm Hücrelere Uygula";
            this.CmdUygula.UseVisualStyleBackColor = true;
            this.CmdUygula.Click += new System.EventHandler(this.CmdUygula_Click);
            // 
            // FrmFormulEkle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 416);
            this.Controls.Add(this.CmdUygula);
            this.Controls.Add(this.nudDeger);
            this.Controls.Add(this.CmdAdDegistir);
            this.Controls.Add(this.CmdSil);
            this.Controls.Add(this.CmdEkle);
            this.Controls.Add(this.CmbFormul);
            this.Controls.Add(this.DgvFormul);
            this.Controls.Add(this.cmdKapat);
            this.Controls.Add(this.cmdKaydet);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmFormulEkle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formüller";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmFormulEkle_FormClosed);
            this.Load += new System.EventHandler(this.FrmFormulEkle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvFormul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeger)).EndInit();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Button cmdKapat;
        internal System.Windows.Forms.Button cmdKaydet;
        private System.Windows.Forms.DataGridView DgvFormul;
        private System.Windows.Forms.ComboBox CmbFormul;
        private System.Windows.Forms.Button CmdEkle;
        private System.Windows.Forms.Button CmdSil;
        private System.Windows.Forms.Button CmdAdDegistir;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvFormul_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvFormul_SoruId;
        private System.Windows.Forms.DataGridViewComboBoxColumn DgvFormul_SoruAdi;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvFormul_SoruNoIlk;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvFormul_SoruNoSon;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvFormul_SecenekNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvFormul_Carp;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvFormul_Topla;
        private System.Windows.Forms.NumericUpDown nudDeger;
        private System.Windows.Forms.Button CmdUygula;
    }
}
