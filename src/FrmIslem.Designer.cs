using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmIslem : Form
    {
        public FrmIslem()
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
        internal Button CmdIptal;
        internal Label lblIslem;
        internal ProgressBar prbIslem;
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            CmdIptal = new Button();
            lblIslem = new Label();
            prbIslem = new ProgressBar();
            SuspendLayout();
            // 
            // CmdIptal
            // 
            CmdIptal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            CmdIptal.Location = new System.Drawing.Point(163, 134);
            CmdIptal.Name = "CmdIptal";
            CmdIptal.Size = new System.Drawing.Size(75, 33);
            CmdIptal.TabIndex = 5;
            CmdIptal.Text = "İptal";
            CmdIptal.UseVisualStyleBackColor = true;
            CmdIptal.Click += new System.EventHandler(CmdIptal_Click);
            // 
            // lblIslem
            // 
            lblIslem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            lblIslem.Location = new System.Drawing.Point(12, 9);
            lblIslem.Name = "lblIslem";
            lblIslem.Size = new System.Drawing.Size(395, 93);
            lblIslem.TabIndex = 4;
            lblIslem.Text = "İşlem sürüyor, lütfen bekleyiniz.";
            // 
            // prbIslem
            // 
            prbIslem.Location = new System.Drawing.Point(12, 105);
            prbIslem.Name = "prbIslem";
            prbIslem.Size = new System.Drawing.Size(395, 23);
            prbIslem.TabIndex = 3;
            // 
            // FrmIslem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(421, 183);
            Controls.Add(CmdIptal);
            Controls.Add(lblIslem);
            Controls.Add(prbIslem);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmIslem";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmIslem";
            ResumeLayout(false);
        }
    }
}
