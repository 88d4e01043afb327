using System.Drawing;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class frmAcilis
    {
        private Label lblProgram;
        private Label lblVersiyon;
        private Label lblYukleniyor;

        private void InitializeComponent()
        {
            lblProgram = new Label();
            lblVersiyon = new Label();
            lblYukleniyor = new Label();
            SuspendLayout();
            // 
            // lblProgram
            // 
            lblProgram.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold);
            lblProgram.Location = new Point(12, 30);
            lblProgram.Name = "lblProgram";
            lblProgram.Size = new Size(356, 45);
            lblProgram.Text = "QuariDor";
            lblProgram.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblVersiyon
            // 
            lblVersiyon.Location = new Point(12, 85);
            lblVersiyon.Name = "lblVersiyon";
            lblVersiyon.Size = new Size(356, 20);
            lblVersiyon.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblYukleniyor
            // 
            lblYukleniyor.Location = new Point(12, 130);
            lblYukleniyor.Name = "lblYukleniyor";
            lblYukleniyor.Size = new Size(356, 20);
            lblYukleniyor.Text = "Yükleniyor...";
            lblYukleniyor.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmAcilis
            // 
            BackColor = Color.White;
            ClientSize = new Size(380, 170);
            Controls.Add(lblProgram);
            Controls.Add(lblVersiyon);
            Controls.Add(lblYukleniyor);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmAcilis";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += new System.EventHandler(frmAcilis_Load);
            ResumeLayout(false);
        }
    }
}
