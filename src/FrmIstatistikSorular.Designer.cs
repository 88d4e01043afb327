using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmIstatistikSorular : Form
    {
        public FrmIstatistikSorular()
        {
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private CheckedListBox lstSorular;
        internal Button cmdKapat;
        internal Button cmdKaydet;
        private ListBox lstIDs;
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIstatistikSorular));
            lstSorular = new CheckedListBox();
            cmdKapat = new Button();
            cmdKaydet = new Button();
            lstIDs = new ListBox();
            SuspendLayout();
            // 
            // lstSorular
            // 
            lstSorular.FormattingEnabled = true;
            lstSorular.Location = new System.Drawing.Point(12, 12);
            lstSorular.Name = "lstSorular";
            lstSorular.Size = new System.Drawing.Size(385, 289);
            lstSorular.TabIndex = 0;
            // 
            // cmdKapat
            // 
            cmdKapat.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            cmdKapat.Image = (Image)resources.GetObject("cmdKapat.Image");
            cmdKapat.Location = new Point(190, 313);
            cmdKapat.Margin = new Padding(4, 3, 4, 3);
            cmdKapat.Name = "cmdKapat";
            cmdKapat.Size = new Size(96, 48);
            cmdKapat.TabIndex = 48;
            cmdKapat.Text = "İptal";
            cmdKapat.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdKapat.UseVisualStyleBackColor = true;
            cmdKapat.Click += new System.EventHandler(CmdKapat_Click);
            // 
            // cmdKaydet
            // 
            cmdKaydet.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            cmdKaydet.Image = (Image)resources.GetObject("cmdKaydet.Image");
            cmdKaydet.Location = new Point(294, 313);
            cmdKaydet.Margin = new Padding(4, 3, 4, 3);
            cmdKaydet.Name = "cmdKaydet";
            cmdKaydet.Size = new Size(102, 48);
            cmdKaydet.TabIndex = 47;
            cmdKaydet.Text = "Tamam";
            cmdKaydet.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdKaydet.UseVisualStyleBackColor = true;
            // 
            // lstIDs
            // 
            lstIDs.FormattingEnabled = true;
            lstIDs.ItemHeight = 18;
            lstIDs.Location = new System.Drawing.Point(213, 120);
            lstIDs.Name = "lstIDs";
            lstIDs.Size = new System.Drawing.Size(120, 94);
            lstIDs.TabIndex = 49;
            lstIDs.Visible = false;
            // 
            // FrmIstatistikSorular
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(409, 373);
            Controls.Add(lstIDs);
            Controls.Add(cmdKapat);
            Controls.Add(cmdKaydet);
            Controls.Add(lstSorular);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4);
            MaximizeBox = false;
            Name = "FrmIstatistikSorular";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "İstatistği Hesaplanacak Sorular";
            Load += new System.EventHandler(FrmIstatistikSorular_Load);
            ResumeLayout(false);
        }
    }
}
