namespace QuariDor.SabitListe
{
    public partial class FrmKurumlar : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.DataGridView dgvKurumlar;
        internal System.Windows.Forms.DataGridViewTextBoxColumn dgvKurumlar_KurumKodu;
        internal System.Windows.Forms.DataGridViewTextBoxColumn dgvKurumlar_KurumAdi;
        internal System.Windows.Forms.Label lblKurumKodu;
        internal System.Windows.Forms.TextBox txtKurumKodu;
        internal System.Windows.Forms.Label lblKurumAdi;
        internal System.Windows.Forms.TextBox txtKurumAdi;
        internal System.Windows.Forms.Button cmdEkle;
        internal System.Windows.Forms.Button cmdKaydet;
        internal System.Windows.Forms.Button cmdSil;
        internal System.Windows.Forms.Button cmdKapat;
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
            this.dgvKurumlar = new System.Windows.Forms.DataGridView();
            this.dgvKurumlar_KurumKodu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvKurumlar_KurumAdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblKurumKodu = new System.Windows.Forms.Label();
            this.txtKurumKodu = new System.Windows.Forms.TextBox();
            this.lblKurumAdi = new System.Windows.Forms.Label();
            this.txtKurumAdi = new System.Windows.Forms.TextBox();
            this.cmdEkle = new System.Windows.Forms.Button();
            this.cmdKaydet = new System.Windows.Forms.Button();
            this.cmdSil = new System.Windows.Forms.Button();
            this.cmdKapat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKurumlar)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvKurumlar
            // 
            this.dgvKurumlar.AllowUserToAddRows = false;
            this.dgvKurumlar.AllowUserToDeleteRows = false;
            this.dgvKurumlar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKurumlar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dgvKurumlar_KurumKodu, this.dgvKurumlar_KurumAdi });
            this.dgvKurumlar.Location = new System.Drawing.Point(12, 12);
            this.dgvKurumlar.MultiSelect = false;
            this.dgvKurumlar.Name = "dgvKurumlar";
            this.dgvKurumlar.ReadOnly = true;
            this.dgvKurumlar.RowHeadersVisible = false;
            this.dgvKurumlar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKurumlar.Size = new System.Drawing.Size(460, 250);
            this.dgvKurumlar.TabIndex = 0;
            this.dgvKurumlar.SelectionChanged += new System.EventHandler(this.dgvKurumlar_SelectionChanged);
            // 
            // dgvKurumlar_KurumKodu
            // 
            this.dgvKurumlar_KurumKodu.HeaderText = "Kurum Kodu";
            this.dgvKurumlar_KurumKodu.Name = "dgvKurumlar_KurumKodu";
            this.dgvKurumlar_KurumKodu.Width = 120;
            // 
            // dgvKurumlar_KurumAdi
            // 
            this.dgvKurumlar_KurumAdi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvKurumlar_KurumAdi.HeaderText = "Kurum Adı";
            this.dgvKurumlar_KurumAdi.Name = "dgvKurumlar_KurumAdi";
            // 
            // lblKurumKodu
            // 
            this.lblKurumKodu.AutoSize = true;
            this.lblKurumKodu.Location = new System.Drawing.Point(12, 275);
            this.lblKurumKodu.Name = "lblKurumKodu";
            this.lblKurumKodu.Size = new System.Drawing.Size(94, 18);
            this.lblKurumKodu.TabIndex = 1;
            this.lblKurumKodu.Text = "Kurum Kodu:";
            // 
            // txtKurumKodu
            // 
            this.txtKurumKodu.Location = new System.Drawing.Point(112, 272);
            this.txtKurumKodu.MaxLength = 50;
            this.txtKurumKodu.Name = "txtKurumKodu";
            this.txtKurumKodu.Size = new System.Drawing.Size(140, 24);
            this.txtKurumKodu.TabIndex = 2;
            // 
            // lblKurumAdi
            // 
            this.lblKurumAdi.AutoSize = true;
            this.lblKurumAdi.Location = new System.Drawing.Point(12, 307);
            this.lblKurumAdi.Name = "lblKurumAdi";
            this.lblKurumAdi.Size = new System.Drawing.Size(83, 18);
            this.lblKurumAdi.TabIndex = 3;
            this.lblKurumAdi.Text = "Kurum Adı:";
            // 
            // txtKurumAdi
            // 
            this.txtKurumAdi.Location = new System.Drawing.Point(112, 304);
            this.txtKurumAdi.MaxLength = 255;
            this.txtKurumAdi.Name = "txtKurumAdi";
            this.txtKurumAdi.Size = new System.Drawing.Size(360, 24);
            this.txtKurumAdi.TabIndex = 4;
            // 
            // cmdEkle
            // 
            this.cmdEkle.Location = new System.Drawing.Point(12, 340);
            this.cmdEkle.Margin = new System.Windows.Forms.Padding(4);
            this.cmdEkle.Name = "cmdEkle";
            this.cmdEkle.Size = new System.Drawing.Size(106, 40);
            this.cmdEkle.TabIndex = 5;
            this.cmdEkle.Text = "Ekle";
            this.cmdEkle.UseVisualStyleBackColor = true;
            this.cmdEkle.Click += new System.EventHandler(this.cmdEkle_Click);
            // 
            // cmdKaydet
            // 
            this.cmdKaydet.Location = new System.Drawing.Point(130, 340);
            this.cmdKaydet.Margin = new System.Windows.Forms.Padding(4);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(106, 40);
            this.cmdKaydet.TabIndex = 6;
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.UseVisualStyleBackColor = true;
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
            // 
            // cmdSil
            // 
            this.cmdSil.Location = new System.Drawing.Point(248, 340);
            this.cmdSil.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSil.Name = "cmdSil";
            this.cmdSil.Size = new System.Drawing.Size(106, 40);
            this.cmdSil.TabIndex = 7;
            this.cmdSil.Text = "Sil";
            this.cmdSil.UseVisualStyleBackColor = true;
            this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);
            // 
            // cmdKapat
            // 
            this.cmdKapat.Location = new System.Drawing.Point(366, 340);
            this.cmdKapat.Margin = new System.Windows.Forms.Padding(4);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(106, 40);
            this.cmdKapat.TabIndex = 8;
            this.cmdKapat.Text = "Kapat";
            this.cmdKapat.UseVisualStyleBackColor = true;
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);
            // 
            // FrmKurumlar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdKapat;
            this.ClientSize = new System.Drawing.Size(484, 392);
            this.Controls.Add(this.dgvKurumlar);
            this.Controls.Add(this.lblKurumKodu);
            this.Controls.Add(this.txtKurumKodu);
            this.Controls.Add(this.lblKurumAdi);
            this.Controls.Add(this.txtKurumAdi);
            this.Controls.Add(this.cmdEkle);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.cmdSil);
            this.Controls.Add(this.cmdKapat);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmKurumlar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kurumlar";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmKurumlar_FormClosed);
            this.Load += new System.EventHandler(this.FrmKurumlar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKurumlar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
