namespace QuariDor
{
    public partial class FrmLisansGuncelle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLisansGuncelle));
            GroupBox2 = new System.Windows.Forms.GroupBox();
            txtMail = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            cmdMailGonder = new System.Windows.Forms.Button();
            cmdLisansGuncelle = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            txtLisansNo = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            txtSeriNo = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            txtKayitKodu = new System.Windows.Forms.TextBox();
            GroupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(txtMail);
            GroupBox2.Controls.Add(Label4);
            GroupBox2.Controls.Add(cmdMailGonder);
            GroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            GroupBox2.Location = new System.Drawing.Point(12, 157);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(519, 168);
            GroupBox2.TabIndex = 35;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Lisansımı Bulamıyorum";
            // 
            // txtMail
            // 
            txtMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            txtMail.Location = new System.Drawing.Point(13, 134);
            txtMail.Name = "txtMail";
            txtMail.Size = new System.Drawing.Size(400, 24);
            txtMail.TabIndex = 0;
            // 
            // Label4
            // 
            Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            Label4.Location = new System.Drawing.Point(10, 56);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(503, 61);
            Label4.TabIndex = 12;
            Label4.Text = resources.GetString("Label4.Text");
            // 
            // cmdMailGonder
            // 
            cmdMailGonder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            cmdMailGonder.Location = new System.Drawing.Point(419, 119);
            cmdMailGonder.Name = "cmdMailGonder";
            cmdMailGonder.Size = new System.Drawing.Size(94, 39);
            cmdMailGonder.TabIndex = 1;
            cmdMailGonder.Text = "Gönder";
            cmdMailGonder.UseVisualStyleBackColor = true;
            cmdMailGonder.Click += new System.EventHandler(cmdMailGonder_Click);
            // 
            // cmdLisansGuncelle
            // 
            cmdLisansGuncelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            cmdLisansGuncelle.Location = new System.Drawing.Point(316, 107);
            cmdLisansGuncelle.Name = "cmdLisansGuncelle";
            cmdLisansGuncelle.Size = new System.Drawing.Size(215, 44);
            cmdLisansGuncelle.TabIndex = 34;
            cmdLisansGuncelle.Text = "Lisans Güncelle";
            cmdLisansGuncelle.UseVisualStyleBackColor = true;
            cmdLisansGuncelle.Click += new System.EventHandler(cmdLisansGuncelle_Click);
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            Label1.Location = new System.Drawing.Point(8, 15);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(89, 18);
            Label1.TabIndex = 36;
            Label1.Text = "Lisans No:";
            // 
            // txtLisansNo
            // 
            txtLisansNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            txtLisansNo.Location = new System.Drawing.Point(111, 12);
            txtLisansNo.Name = "txtLisansNo";
            txtLisansNo.Size = new System.Drawing.Size(181, 24);
            txtLisansNo.TabIndex = 31;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            Label2.Location = new System.Drawing.Point(8, 47);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(70, 18);
            Label2.TabIndex = 37;
            Label2.Text = "Seri No:";
            // 
            // txtSeriNo
            // 
            txtSeriNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            txtSeriNo.Location = new System.Drawing.Point(111, 44);
            txtSeriNo.Name = "txtSeriNo";
            txtSeriNo.Size = new System.Drawing.Size(420, 24);
            txtSeriNo.TabIndex = 32;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            Label3.Location = new System.Drawing.Point(8, 80);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(94, 18);
            Label3.TabIndex = 38;
            Label3.Text = "Kayıt Kodu:";
            // 
            // txtKayitKodu
            // 
            txtKayitKodu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            txtKayitKodu.Location = new System.Drawing.Point(111, 77);
            txtKayitKodu.Name = "txtKayitKodu";
            txtKayitKodu.Size = new System.Drawing.Size(420, 24);
            txtKayitKodu.TabIndex = 33;
            // 
            // FrmLisansGuncelle
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(538, 332);
            Controls.Add(GroupBox2);
            Controls.Add(cmdLisansGuncelle);
            Controls.Add(Label1);
            Controls.Add(txtLisansNo);
            Controls.Add(Label2);
            Controls.Add(txtSeriNo);
            Controls.Add(Label3);
            Controls.Add(txtKayitKodu);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Name = "FrmLisansGuncelle";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Lisans Güncelleme İşlemi";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(FrmLisansGuncelle_FormClosed);
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.TextBox txtMail;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Button cmdMailGonder;
        internal System.Windows.Forms.Button cmdLisansGuncelle;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtLisansNo;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox txtSeriNo;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtKayitKodu;
    }
}
