using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class frmHakkinda : Form
    {
        public frmHakkinda()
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
        private IContainer components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        internal TableLayoutPanel MainLayoutPanel;
        internal TableLayoutPanel DetailsLayoutPanel;
        internal Label Version;
        internal TableLayoutPanel TableLayoutPanel1;
        internal Label lblDescription;
        internal Label ApplicationTitle;
        private LinkLabel lnkWebAdresi;
        private LinkLabel linkLabel1;
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHakkinda));
            MainLayoutPanel = new TableLayoutPanel();
            DetailsLayoutPanel = new TableLayoutPanel();
            Version = new Label();
            TableLayoutPanel1 = new TableLayoutPanel();
            lblDescription = new Label();
            ApplicationTitle = new Label();
            linkLabel1 = new LinkLabel();
            lnkWebAdresi = new LinkLabel();
            MainLayoutPanel.SuspendLayout();
            DetailsLayoutPanel.SuspendLayout();
            TableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // MainLayoutPanel
            // 
            MainLayoutPanel.BackgroundImage = (System.Drawing.Image)resources.GetObject("MainLayoutPanel.BackgroundImage");
            MainLayoutPanel.BackgroundImageLayout = ImageLayout.Stretch;
            MainLayoutPanel.ColumnCount = 2;
            MainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 208f));
            MainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135f));
            MainLayoutPanel.Controls.Add(DetailsLayoutPanel, 1, 1);
            MainLayoutPanel.Controls.Add(TableLayoutPanel1, 1, 0);
            MainLayoutPanel.Dock = DockStyle.Fill;
            MainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            MainLayoutPanel.Name = "MainLayoutPanel";
            MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 140f));
            MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 116f));
            MainLayoutPanel.Size = new System.Drawing.Size(460, 217);
            MainLayoutPanel.TabIndex = 2;
            // 
            // DetailsLayoutPanel
            // 
            DetailsLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            DetailsLayoutPanel.ColumnCount = 1;
            DetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 247f));
            DetailsLayoutPanel.Controls.Add(lnkWebAdresi, 0, 1);
            DetailsLayoutPanel.Controls.Add(Version, 0, 0);
            DetailsLayoutPanel.Location = new System.Drawing.Point(211, 143);
            DetailsLayoutPanel.Name = "DetailsLayoutPanel";
            DetailsLayoutPanel.RowCount = 2;
            DetailsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 45.94595f));
            DetailsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 54.05405f));
            DetailsLayoutPanel.Size = new System.Drawing.Size(246, 74);
            DetailsLayoutPanel.TabIndex = 1;
            // 
            // Version
            // 
            Version.BackColor = System.Drawing.Color.Transparent;
            Version.Dock = DockStyle.Fill;
            Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Version.ForeColor = System.Drawing.Color.White;
            Version.Location = new System.Drawing.Point(0, 0);
            Version.Margin = new Padding(0);
            Version.Name = "Version";
            Version.Size = new System.Drawing.Size(247, 33);
            Version.TabIndex = 1;
            Version.Text = "Version {0}.{1:00}";
            Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            TableLayoutPanel1.ColumnCount = 1;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            TableLayoutPanel1.Controls.Add(lblDescription, 0, 1);
            TableLayoutPanel1.Controls.Add(ApplicationTitle, 0, 0);
            TableLayoutPanel1.Dock = DockStyle.Fill;
            TableLayoutPanel1.Location = new System.Drawing.Point(211, 3);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 2;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            TableLayoutPanel1.Size = new System.Drawing.Size(246, 134);
            TableLayoutPanel1.TabIndex = 2;
            // 
            // lblDescription
            // 
            lblDescription.BackColor = System.Drawing.Color.Transparent;
            lblDescription.Dock = DockStyle.Fill;
            lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            lblDescription.ForeColor = System.Drawing.Color.White;
            lblDescription.Location = new System.Drawing.Point(3, 67);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(240, 67);
            lblDescription.TabIndex = 1;
            lblDescription.Text = "Anket Okuma Sistemi";
            lblDescription.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ApplicationTitle
            // 
            ApplicationTitle.BackColor = System.Drawing.Color.Transparent;
            ApplicationTitle.Dock = DockStyle.Fill;
            ApplicationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ApplicationTitle.ForeColor = System.Drawing.Color.White;
            ApplicationTitle.Location = new System.Drawing.Point(3, 0);
            ApplicationTitle.Name = "ApplicationTitle";
            ApplicationTitle.Padding = new Padding(0, 0, 0, 10);
            ApplicationTitle.Size = new System.Drawing.Size(240, 67);
            ApplicationTitle.TabIndex = 0;
            ApplicationTitle.Text = "QuariDor";
            ApplicationTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new System.Drawing.Point(292, 219);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(73, 18);
            linkLabel1.TabIndex = 3;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "linkLabel1";
            // 
            // lnkWebAdresi
            // 
            lnkWebAdresi.AutoSize = true;
            lnkWebAdresi.Dock = DockStyle.Fill;
            lnkWebAdresi.Location = new System.Drawing.Point(3, 33);
            lnkWebAdresi.Name = "lnkWebAdresi";
            lnkWebAdresi.Size = new System.Drawing.Size(241, 41);
            lnkWebAdresi.TabIndex = 2;
            lnkWebAdresi.TabStop = true;
            lnkWebAdresi.Text = "www.anket-yazilim.example";
            lnkWebAdresi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lnkWebAdresi.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkWebAdresi_LinkClicked);
            // 
            // frmHakkinda
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(460, 217);
            Controls.Add(linkLabel1);
            Controls.Add(MainLayoutPanel);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4);
            MinimizeBox = false;
            Name = "frmHakkinda";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Hakkında";
            Load += new System.EventHandler(FrmHakkinda_Load);
            MainLayoutPanel.ResumeLayout(false);
            DetailsLayoutPanel.ResumeLayout(false);
            DetailsLayoutPanel.PerformLayout();
            TableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
