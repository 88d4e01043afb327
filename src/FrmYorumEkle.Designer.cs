using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace QuariDor
{
	[DesignerGenerated()]
	public partial class FrmYorumEkle : Form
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmYorumEkle));
			DgvYorum = new DataGridView();
			DgvYorum_ID = new DataGridViewTextBoxColumn();
			DgvYorum_IlkDeger = new DataGridViewTextBoxColumn();
			DgvYorum_SonDeger = new DataGridViewTextBoxColumn();
			DgvYorum_Yorum = new DataGridViewTextBoxColumn();
			cmdKapat = new Button();
			cmdKapat.Click += new EventHandler(CmdKapat_Click);
			cmdKaydet = new Button();
			cmdKaydet.Click += new EventHandler(CmdKaydet_Click);
			CmbFormul = new ComboBox();
			CmbFormul.SelectedIndexChanged += new EventHandler(CmbFormul_SelectedIndexChanged);
			label1 = new Label();
			CmdTumFormullereUygula = new Button();
			CmdTumFormullereUygula.Click += new EventHandler(CmdTumFormullereUygula_Click);
			((System.ComponentModel.ISupportInitialize)DgvYorum).BeginInit();
			SuspendLayout();
			// 
			// DgvYorum
			// 
			DgvYorum.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			DgvYorum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			DgvYorum.Columns.AddRange(new DataGridViewColumn[] { DgvYorum_ID, DgvYorum_IlkDeger, DgvYorum_SonDeger, DgvYorum_Yorum });
			DgvYorum.Location = new Point(11, 44);
			DgvYorum.Name = "DgvYorum";
			DgvYorum.Size = new Size(534, 314);
			DgvYorum.TabIndex = 39;
			// 
			// DgvYorum_ID
			// 
			DgvYorum_ID.HeaderText = "ID";
			DgvYorum_ID.Name = "DgvYorum_ID";
			DgvYorum_ID.Visible = false;
			// 
			// DgvYorum_IlkDeger
			// 
			DgvYorum_IlkDeger.HeaderText = "İlk Değer";
			DgvYorum_IlkDeger.Name = "DgvYorum_IlkDeger";
			DgvYorum_IlkDeger.Resizable = DataGridViewTriState.True;
			DgvYorum_IlkDeger.SortMode = DataGridViewColumnSortMode.NotSortable;
			DgvYorum_IlkDeger.Width = 50;
			// 
			// DgvYorum_SonDeger
			// 
			DgvYorum_SonDeger.HeaderText = "Son Değer";
			DgvYorum_SonDeger.Name = "DgvYorum_SonDeger";
			DgvYorum_SonDeger.Width = 50;
			// 
			// DgvYorum_Yorum
			// 
			DgvYorum_Yorum.HeaderText = "Yorum";
			DgvYorum_Yorum.Name = "DgvYorum_Yorum";
			DgvYorum_Yorum.Width = 350;
			// 
			// cmdKapat
			// 
			cmdKapat.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
			cmdKapat.Image = (Image)resources.GetObject("cmdKapat.Image");
			cmdKapat.Location = new Point(336, 363);
			cmdKapat.Margin = new Padding(4, 3, 4, 3);
			cmdKapat.Name = "cmdKapat";
			cmdKapat.Size = new Size(96, 48);
			cmdKapat.TabIndex = 38;
			cmdKapat.Text = "Kapat";
			cmdKapat.TextImageRelation = TextImageRelation.ImageBeforeText;
			cmdKapat.UseVisualStyleBackColor = true;
			// 
			// cmdKaydet
			// 
			cmdKaydet.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)162);
			cmdKaydet.Image = (Image)resources.GetObject("cmdKaydet.Image");
			cmdKaydet.Location = new Point(440, 363);
			cmdKaydet.Margin = new Padding(4, 3, 4, 3);
			cmdKaydet.Name = "cmdKaydet";
			cmdKaydet.Size = new Size(102, 48);
			cmdKaydet.TabIndex = 37;
			cmdKaydet.Text = "Kaydet";
			cmdKaydet.TextImageRelation = TextImageRelation.ImageBeforeText;
			cmdKaydet.UseVisualStyleBackColor = true;
			// 
			// CmbFormul
			// 
			CmbFormul.DropDownStyle = ComboBoxStyle.DropDownList;
			CmbFormul.FormattingEnabled = true;
			CmbFormul.Location = new Point(76, 12);
			CmbFormul.Name = "CmbFormul";
			CmbFormul.Size = new Size(469, 26);
			CmbFormul.TabIndex = 40;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(8, 15);
			label1.Name = "label1";
			label1.Size = new Size(59, 18);
			label1.TabIndex = 41;
			label1.Text = "Formül:";
			// 
			// CmdTumFormullereUygula
			// 
			CmdTumFormullereUygula.Location = new Point(13, 365);
			CmdTumFormullereUygula.Name = "CmdTumFormullereUygula";
			CmdTumFormullereUygula.Size = new Size(148, 46);
			CmdTumFormullereUygula.TabIndex = 42;
			CmdTumFormullereUygula.Text = "Bu Yapıyı Tüm Formüllere Uygula";
			CmdTumFormullereUygula.UseVisualStyleBackColor = true;
			// 
			// FrmYorumEkle
			// 
			AutoScaleDimensions = new SizeF(9f, 18f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(552, 415);
			Controls.Add(CmdTumFormullereUygula);
			Controls.Add(label1);
			Controls.Add(DgvYorum);
			Controls.Add(cmdKapat);
			Controls.Add(cmdKaydet);
			Controls.Add(CmbFormul);
			Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Margin = new Padding(4);
			MinimizeBox = false;
			Name = "FrmYorumEkle";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Yorumlar";
			FormClosed += new FormClosedEventHandler(FrmYorumEkle_FormClosed);
			Load += new EventHandler(FrmYorumEkle_Load);
			((System.ComponentModel.ISupportInitialize)DgvYorum).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private DataGridView DgvYorum;
		internal Button cmdKapat;
		internal Button cmdKaydet;
		private ComboBox CmbFormul;
		private Label label1;
		private DataGridViewTextBoxColumn DgvYorum_ID;
		private DataGridViewTextBoxColumn DgvYorum_IlkDeger;
		private DataGridViewTextBoxColumn DgvYorum_SonDeger;
		private DataGridViewTextBoxColumn DgvYorum_Yorum;
		private Button CmdTumFormullereUygula;
	}
}
