using System;
using System.CodeDom.Compiler;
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
    public partial class FrmSorgula : Form
    {
        [DebuggerNonUserCode()]
        public FrmSorgula()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSorgula));
            this.pnlSorular = new System.Windows.Forms.Panel();
            this.cmdKapat = new System.Windows.Forms.Button();
            this.cmdKaydet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlSorular
            // 
            this.pnlSorular.AutoScroll = true;
            this.pnlSorular.Location = new System.Drawing.Point(12, 12);
            this.pnlSorular.Name = "pnlSorular";
            this.pnlSorular.Size = new System.Drawing.Size(479, 339);
            this.pnlSorular.TabIndex = 0;
            // 
            // cmdKapat
            // 
            this.cmdKapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKapat.Image = ((System.Drawing.Image)(resources.GetObject("cmdKapat.Image")));
            this.cmdKapat.Location = new System.Drawing.Point(284, 357);
            this.cmdKapat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(96, 48);
            this.cmdKapat.TabIndex = 31;
            this.cmdKapat.Text = "İptal";
            this.cmdKapat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdKapat.UseVisualStyleBackColor = true;
            this.cmdKapat.Click += new System.EventHandler(this.CmdKapat_Click);
            // 
            // cmdKaydet
            // 
            this.cmdKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmdKaydet.Image = ((System.Drawing.Image)(resources.GetObject("cmdKaydet.Image")));
            this.cmdKaydet.Location = new System.Drawing.Point(388, 357);
            this.cmdKaydet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(102, 48);
            this.cmdKaydet.TabIndex = 30;
            this.cmdKaydet.Text = "Tamam";
            this.cmdKaydet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdKaydet.UseVisualStyleBackColor = true;
            this.cmdKaydet.Click += new System.EventHandler(this.CmdKaydet_Click);
            // 
            // FrmSorgula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 417);
            this.Controls.Add(this.cmdKapat);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.pnlSorular);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FrmSorgula";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Veri Filtreleme";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSorgula_FormClosed);
            this.Load += new System.EventHandler(this.FrmSorgula_Load);
            this.ResumeLayout(false);

        }
    }
}
