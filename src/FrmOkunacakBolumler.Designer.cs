using System;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;

namespace QuariDor
{
    [DesignerGenerated()]
    public partial class FrmOkunacakBolumler : Form
    {
        [DebuggerNonUserCode()]
        public FrmOkunacakBolumler()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOkunacakBolumler));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmdTumBolumler = new System.Windows.Forms.Button();
            this.cmdKapat = new System.Windows.Forms.Button();
            this.cmdKaydet = new System.Windows.Forms.Button();
            this.cmdSil = new System.Windows.Forms.Button();
            this.dgvBolumler = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBolumler)).BeginInit();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(9, 337);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(503, 36);
            this.Label1.TabIndex = 51;
            this.Label1.Text = "Buradaki seçim puanlamanın doğru ya da net sayısına göre olduğu durumlarda geçerl" +
    "idir.";
            // 
            // cmdTumBolumler
            // 
            this.cmdTumBolumler.Location = new System.Drawing.Point(149, 385);
            this.cmdTumBolumler.Name = "cmdTumBolumler";
            this.cmdTumBolumler.Size = new System.Drawing.Size(131, 44);
            this.cmdTumBolumler.TabIndex = 50;
            this.cmdTumBolumler.Text = "Tüm Bölümleri Oku";
            this.cmdTumBolumler.UseVisualStyleBackColor = true;
            this.cmdTumBolumler.Click += new System.EventHandler(this.cmdTumBolumler_Click);
            // 
            // cmdKapat
            // 
            this.cmdKapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKapat.Image = ((System.Drawing.Image)(resources.GetObject("cmdKapat.Image")));
            this.cmdKapat.Location = new System.Drawing.Point(315, 385);
            this.cmdKapat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(96, 48);
            this.cmdKapat.TabIndex = 49;
            this.cmdKapat.Text = "İptal";
            this.cmdKapat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdKapat.UseVisualStyleBackColor = true;
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);
            // 
            // cmdKaydet
            // 
            this.cmdKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKaydet.Image = ((System.Drawing.Image)(resources.GetObject("cmdKaydet.Image")));
            this.cmdKaydet.Location = new System.Drawing.Point(419, 385);
            this.cmdKaydet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(96, 48);
            this.cmdKaydet.TabIndex = 48;
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdKaydet.UseVisualStyleBackColor = true;
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
            // 
            // cmdSil
            // 
            this.cmdSil.Location = new System.Drawing.Point(12, 385);
            this.cmdSil.Name = "cmdSil";
            this.cmdSil.Size = new System.Drawing.Size(131, 44);
            this.cmdSil.TabIndex = 47;
            this.cmdSil.Text = "Seçili Bölümleri Çıkar";
            this.cmdSil.UseVisualStyleBackColor = true;
            this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);
            // 
            // dgvBolumler
            // 
            this.dgvBolumler.AllowUserToAddRows = false;
            this.dgvBolumler.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvBolumler.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBolumler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBolumler.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvBolumler.Location = new System.Drawing.Point(12, 12);
            this.dgvBolumler.Name = "dgvBolumler";
            this.dgvBolumler.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBolumler.Size = new System.Drawing.Size(503, 313);
            this.dgvBolumler.TabIndex = 46;
            // 
            // FrmOkunacakBolumler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 435);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cmdTumBolumler);
            this.Controls.Add(this.cmdKapat);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.cmdSil);
            this.Controls.Add(this.dgvBolumler);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmOkunacakBolumler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Okunacak Sorular";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOkunacakBolumler_FormClosed);
            this.Load += new System.EventHandler(this.FrmOkunacakBolumler_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBolumler)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
