using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace QuariDor
{
	[DesignerGenerated()]
	public partial class FrmTarama : Form
	{

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			label1 = new Label();
			CmbTarayici = new ComboBox();
			lblSayfa = new Label();
			CmdTara = new Button();
			CmdTara.Click += new EventHandler(CmdTara_Click);
			CmdIptal = new Button();
			CmdIptal.Click += new EventHandler(CmdIptal_Click);
			SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(8, 15);
			label1.Name = "label1";
			label1.Size = new Size(72, 18);
			label1.TabIndex = 0;
			label1.Text = "Tarayıcı:";
			// 
			// CmbTarayici
			// 
			CmbTarayici.DropDownStyle = ComboBoxStyle.DropDownList;
			CmbTarayici.FormattingEnabled = true;
			CmbTarayici.Location = new Point(86, 12);
			CmbTarayici.Name = "CmbTarayici";
			CmbTarayici.Size = new Size(386, 26);
			CmbTarayici.TabIndex = 1;
			// 
			// lblSayfa
			// 
			lblSayfa.Location = new Point(8, 52);
			lblSayfa.Name = "lblSayfa";
			lblSayfa.Size = new Size(464, 24);
			lblSayfa.TabIndex = 2;
			lblSayfa.Text = "Taranan sayfa: 0";
			// 
			// CmdTara
			// 
			CmdTara.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
			CmdTara.Location = new Point(268, 86);
			CmdTara.Margin = new Padding(4, 3, 4, 3);
			CmdTara.Name = "CmdTara";
			CmdTara.Size = new Size(100, 40);
			CmdTara.TabIndex = 3;
			CmdTara.Text = "Tara";
			CmdTara.UseVisualStyleBackColor = true;
			// 
			// CmdIptal
			// 
			CmdIptal.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
			CmdIptal.Location = new Point(372, 86);
			CmdIptal.Margin = new Padding(4, 3, 4, 3);
			CmdIptal.Name = "CmdIptal";
			CmdIptal.Size = new Size(100, 40);
			CmdIptal.TabIndex = 4;
			CmdIptal.Text = "İptal";
			CmdIptal.UseVisualStyleBackColor = true;
			// 
			// FrmTarama
			// 
			AcceptButton = CmdTara;
			AutoScaleDimensions = new SizeF(9f, 18f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = CmdIptal;
			ClientSize = new Size(484, 136);
			Controls.Add(label1);
			Controls.Add(CmbTarayici);
			Controls.Add(lblSayfa);
			Controls.Add(CmdTara);
			Controls.Add(CmdIptal);
			Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Margin = new Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmTarama";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Tarayıcıdan Oku";
			Load += new EventHandler(FrmTarama_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		private Label label1;
		internal ComboBox CmbTarayici;
		internal Label lblSayfa;
		internal Button CmdTara;
		internal Button CmdIptal;
	}
}
