namespace QuariDor.SabitListe
{
    public partial class FrmExcel : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.OpenFileDialog ofdExcel;
        internal System.Windows.Forms.Label lblDurum;
        internal System.Windows.Forms.Button cmdSablon;
        internal System.Windows.Forms.TextBox txtDosya;
        internal System.Windows.Forms.CheckBox chkAdiSoyadi;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Button cmdIptal;
        internal System.Windows.Forms.Button cmdTamam;
        internal System.Windows.Forms.Button cmdDosya;
        internal System.Windows.Forms.Label Label6;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExcel));
            this.ofdExcel = new System.Windows.Forms.OpenFileDialog();
            this.lblDurum = new System.Windows.Forms.Label();
            this.cmdSablon = new System.Windows.Forms.Button();
            this.txtDosya = new System.Windows.Forms.TextBox();
            this.chkAdiSoyadi = new System.Windows.Forms.CheckBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.cmdIptal = new System.Windows.Forms.Button();
            this.cmdTamam = new System.Windows.Forms.Button();
            this.cmdDosya = new System.Windows.Forms.Button();
            this.Label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ofdExcel
            // 
            this.ofdExcel.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx";
            this.ofdExcel.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdExcel_FileOk);
            // 
            // lblDurum
            // 
            this.lblDurum.AutoSize = true;
            this.lblDurum.Location = new System.Drawing.Point(12, 205);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(0, 18);
            this.lblDurum.TabIndex = 69;
            // 
            // cmdSablon
            // 
            this.cmdSablon.Location = new System.Drawing.Point(565, 43);
            this.cmdSablon.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSablon.Name = "cmdSablon";
            this.cmdSablon.Size = new System.Drawing.Size(134, 55);
            this.cmdSablon.TabIndex = 64;
            this.cmdSablon.Text = "Boş Şablon Oluştur";
            this.cmdSablon.UseVisualStyleBackColor = true;
            this.cmdSablon.Click += new System.EventHandler(this.cmdSablon_Click);
            // 
            // txtDosya
            // 
            this.txtDosya.Location = new System.Drawing.Point(69, 13);
            this.txtDosya.Margin = new System.Windows.Forms.Padding(4);
            this.txtDosya.Name = "txtDosya";
            this.txtDosya.Size = new System.Drawing.Size(593, 24);
            this.txtDosya.TabIndex = 61;
            // 
            // chkAdiSoyadi
            // 
            this.chkAdiSoyadi.AutoSize = true;
            this.chkAdiSoyadi.Checked = true;
            this.chkAdiSoyadi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdiSoyadi.Location = new System.Drawing.Point(69, 45);
            this.chkAdiSoyadi.Margin = new System.Windows.Forms.Padding(4);
            this.chkAdiSoyadi.Name = "chkAdiSoyadi";
            this.chkAdiSoyadi.Size = new System.Drawing.Size(196, 22);
            this.chkAdiSoyadi.TabIndex = 63;
            this.chkAdiSoyadi.Text = "Ad ve Soyad aynı hücrede";
            this.chkAdiSoyadi.UseVisualStyleBackColor = true;
            // 
            // Label7
            // 
            this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Label7.ForeColor = System.Drawing.Color.Blue;
            this.Label7.Location = new System.Drawing.Point(13, 83);
            this.Label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(544, 140);
            this.Label7.TabIndex = 68;
            this.Label7.Text = resources.GetString("Label7.Text");
            // 
            // cmdIptal
            // 
            this.cmdIptal.Image = ((System.Drawing.Image)(resources.GetObject("cmdIptal.Image")));
            this.cmdIptal.Location = new System.Drawing.Point(565, 107);
            this.cmdIptal.Margin = new System.Windows.Forms.Padding(4);
            this.cmdIptal.Name = "cmdIptal";
            this.cmdIptal.Padding = new System.Windows.Forms.Padding(0, 0, 22, 0);
            this.cmdIptal.Size = new System.Drawing.Size(134, 55);
            this.cmdIptal.TabIndex = 65;
            this.cmdIptal.Text = "İptal";
            this.cmdIptal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdIptal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdIptal.UseVisualStyleBackColor = true;
            this.cmdIptal.Click += new System.EventHandler(this.cmdIptal_Click);
            // 
            // cmdTamam
            // 
            this.cmdTamam.Image = ((System.Drawing.Image)(resources.GetObject("cmdTamam.Image")));
            this.cmdTamam.Location = new System.Drawing.Point(565, 171);
            this.cmdTamam.Margin = new System.Windows.Forms.Padding(4);
            this.cmdTamam.Name = "cmdTamam";
            this.cmdTamam.Padding = new System.Windows.Forms.Padding(15, 0, 8, 0);
            this.cmdTamam.Size = new System.Drawing.Size(134, 55);
            this.cmdTamam.TabIndex = 66;
            this.cmdTamam.Text = "Tamam";
            this.cmdTamam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdTamam.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdTamam.UseVisualStyleBackColor = true;
            this.cmdTamam.Click += new System.EventHandler(this.cmdTamam_Click);
            // 
            // cmdDosya
            // 
            this.cmdDosya.Location = new System.Drawing.Point(661, 12);
            this.cmdDosya.Margin = new System.Windows.Forms.Padding(4);
            this.cmdDosya.Name = "cmdDosya";
            this.cmdDosya.Size = new System.Drawing.Size(38, 26);
            this.cmdDosya.TabIndex = 62;
            this.cmdDosya.Text = "...";
            this.cmdDosya.UseVisualStyleBackColor = true;
            this.cmdDosya.Click += new System.EventHandler(this.cmdDosya_Click);
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Label6.Location = new System.Drawing.Point(8, 17);
            this.Label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(61, 18);
            this.Label6.TabIndex = 67;
            this.Label6.Text = "Dosya:";
            // 
            // FrmExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 232);
            this.Controls.Add(this.lblDurum);
            this.Controls.Add(this.cmdSablon);
            this.Controls.Add(this.txtDosya);
            this.Controls.Add(this.chkAdiSoyadi);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.cmdIptal);
            this.Controls.Add(this.cmdTamam);
            this.Controls.Add(this.cmdDosya);
            this.Controls.Add(this.Label6);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Veri Al";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmExcel_FormClosed);
            this.Load += new System.EventHandler(this.FrmExcel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
