/*
 * Imports participant rows from the first worksheet of an Excel file into the SabitListe table,
 * and can also open a blank Excel workbook whose header row names the columns the import reads.
 * The file path comes from the text box, which is filled from the saved setting on load or from
 * the open-file dialog through its FileOk handler. The import starts Excel through COM and waits
 * for it to report Ready. For each row it deletes and then inserts the record keyed by KurumKodu
 * and KatilimciNo. It then quits Excel, stores the path, refreshes the open FrmSabitListe form and
 * closes, and closing this form enables FrmSabitListe again.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace QuariDor.SabitListe
{
    public partial class FrmExcel
    {
        /// <summary>
        /// Set to 0 before the dialog opens; the FileOk handler copies the chosen path into the
        /// text box only while it is 0.
        /// </summary>
        private int ExcelDosyaTuru;

        public FrmExcel()
        {
            InitializeComponent();
        }

        private void FrmExcel_Load(object sender, EventArgs e)
        {
            // Restores the last path stored by cmdTamam_Click, which writes it only after an
            // import has run to the end.
            txtDosya.Text = QuariDor.Properties.Settings.Default.ExcelSonDosya;
        }

        private void cmdDosya_Click(object sender, EventArgs e)
        {
            ExcelDosyaTuru = 0;
            // The dialog result is ignored; the path reaches txtDosya through ofdExcel_FileOk,
            // which runs only when the user confirms a file.
            ofdExcel.ShowDialog();
        }

        private void ofdExcel_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ExcelDosyaTuru == 0)
            {
                txtDosya.Text = ofdExcel.FileName;
            }
        }

        private void cmdIptal_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdTamam_Click(object sender, EventArgs e)
        {
            // Rejects an empty or very short entry such as "C:" before the existence check, so
            // Excel is never started for it.
            if (txtDosya.Text.Length < 3)
            {
                Interaction.MsgBox("Lütfen excel dosyasını seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            else if (System.IO.File.Exists(txtDosya.Text) == false)
            {
                Interaction.MsgBox("Belirtilen dosya bulunamıyor.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }

            Cursor = Cursors.WaitCursor;
            Microsoft.Office.Interop.Excel.Application exc = null;
            // The "as" cast yields null when the created object is not an Excel Application.
            // Without Excel the start throws, and exc stays null.
            try
            {
                exc = Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"))) as Microsoft.Office.Interop.Excel.Application;
            }
            catch (Exception)
            {
            }
            // If Excel is not installed, display a message box.
            if (exc == null)
            {
                // Restores the cursor set above, because this early return skips the reset at the
                // end of the method.
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Bilgisayarınızda Excel yüklü değil.", "Excel", MessageBoxButtons.OK);
                return;
            }

            // Open an Excel file.
            Microsoft.Office.Interop.Excel.Workbook workbook = exc.Workbooks.Open(txtDosya.Text);

            // Wait up to 10 seconds for Excel to report Ready before reading cells. On timeout,
            // close the file, quit Excel, release the COM objects and abort.
            DateTime ts = DateTime.Now;
            while (true)
            {
                // Sleeping 1 ms per pass keeps the loop from spinning, but it runs on the UI
                // thread, so the form does not repaint while it waits.
                Thread.Sleep(1);
                if (DateTime.Now.Subtract(ts).TotalSeconds > 10)
                {
                    workbook.Close(false);
                    exc.Quit();
                    Marshal.ReleaseComObject(exc);
                    Marshal.ReleaseComObject(workbook);
                    exc = null;
                    MessageBox.Show(this, "Excel açılamıyor.", "Uyarı");
                    return;
                }
                if (exc.Ready)
                {
                    break;
                }
            }

            // Access the first worksheet of the workbook. Note that the Worksheets collection is 1-based.
            Microsoft.Office.Interop.Excel.Worksheet sheet = workbook.Worksheets[1];
            Cursor = Cursors.WaitCursor;
            // Row 1 holds the headers, so pass s reads sheet row s + 1: s = 1 reads row 2 and s =
            // 5000 reads row 5001, the most rows imported. The loop stops at the first row whose
            // column A is empty.
            for (int s = 1; s <= 5000; s++)
            {
                if (sheet.Cells[s + 1, 1] == null || sheet.Cells[s + 1, 1].Text == "")
                {
                    break;
                }
                string AdiSoyadi;
                // Checked means column D holds the full name; otherwise the trimmed D and E cells
                // are joined with one space, so "Ali" and "Yılmaz" give "Ali Yılmaz".
                if (chkAdiSoyadi.Checked)
                {
                    AdiSoyadi = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 4].Text));
                }
                else
                {
                    AdiSoyadi = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 4].Text)) + " " + Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 5].Text));
                }
                // Keeps only the first 50 characters, so a 60-character name is stored as
                // characters 0 to 49.
                if (AdiSoyadi.Length > 50)
                    AdiSoyadi = AdiSoyadi.Substring(0, 50);
                string KimlikNo = "";
                string TelNo = "";
                int Yas = 0;
                string Meslek = "";
                string Email = "";
                string Cinsiyet = "";
                // Columns F, G, H, K and J give the identity number, phone, gender, e-mail and
                // occupation, in line with the template headers written by cmdSablon_Click.
                KimlikNo = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 6].Text));
                TelNo = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 7].Text));
                Cinsiyet = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 8].Text));
                Email = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 11].Text));
                Meslek = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 10].Text));
                string Grup = "";
                string AltGrup = "";
                Grup = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 2].Text));
                AltGrup = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 3].Text));
                if (Information.IsNumeric(Strings.Trim(sheet.Cells[s + 1, 9].Text)))
                {
                    Yas = Conversions.ToInteger(Strings.Trim(sheet.Cells[s + 1, 9].Text));
                }
                string KatilimciNo = Conversions.ToString(Strings.Trim(sheet.Cells[s + 1, 1].Text));
                string cmd = "";
                // Deleting any record with this institution code and participant number before
                // inserting makes the import replace rather than duplicate. If the sheet lists the
                // same KatilimciNo twice, the later row is the one kept.
                cmd = "Delete from SabitListe where KurumKodu=@KurumKodu and KatilimciNo=@KatilimciNo";
                // Runs on the shared MyFunctions.MyConn connection, which ExecuteNonQuery needs to
                // be open already.
                var cmdD = new SqlCommand(cmd, MyFunctions.MyConn);
                cmdD.Parameters.AddWithValue("@KurumKodu", MyFunctions.MyKurumKodu);
                cmdD.Parameters.AddWithValue("@KatilimciNo", KatilimciNo);
                cmdD.ExecuteNonQuery();
                cmd = "Insert into SabitListe (KatilimciNo,AdiSoyadi,Grup,AltGrup,KurumKodu,KimlikNo,TelNo,Cinsiyet,Yas,Meslek,Email) values (@KatilimciNo,@AdiSoyadi,@Grup,@AltGrup,@KurumKodu,@KimlikNo,@TelNo,@Cinsiyet,@Yas,@Meslek,@Email)";
                var comm = new SqlCommand(cmd, MyFunctions.MyConn);
                comm.Parameters.AddWithValue("@KatilimciNo", KatilimciNo);
                comm.Parameters.AddWithValue("@AdiSoyadi", AdiSoyadi);
                comm.Parameters.AddWithValue("@Grup", Grup);
                comm.Parameters.AddWithValue("@AltGrup", AltGrup);
                comm.Parameters.AddWithValue("@KurumKodu", MyFunctions.MyKurumKodu);
                comm.Parameters.AddWithValue("@KimlikNo", KimlikNo);
                comm.Parameters.AddWithValue("@TelNo", TelNo);
                comm.Parameters.AddWithValue("@Yas", Yas);
                comm.Parameters.AddWithValue("@Meslek", Meslek);
                comm.Parameters.AddWithValue("@Cinsiyet", Cinsiyet);
                comm.Parameters.AddWithValue("@Email", Email);
                comm.ExecuteNonQuery();
                // Shows the name of the row just stored as progress; the label is cleared once the
                // loop ends.
                lblDurum.Text = AdiSoyadi;
            }

            lblDurum.Text = "";
            // Clean up
            workbook.Close(false);
            exc.Quit();
            Marshal.ReleaseComObject(exc);
            Marshal.ReleaseComObject(workbook);
            Marshal.ReleaseComObject(sheet);
            // Writing the path only here, after the whole sheet is processed, means a failed or
            // cancelled import leaves the previous value in place.
            QuariDor.Properties.Settings.Default.ExcelSonDosya = txtDosya.Text;
            // Finds the open form named FrmSabitListe among the application's forms, calls its two
            // refresh methods with "Tümü", and sets its TsOgrenci_Sinif text to the same value.
            FrmSabitListe f = (FrmSabitListe)System.Windows.Forms.Application.OpenForms.OfType<Form>().Where((Form fm) => fm.Name == "FrmSabitListe").FirstOrDefault();
            f.sbSinifGoster("Tümü", "Tümü");
            f.sbSinifYenile(true);
            f.TsOgrenci_Sinif.Text = "Tümü";
            Cursor = Cursors.Default;
            Close();
        }

        private void cmdSablon_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application exc = null;
            exc = Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"))) as Microsoft.Office.Interop.Excel.Application;
            // If Excel is not installed, display a message box.
            if (exc == null)
            {
                MessageBox.Show(this, "Bilgisayarınızda Excel yüklü değil.", "Excel", MessageBoxButtons.OK);
                return;
            }
            // Open an Excel file.
            Cursor = Cursors.WaitCursor;
            // Adds a new blank workbook instead of opening a file; its active sheet receives the
            // header row.
            Microsoft.Office.Interop.Excel.Workbook workbook = exc.Workbooks.Add();

            // Access the first worksheet of the workbook. Note that the Worksheets collection  is 1-based.
            Microsoft.Office.Interop.Excel.Worksheet sheet = workbook.ActiveSheet;

            // Write something to the A1 cell of the worksheet.
            sheet.Range["A1"].Value = "Katılımcı No";
            // Headers A to K follow the column order cmdTamam_Click reads. D holds the whole name
            // when names share one cell, and E is then left empty.
            sheet.Range["B1"].Value = "Grup";
            sheet.Range["C1"].Value = "Alt Grup";
            sheet.Range["D1"].Value = "Adı (Adı Soyadı)";
            sheet.Range["E1"].Value = "Soyadı";
            sheet.Range["F1"].Value = "Kimlik No";
            sheet.Range["G1"].Value = "Tel. No";
            sheet.Range["H1"].Value = "Cinsiyet";
            sheet.Range["I1"].Value = "Yaş";
            sheet.Range["J1"].Value = "Meslek";
            sheet.Range["K1"].Value = "E-Mail";

            // Make the Excel Visible to the user.
            DateTime ts;
            // Showing Excel hands the unsaved template to the user; neither the timeout branch nor
            // the normal path closes the workbook or quits Excel.
            exc.Visible = true;
            ts = DateTime.Now;
            while (true)
            {
                Thread.Sleep(1);
                if (DateTime.Now.Subtract(ts).TotalSeconds > 10)
                {
                    // On timeout only the COM references are released, and Excel stays open and
                    // visible.
                    Marshal.ReleaseComObject(exc);
                    Marshal.ReleaseComObject(workbook);
                    exc = null;
                    MessageBox.Show(this, "Excel açılamıyor.", "Uyarı");
                    return;
                }
                if (exc.Ready)
                {
                    break;
                }
            }

            // Clean up
            Marshal.ReleaseComObject(exc);
            Marshal.ReleaseComObject(workbook);
            Marshal.ReleaseComObject(sheet);
            Cursor = Cursors.Default;
        }

        private void FrmExcel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Looks up FrmSabitListe by name among open forms and enables it again, whether this
            // form closed after an import, by Cancel or by the window's close button.
            System.Windows.Forms.Application.OpenForms["FrmSabitListe"].Enabled = true;
        }
    }
}
