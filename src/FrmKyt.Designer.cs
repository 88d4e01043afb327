namespace QuariDor
{
    public partial class FrmKyt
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKyt));
            Label1 = new System.Windows.Forms.Label();
            txtOwner = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            cmdKayit = new System.Windows.Forms.Button();
            txtOwnerApp = new System.Windows.Forms.TextBox();
            txtKayitKodu = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            Label5 = new System.Windows.Forms.Label();
            cmdLisansGuncelle = new System.Windows.Forms.Button();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            GroupBox2.SuspendLayout();
            GroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            Label1.Location = new System.Drawing.Point(11, 31);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(89, 18);
            Label1.TabIndex = 7;
            Label1.Text = "Lisans No:";
            // 
            // txtOwner
            // 
            txtOwner.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            txtOwner.Location = new System.Drawing.Point(114, 28);
            txtOwner.Name = "txtOwner";
            txtOwner.Size = new System.Drawing.Size(181, 24);
            txtOwner.TabIndex = 1;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            Label2.Location = new System.Drawing.Point(11, 63);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(70, 18);
            Label2.TabIndex = 9;
            Label2.Text = "Seri No:";
            // 
            // cmdKayit
            // 
            cmdKayit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            cmdKayit.Image = (System.Drawing.Image)resources.GetObject("cmdKayit.Image");
            cmdKayit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            cmdKayit.Location = new System.Drawing.Point(535, 31);
            cmdKayit.Name = "cmdKayit";
            cmdKayit.Padding = new System.Windows.Forms.Padding(0, 5, 0, 10);
            cmdKayit.Size = new System.Drawing.Size(110, 88);
            cmdKayit.TabIndex = 4;
            cmdKayit.Text = "Tamam";
            cmdKayit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            cmdKayit.UseVisualStyleBackColor = true;
            cmdKayit.Click += new System.EventHandler(cmdKayit_Click);
            // 
            // txtOwnerApp
            // 
            txtOwnerApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            txtOwnerApp.Location = new System.Drawing.Point(114, 60);
            txtOwnerApp.Name = "txtOwnerApp";
            txtOwnerApp.ReadOnly = true;
            txtOwnerApp.Size = new System.Drawing.Size(415, 24);
            txtOwnerApp.TabIndex = 2;
            // 
            // txtKayitKodu
            // 
            txtKayitKodu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            txtKayitKodu.Location = new System.Drawing.Point(114, 93);
            txtKayitKodu.MaxLength = 19;
            txtKayitKodu.Name = "txtKayitKodu";
            txtKayitKodu.Size = new System.Drawing.Size(415, 24);
            txtKayitKodu.TabIndex = 3;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            Label3.Location = new System.Drawing.Point(11, 96);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(94, 18);
            Label3.TabIndex = 11;
            Label3.Text = "Kayıt Kodu:";
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(cmdLisansGuncelle);
            GroupBox2.Controls.Add(Label5);
            GroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            GroupBox2.Location = new System.Drawing.Point(12, 148);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(653, 136);
            GroupBox2.TabIndex = 1;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Lisans Güncelleme";
            // 
            // Label5
            // 
            Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            Label5.ForeColor = System.Drawing.Color.Red;
            Label5.Location = new System.Drawing.Point(10, 20);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(635, 81);
            Label5.TabIndex = 12;
            Label5.Text = resources.GetString("Label5.Text");
            // 
            // cmdLisansGuncelle
            // 
            cmdLisansGuncelle.BackColor = System.Drawing.Color.Blue;
            cmdLisansGuncelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            cmdLisansGuncelle.ForeColor = System.Drawing.Color.White;
            cmdLisansGuncelle.Location = new System.Drawing.Point(431, 84);
            cmdLisansGuncelle.Name = "cmdLisansGuncelle";
            cmdLisansGuncelle.Size = new System.Drawing.Size(215, 44);
            cmdLisansGuncelle.TabIndex = 0;
            cmdLisansGuncelle.Text = "Lisans Güncelle";
            cmdLisansGuncelle.UseVisualStyleBackColor = false;
            cmdLisansGuncelle.Click += new System.EventHandler(cmdLisansGuncelle_Click);
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(Label1);
            GroupBox1.Controls.Add(txtOwner);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Controls.Add(cmdKayit);
            GroupBox1.Controls.Add(txtOwnerApp);
            GroupBox1.Controls.Add(txtKayitKodu);
            GroupBox1.Controls.Add(Label3);
            GroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            GroupBox1.Location = new System.Drawing.Point(12, 12);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(654, 130);
            GroupBox1.TabIndex = 2;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Lisans Bilgileri";
            // 
            // FrmKyt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(672, 289);
            Controls.Add(GroupBox2);
            Controls.Add(GroupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "FrmKyt";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Kayıt Ol";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(FrmKyt_FormClosed);
            Load += new System.EventHandler(FrmKyt_Load);
            GroupBox2.ResumeLayout(false);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ResumeLayout(false);
        }

        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtOwner;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Button cmdKayit;
        internal System.Windows.Forms.TextBox txtOwnerApp;
        internal System.Windows.Forms.TextBox txtKayitKodu;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Button cmdLisansGuncelle;
        internal System.Windows.Forms.GroupBox GroupBox1;
    }
}
