namespace QuariDor
{
    partial class FrmUygulamaEkle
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
            this.lblUygulamaAdi = new System.Windows.Forms.Label();
            this.txtUygulamaAdi = new System.Windows.Forms.TextBox();
            this.lblTarih = new System.Windows.Forms.Label();
            this.dtpTarih = new System.Windows.Forms.DateTimePicker();
            this.cmdKapat = new System.Windows.Forms.Button();
            this.cmdKaydet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUygulamaAdi
            // 
            this.lblUygulamaAdi.AutoSize = true;
            this.lblUygulamaAdi.Location = new System.Drawing.Point(12, 15);
            this.lblUygulamaAdi.Name = "lblUygulamaAdi";
            this.lblUygulamaAdi.Size = new System.Drawing.Size(107, 18);
            this.lblUygulamaAdi.TabIndex = 0;
            this.lblUygulamaAdi.Text = "Uygulama Adı:";
            // 
            // txtUygulamaAdi
            // 
            this.txtUygulamaAdi.Location = new System.Drawing.Point(128, 12);
            this.txtUygulamaAdi.MaxLength = 255;
            this.txtUygulamaAdi.Name = "txtUygulamaAdi";
            this.txtUygulamaAdi.Size = new System.Drawing.Size(272, 24);
            this.txtUygulamaAdi.TabIndex = 1;
            // 
            // lblTarih
            // 
            this.lblTarih.AutoSize = true;
            this.lblTarih.Location = new System.Drawing.Point(12, 48);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Size = new System.Drawing.Size(46, 18);
            this.lblTarih.TabIndex = 2;
            this.lblTarih.Text = "Tarih:";
            // 
            // dtpTarih
            // 
            this.dtpTarih.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTarih.Location = new System.Drawing.Point(128, 44);
            this.dtpTarih.Name = "dtpTarih";
            this.dtpTarih.Size = new System.Drawing.Size(140, 24);
            this.dtpTarih.TabIndex = 3;
            // 
            // cmdKapat
            // 
            this.cmdKapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKapat.Location = new System.Drawing.Point(200, 80);
            this.cmdKapat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(96, 40);
            this.cmdKapat.TabIndex = 5;
            this.cmdKapat.Text = "Kapat";
            this.cmdKapat.UseVisualStyleBackColor = true;
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);
            // 
            // cmdKaydet
            // 
            this.cmdKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKaydet.Location = new System.Drawing.Point(304, 80);
            this.cmdKaydet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(96, 40);
            this.cmdKaydet.TabIndex = 4;
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.UseVisualStyleBackColor = true;
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
            // 
            // FrmUygulamaEkle
            // 
            this.AcceptButton = this.cmdKaydet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdKapat;
            this.ClientSize = new System.Drawing.Size(412, 130);
            this.Controls.Add(this.lblUygulamaAdi);
            this.Controls.Add(this.txtUygulamaAdi);
            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.dtpTarih);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.cmdKapat);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "FrmUygulamaEkle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Uygulama";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmUygulamaEkle_FormClosed);
            this.Load += new System.EventHandler(this.FrmUygulamaEkle_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.Label lblUygulamaAdi;
        internal System.Windows.Forms.TextBox txtUygulamaAdi;
        internal System.Windows.Forms.Label lblTarih;
        internal System.Windows.Forms.DateTimePicker dtpTarih;
        internal System.Windows.Forms.Button cmdKapat;
        internal System.Windows.Forms.Button cmdKaydet;
    }
}
