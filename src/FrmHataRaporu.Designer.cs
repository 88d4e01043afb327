using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmHataRaporu : Form
    {
        public FrmHataRaporu()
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
        internal TextBox TxtHataRaporu;
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TxtHataRaporu = new TextBox();
            SuspendLayout();
            // 
            // TxtHataRaporu
            // 
            TxtHataRaporu.Dock = DockStyle.Fill;
            TxtHataRaporu.Location = new System.Drawing.Point(0, 0);
            TxtHataRaporu.Multiline = true;
            TxtHataRaporu.Name = "TxtHataRaporu";
            TxtHataRaporu.ScrollBars = ScrollBars.Vertical;
            TxtHataRaporu.Size = new System.Drawing.Size(456, 349);
            TxtHataRaporu.TabIndex = 1;
            // 
            // FrmHataRaporu
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(456, 349);
            Controls.Add(TxtHataRaporu);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FrmHataRaporu";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Okunamayan Dosyalar";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
