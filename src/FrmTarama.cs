using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Saraff.Twain;

namespace QuariDor
{
	/// <summary>
	/// Scans sheets from a scanner source. Each page is saved as an image file in a new folder of
	/// its own, and the files' full paths, joined with commas, go into MyFunctions.TaramaDosyalari;
	/// it stays "" when nothing was scanned (cancelled, no scanner, or a failure).
	/// </summary>
	public partial class FrmTarama : Form
	{
		public FrmTarama()
		{
			InitializeComponent();
		}

		private void FrmTarama_Load(object sender, EventArgs e)
		{
			MyFunctions.TaramaDosyalari = "";
			CmbTarayici.Items.Clear();
			foreach (TarayiciKaynagi Kaynak in TarayiciKaynaklari.Listele())
				CmbTarayici.Items.Add(Kaynak);
			if (CmbTarayici.Items.Count == 0)
			{
				MessageBox.Show(this, "Bilgisayarınızda tarayıcı bulunamadı.", "Uyarı", MessageBoxButtons.OK);
				// Closing in Load ends the dialog before it is shown.
				Close();
				return;
			}
			CmbTarayici.SelectedIndex = 0;
		}

		private void CmdTara_Click(object sender, EventArgs e)
		{
			if (CmbTarayici.SelectedIndex == -1)
			{
				MessageBox.Show(this, "Lütfen bir tarayıcı seçiniz.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			// Every scan gets a new folder, so the files of an earlier scan (which the reading may
			// still hold open) are never overwritten.
			string Klasor = Path.Combine(Path.GetTempPath(), "QuariDor", "Tarama" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));

			var Dosyalar = new List<string>();
			Cursor = Cursors.WaitCursor;
			CmdTara.Enabled = false;
			try
			{
				Directory.CreateDirectory(Klasor);
				var Kaynak = (TarayiciKaynagi)CmbTarayici.SelectedItem;
				foreach (Image Sayfa in Kaynak.Tara())
				{
					string Dosya = Path.Combine(Klasor, "Sayfa" + (Dosyalar.Count + 1).ToString("000") + ".png");
					using (Sayfa)
						Sayfa.Save(Dosya, ImageFormat.Png);
					Dosyalar.Add(Dosya);
					lblSayfa.Text = "Taranan sayfa: " + Dosyalar.Count.ToString();
					lblSayfa.Refresh();
				}
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				CmdTara.Enabled = true;
				MessageBox.Show(this, "Tarama sırasında hata oluştu: " + ex.Message, "Uyarı", MessageBoxButtons.OK);
				return;
			}
			Cursor = Cursors.Default;
			CmdTara.Enabled = true;

			if (Dosyalar.Count == 0)
			{
				MessageBox.Show(this, "Tarayıcıdan hiç sayfa alınamadı. Kağıtları yerleştirip tekrar deneyiniz.", "Uyarı", MessageBoxButtons.OK);
				return;
			}

			MyFunctions.TaramaDosyalari = string.Join(",", Dosyalar);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CmdIptal_Click(object sender, EventArgs e)
		{
			MyFunctions.TaramaDosyalari = "";
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
