/*
 * Handles the record grid's commands in the main form: exporting selected participants to a
 * fixed-width text file or to an Excel sheet, saving cell edits to Katilimcilar and
 * KatilimciCevaplar, zero-padding participant numbers, merging duplicate participants, filling
 * answers from SabitListe and reloading the grid. Question metadata comes from
 * MyFunctions.MyBolumTable, and all SQL runs on the shared connection MyFunctions.MyConn. A
 * multi-part answer is one Cevap string cut into 40-character slots, and both the text export and
 * the cell editor depend on that layout. Longer loops drive prbDurum as a progress bar and show
 * the wait cursor.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using QuariDor;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic.FileIO;
using System.Threading;
namespace QuariDor
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Builds one fixed-width line for each selected grid row and writes the lines to a text
        /// file the user picks. It first measures a width for every question or sub-answer across
        /// all participants. It then formats each participant's answers to those widths, so the
        /// fields line up from one line to the next.
        /// </summary>
        private void CmdTxtAktar_Click(object sender, EventArgs e)
        {
            if (dgvAnket.Rows.Count == 0)
                return;

            if (dgvAnket.SelectedRows.Count == 0)
            {
                Interaction.MsgBox("Lütfen metin belgesine aktaracağınız kayıtları seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Metin Dosyası|*.txt";

            if (fileDialog.ShowDialog() != DialogResult.OK | fileDialog.FileName == null)
                return;
            // data holds one output line per selected row, and index i fills it in the order the
            // rows are visited.
            string[] data = new string[dgvAnket.SelectedRows.Count];
            int i = 0;
            prbDurum.Maximum = dgvAnket.SelectedRows.Count;
            prbDurum.Value = 0;
            Cursor = Cursors.WaitCursor;

            string _sql;
            SqlDataAdapter da;

            // dt has one table per MyBolumTable row, in the same order. Index a walks both in the
            // width pass and again in the writing pass. Each table maps a sub-answer number
            // (SoruNo) to its width (Uzunluk).
            DataTable[] dt = new DataTable[MyFunctions.MyBolumTable.Rows.Count];
            int a = 0;
            foreach (DataRow r in MyFunctions.MyBolumTable.Rows)
            {
                dt[a] = new DataTable();
                dt[a].Columns.Add("SoruNo", typeof(System.Int32));
                dt[a].Columns.Add("Uzunluk", typeof(System.Int32));

                // For SoruTuru 0 the width is the longest whole Cevap of that question across all
                // participants, stored as a single row.
                if (r.Field<int>("SoruTuru") == 0)
                {
                    _sql = "Select max(LEN(Cevap)) from KatilimciCevaplar where SoruId=" + r.Field<long>("Id");

                    da = new SqlDataAdapter(_sql, MyFunctions.MyConn);
                    DataTable _DataTable = new DataTable();
                    da.Fill(_DataTable);
                    dt[a].Rows.Add(new object[] { });
                    dt[a].Rows[0]["SoruNo"] = 1;
                    // No answer yet gives NULL, and then the width is 0.
                    dt[a].Rows[0]["Uzunluk"] = _DataTable.Rows[0].Field<long?>(0) ?? 0L;
                }
                else
                {
                    for (int j = 1; j <= r.Field<int>("SoruSayisi"); j++)
                    {
                        // Other question types keep SoruSayisi sub-answers in 40-character slots,
                        // and slot j starts at character (j - 1) * 40 + 1. For j = 3 that is
                        // substring(Cevap, 81, 40). The width is the longest right-trimmed text
                        // found in that slot.
                        _sql = "Select max(LEN(rtrim(substring(Cevap," + ((j - 1) * 40 + 1).ToString() + ",40)))) from KatilimciCevaplar where SoruId=" + r.Field<long>("Id");
                        da = new SqlDataAdapter(_sql, MyFunctions.MyConn);
                        DataTable _DataTable = new DataTable();
                        da.Fill(_DataTable);
                        dt[a].Rows.Add(new object[] { });

                        dt[a].Rows[j - 1]["SoruNo"] = j;
                        // An all-blank slot, or one with no answer yet (NULL), still gets width 1,
                        // so every sub-answer keeps a column in the text file.
                        dt[a].Rows[j - 1]["Uzunluk"] = (_DataTable.Rows[0].Field<long?>(0) ?? 0L) == 0L ? 1L : _DataTable.Rows[0].Field<long>(0);
                    }
                }
                a += 1;
            }

            foreach (DataGridViewRow row in dgvAnket.SelectedRows)
            {
                // Each line starts with the participant number, formatted by fncTxVeriDonustur
                // with kind 1 and width 11, followed by a space.
                data[i] = MyFunctions.fncTxVeriDonustur(1, row.Cells["KatilimciNo"].Value.ToString(), 11) + " ";
                a = 0;
                foreach (DataRow r in MyFunctions.MyBolumTable.Rows)
                {

                    // One query per participant and question fetches the stored answer, and only
                    // the first returned row is used.
                    _sql = "Select Cevap from KatilimciCevaplar where KatilimciId=" + row.Cells["Id"].Value + " And SoruId=" + r.Field<long>("Id");
                    da = new SqlDataAdapter(_sql, MyFunctions.MyConn);
                    DataTable _DataTable = new DataTable();
                    da.Fill(_DataTable);
                    if (_DataTable.Rows.Count > 0)
                    {
                        if (r.Field<int>("SoruTuru") == 0)
                        {
                            // A whole answer is passed with kind 1 when its text is numeric and
                            // kind 2 otherwise, at the width measured above.
                            data[i] += MyFunctions.fncTxVeriDonustur(Information.IsNumeric(_DataTable.Rows[0].Field<string>("Cevap")) ? 1 : 2, _DataTable.Rows[0].Field<string>("Cevap"), dt[a].Rows[0].Field<int>("Uzunluk"));
                        }
                        else
                        {
                            for (int j = 1; j <= r.Field<int>("SoruSayisi"); j++)
                            {
                                string z = "";
                                // Each 40-character slot is cut out at (j - 1) * 40, trimmed and
                                // formatted with kind 2 at that slot's width. A 3-part answer
                                // therefore adds three fields with no separator between them.
                                // Cevap must be at least SoruSayisi * 40 characters long, or
                                // Substring throws.
                                z = MyFunctions.fncTxVeriDonustur(2, Strings.Trim(_DataTable.Rows[0].Field<string>("Cevap").Substring((j - 1) * 40, 40)), dt[a].Rows[j - 1].Field<int>("Uzunluk"));
                                data[i] += z;
                            }
                        }
                    }
                    else
                    {
                        // A participant with no answer row for this question gets blanks of the
                        // computed widths, so the following fields keep their places.
                        for (int j = 1; j <= r.Field<int>("SoruSayisi"); j++)
                            data[i] += new string(' ', dt[a].Rows[j - 1].Field<int>("Uzunluk"));
                    }

                    // One space separates a question's fields from the next question's.
                    data[i] += " ";
                    a += 1;
                }
                i += 1;
                prbDurum.Value += 1;
            }

            // The target file is removed first, and WriteAllLines then writes data with one entry
            // per selected row.
            if (File.Exists(fileDialog.FileName))
                File.Delete(fileDialog.FileName);

            File.WriteAllLines(fileDialog.FileName, data);

            Cursor = Cursors.Default;
            prbDurum.Value = 0;
            Interaction.MsgBox("Aktarım tamamlanmıştır.", MsgBoxStyle.OkOnly, "İşlem");
        }

        /// <summary>
        /// Saves an edited cell straight to the database, and the column name chooses what changes.
        /// KatilimciNo updates the participant row. A name with an underscore replaces one slot of
        /// a multi-part answer. Any other name is read as a question id whose whole answer is
        /// replaced.
        /// </summary>
        private void DgvAnket_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            string _sql = "";
            SqlCommand myCommand;
            if (dgvAnket.Columns[e.ColumnIndex].Name == "KatilimciNo")
            {

                // The new number goes in as a parameter, and the grid's Id cell selects the
                // participant row.
                _sql = "Update Katilimcilar set KatilimciNo=@KatilimciNo where Id=" + dgvAnket.CurrentRow.Cells["Id"].Value;

                myCommand = new SqlCommand(_sql, MyFunctions.MyConn);
                myCommand.Parameters.AddWithValue("@KatilimciNo", dgvAnket.Rows[e.RowIndex].Cells["KatilimciNo"].Value);
                myCommand.ExecuteNonQuery();
                Cursor = Cursors.Default;
            }
            else
            {
                long SoruId = 0L;
                int AltCevapNo = 0;
                if (dgvAnket.Columns[e.ColumnIndex].Name.Contains("_") == true)
                {
                    // Sub-answer columns are named SoruId_AltCevapNo. A name without an underscore is
                    // the id of a whole-answer question.
                    var _arr = dgvAnket.Columns[e.ColumnIndex].Name.Split('_');

                    // Column "27_3", for example, gives SoruId 27 and AltCevapNo 3. A part that
                    // isn't a whole number makes Convert.ToInt32 throw.
                    SoruId = Convert.ToInt32(_arr[0]);
                    AltCevapNo = Convert.ToInt32(_arr[1]);
                    _sql = "Select * from KatilimciCevaplar where KatilimciId=" + dgvAnket.Rows[e.RowIndex].Cells["Id"].Value + " and SoruId=" + SoruId;
                    SqlDataAdapter da = new SqlDataAdapter(_sql, MyFunctions.MyConn);
                    DataTable _DataTable = new DataTable();
                    da.Fill(_DataTable);

                    // The slot update can only change an existing answer row, so a participant
                    // with no row for this question first gets one.
                    if (_DataTable.Rows.Count == 0)
                    {
                        _sql = "insert into KatilimciCevaplar(AnketId,UygulamaId,KatilimciId,SoruId,Cevap) values(" + MyFunctions.AnketId + "," + MyFunctions.UygulamaId + "," + dgvAnket.Rows[e.RowIndex].Cells["Id"].Value + "," + SoruId + ",@Cevap)";

                        // The default Cevap is the question's Bos value. For any SoruTuru other
                        // than 0 it is replaced by blanks.
                        var Cevap = MyFunctions.MyBolumTable.Select("Id=" + SoruId).FirstOrDefault().Field<string>("Bos");

                        if (MyFunctions.MyBolumTable.Select("Id=" + SoruId).FirstOrDefault().Field<int>("SoruTuru") != 0)
                        {
                            Cevap = "";
                            // Builds SoruSayisi * 40 spaces. Each pass adds a space and then pads
                            // to 40 * j, so SoruSayisi 3 gives 120 spaces, one empty slot per
                            // sub-answer.
                            for (int j = 1; j <= MyFunctions.MyBolumTable.Select("Id=" + SoruId).FirstOrDefault().Field<int>("SoruSayisi"); j++)
                            {
                                Cevap += " ";
                                while (Cevap.Length < 40 * j)
                                    Cevap += " ";
                            }
                        }


                        myCommand = new SqlCommand(_sql, MyFunctions.MyConn);
                        myCommand.Parameters.AddWithValue("@Cevap", Cevap);
                        try
                        {
                            myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // A failed insert shows the error, resets the cursor and returns
                            // without trying the slot update.
                            MessageBox.Show(this, "Beklenmedik bir hata oluştu.\r\n" + ex.Message.ToString(), "Uyarı");
                            Cursor = Cursors.Default;
                            return;
                        }
                    }

                    // The question row supplies SoruSayisi, which decides whether a tail is kept
                    // after the slot. For slot 1 of 3 the update is
                    // @Cevap+Substring(Cevap,41,DATALENGTH(Cevap)-40). For slot 3 of 3 it is
                    // Substring(Cevap,1,80)+@Cevap.
                    var _soru = MyFunctions.MyBolumTable.Select("Id=" + SoruId).FirstOrDefault();
                    // A multi-part answer keeps each sub-answer in a 40-character slot, and AltCevapNo
                    // is the 1-based slot number. The update rebuilds Cevap from three parts: the
                    // text before the slot, the new 40 characters, and the text after the slot.
                    // For AltCevapNo=2 of 3 it runs
                    // Substring(Cevap,1,40)+@Cevap+Substring(Cevap,81,DATALENGTH(Cevap)-80). The
                    // first slot has no prefix part and the last slot has no tail part.
                    _sql = "Update KatilimciCevaplar set Cevap=" + (AltCevapNo > 1 ? "Substring(Cevap,1," + ((AltCevapNo - 1) * 40) + ")+" : "") + "@Cevap" + (AltCevapNo < _soru.Field<int>("SoruSayisi") ? "+Substring(Cevap," + ((AltCevapNo) * 40 + 1) + ",DATALENGTH(Cevap)-" + ((AltCevapNo) * 40) + ")" : "") + " where KatilimciId=" + dgvAnket.Rows[e.RowIndex].Cells["Id"].Value + " and SoruId=" + SoruId;
                    myCommand = new SqlCommand(_sql, MyFunctions.MyConn);

                    // The cell text is forced to exactly 40 characters, by cutting or by padding
                    // with spaces on the right, so later slots stay at their offsets. "abc"
                    // becomes "abc" followed by 37 spaces.
                    string _Cevap = dgvAnket.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    if (_Cevap.Length > 40)
                    {
                        _Cevap = _Cevap.Substring(0, 40);
                    }
                    while (_Cevap.Length < 40)
                    {
                        _Cevap += " ";
                    }

                    myCommand.Parameters.AddWithValue("@Cevap", _Cevap);
                    myCommand.ExecuteNonQuery();
                    Cursor = Cursors.Default;
                }
                else
                {
                    // A column name without an underscore must be a numeric question id. The
                    // update replaces the whole Cevap and changes nothing when the participant has
                    // no answer row for this question.
                    SoruId = Convert.ToInt32(dgvAnket.Columns[e.ColumnIndex].Name);
                    _sql = "Update KatilimciCevaplar set Cevap=@Cevap where KatilimciId = " + dgvAnket.Rows[e.RowIndex].Cells["Id"].Value + " and SoruId=" + SoruId;
                    myCommand = new SqlCommand(_sql, MyFunctions.MyConn);
                    myCommand.Parameters.AddWithValue("@Cevap", dgvAnket.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    myCommand.ExecuteNonQuery();
                    Cursor = Cursors.Default;
                }
            }

        }
        /// <summary>
        /// Copies the selected grid rows into a new Excel workbook and leaves Excel open and
        /// visible. Row 1 holds question captions and row 2 holds column headers. Each data row
        /// goes to the sheet row numbered by its grid index plus three.
        /// </summary>
        private void CmdExceleAktar_Click(object sender, EventArgs e)
        {
            if (dgvAnket.Rows.Count == 0)
                return;

            if (dgvAnket.SelectedRows.Count == 0)
            {
                Interaction.MsgBox("Lütfen Excel dosyasına aktaracağınız kayıtları seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            Cursor = Cursors.WaitCursor;
            prbDurum.Maximum = dgvAnket.SelectedRows.Count;
            prbDurum.Value = 0;

            Excel.Application myExcel = null;
            // Without Excel the start throws, and myExcel stays null.
            try
            {
                myExcel = (Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            }
            catch (Exception)
            {
            }

            if (myExcel == null)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Bilgisayarınızda Excel yüklü değil.", "Excel", MessageBoxButtons.OK);
                return;
            }

            Cursor = Cursors.WaitCursor;

            Excel.Workbook _WorkBook = myExcel.Workbooks.Add(Type.Missing);
            DateTime mynow = DateTime.Now;
            // Polls Ready every millisecond for up to 10 seconds. Past that, Excel is closed, both
            // COM objects are released and the export stops.
            do
            {
                Thread.Sleep(1);
                TimeSpan mydifference = DateTime.Now.Subtract(mynow);
                if (mydifference.TotalSeconds > 10)
                {
                    myExcel.Quit();
                    Cursor = Cursors.Default;
                    Marshal.ReleaseComObject(myExcel);
                    Marshal.ReleaseComObject(_WorkBook);
                    myExcel = null;
                    MessageBox.Show(this, "Excel açılamıyor.", "Uyarı");
                    return;
                }
            } while (!(myExcel.Ready));

            // Grid columns 0 and 1 are not exported, and grid column k goes to sheet column k - 1.
            // Column 2 therefore lands in column A, under the "Katılımcı No" header in A2.
            Excel.Worksheet sheet1 = (Excel.Worksheet)_WorkBook.ActiveSheet;
            sheet1.Range["A2"].Value = "Katılımcı No";



            // oncekiSoruId remembers the previous column's question, so the caption in row 1 is
            // written only above the first sub-answer column of each group.
            long oncekiSoruId = 0L;
            foreach (DataGridViewColumn r in dgvAnket.Columns)
            {
                // Only columns from index 3 on get a header, so column 2 keeps the A2 header
                // written above.
                if (r.Index > 2)
                {
                    if (r.Name.Contains("_") == true)
                    {
                        var _arr = r.Name.Split('_');
                        if (oncekiSoruId != Convert.ToInt32(_arr[0]))
                        {
                            try
                            {
                                // The caption is the text of the PnlBaslik label named "lbl" plus
                                // the question id. When no such label exists, Controls returns
                                // null, reading Text throws, and an empty caption is written
                                // instead.
                                sheet1.Cells[1, r.Index - 1] = PnlBaslik.Controls["lbl" + _arr[0]].Text;
                            }
                            catch
                            {
                                sheet1.Cells[1, r.Index - 1] = "";
                            }
                        }
                        oncekiSoruId = Convert.ToInt32(_arr[0]);
                    }

                    sheet1.Cells[2, r.Index - 1] = r.HeaderText;
                }
            }

            foreach (DataGridViewRow row in dgvAnket.SelectedRows)
            {
                foreach (DataGridViewColumn r in dgvAnket.Columns)
                {
                    if (r.Index > 1)
                        sheet1.Cells[row.Index + 3, r.Index - 1].Value = row.Cells[r.Index].Value;
                }
                prbDurum.Value += 1;
            }
            // Excel is made visible before the COM references are released, so the workbook stays
            // open for the user after the method returns.
            myExcel.Visible = true;
            Marshal.ReleaseComObject(myExcel);
            Marshal.ReleaseComObject(_WorkBook);
            Marshal.ReleaseComObject(sheet1);
            myExcel = null;

            Cursor = Cursors.Default;
            prbDurum.Value = 0;
        }
        /// <summary>
        /// Each CmdNumaraDuzeni handler passes its digit count, from 3 to 10, to sbNumaraDuzeni.
        /// </summary>
        private void CmdNumaraDuzeni3_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(3);
        }

        /// <summary>
        /// After a yes/no confirmation, brings the participant number of every selected row to
        /// sHane digits. Each changed number is saved to Katilimcilar and to the grid cell.
        /// </summary>
        private void sbNumaraDuzeni(int sHane)
        {
            if (dgvAnket.Rows.Count == 0)
                return;

            if (Interaction.MsgBox("Seçili tüm katılımcıların numaraları " + sHane.ToString() + " haneli olarak şekilde ayarlanacak. Bunu yapmayı gerçekten istiyor musunuz?", MsgBoxStyle.YesNo, "Uyarı") == MsgBoxResult.No)
                return;

            string s = "";
            Cursor = Cursors.WaitCursor;
            prbDurum.Maximum = dgvAnket.SelectedRows.Count;
            prbDurum.Value = 0;
            foreach (DataGridViewRow row in dgvAnket.SelectedRows)
            {
                s = row.Cells["KatilimciNo"].Value.ToString();
                int n = s.Length;
                if (n == sHane)
                {
                    prbDurum.Value += 1;
                    continue;
                }
                // A shorter number gets leading zeros, so "42" with sHane 4 becomes "0042".
                if (s.Length < sHane)
                {
                    for (int i = n; i < sHane; i++)
                        s = "0" + s;
                }
                else
                {
                    // A longer number loses leading zeros until it reaches sHane digits or a
                    // non-zero digit comes first. "000123" with 4 becomes "0123". "12345" stays as
                    // it is but is still written back.
                    for (int i = n; i > sHane; i--)
                    {
                        if (s.Substring(0, 1) == "0")
                            s = s.Substring(1, s.Length - 1);
                        else
                            break;
                    }
                }

                string _sql = "Update Katilimcilar set KatilimciNo=@KatilimciNo where Id=" + row.Cells["Id"].Value;
                SqlCommand myCommand = new SqlCommand(_sql, MyFunctions.MyConn);
                myCommand.Parameters.AddWithValue("@KatilimciNo", s);
                myCommand.ExecuteNonQuery();

                // The grid cell is updated as well, so the grid shows the new number without a
                // reload.
                row.Cells["KatilimciNo"].Value = s;

                prbDurum.Value += 1;
            }


            Cursor = Cursors.Default;
            prbDurum.Value = 0;
        }

        private void CmdNumaraDuzeni4_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(4);
        }

        private void CmdNumaraDuzeni5_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(5);
        }

        private void CmdNumaraDuzeni6_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(6);
        }

        private void CmdNumaraDuzeni7_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(7);
        }

        private void CmdNumaraDuzeni8_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(8);
        }

        private void CmdNumaraDuzeni9_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(9);
        }

        private void CmdNumaraDuzeni10_Click(object sender, EventArgs e)
        {
            sbNumaraDuzeni(10);
        }

        /// <summary>
        /// Disables this form and opens FrmTopluKayitDegistir as an owned, modeless form. Show
        /// returns at once, so this form is still disabled when the method ends.
        /// </summary>
        private void CmdTopluKayitDegistir_Click(object sender, EventArgs e)
        {
            if (dgvAnket.Rows.Count == 0)
            {
                MessageBox.Show(this, "Kayıt listesi boş.", "Uyarı");
                return;
            }


            Enabled = false;
            var frm = new FrmTopluKayitDegistir();

            frm.Show(this);
        }

        /// <summary>
        /// Merges selected participants that share a KatilimciNo under the same AnketId and the
        /// row's UygulamaId. They merge into the participant with the highest Id, keeping for each
        /// question the newest non-blank answer.
        /// </summary>
        private void CmdKayitBirlestir_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listesi boş. Lütfen önce anket ekleyiniz.", "Uyarı");
                return;
            }
            // & binds tighter than &&, so this reads as "a node is selected, and it is a root with
            // no children".
            if (TrvAnket.SelectedNode != null && TrvAnket.SelectedNode.Level == 0 & TrvAnket.SelectedNode.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Lütfen önce ankete bir uygulama ekleyiniz.", "Uyarı");
                return;
            }

            // With no node selected, ?. gives null, which is not equal to 1, so this message is
            // shown too.
            if (!(TrvAnket.SelectedNode?.Level == 1))
            {
                MessageBox.Show(this, "Lütfen bir uygulama seçiniz.", "Uyarı");
                return;
            }
            if (Interaction.MsgBox("Katılımcı numarası aynı olan seçili kayıtlar en güncel verilere göre birleştirecek. Bunu yapmayı gerçekten istiyor musunuz?", MsgBoxStyle.YesNo, "Kayıt Birleştirme") == MsgBoxResult.No)
                return;

            Cursor = Cursors.WaitCursor;
            prbDurum.Maximum = dgvAnket.SelectedRows.Count;
            prbDurum.Value = 0;

            string _sql;
            SqlDataAdapter da;
            foreach (DataGridViewRow row in dgvAnket.SelectedRows)
            {
                // The query is ordered by Id descending, so row 0 is the participant that survives
                // the merge.
                _sql = "Select * from Katilimcilar where AnketId=" + MyFunctions.AnketId + " and UygulamaId=" + row.Cells["UygulamaId"].Value + " and KatilimciNo=@KatilimciNo order by Id Desc";
                da = new SqlDataAdapter(_sql, MyFunctions.MyConn);
                da.SelectCommand.Parameters.AddWithValue("@KatilimciNo", Convert.ToString(row.Cells["KatilimciNo"].Value));
                DataTable _DataTable = new DataTable();
                da.Fill(_DataTable);

                string mIDs = "";
                // A single match leaves nothing to merge. A second selected row with the same
                // number also finds only one match once the first has been merged.
                if (_DataTable.Rows.Count > 1)
                {
                    foreach (DataRow rd in _DataTable.Rows)
                        mIDs += Interaction.IIf(mIDs.Length > 0, ",", "").ToString() + rd.Field<long>("Id");
                    foreach (DataRow rb in MyFunctions.MyBolumTable.Rows)
                    {
                        // DATALENGTH(Ltrim(Cevap)) > 0 leaves out blank answers. Row 0 of the
                        // descending result is then the answer with the highest Id among all the
                        // duplicates.
                        _sql = "Select * from KatilimciCevaplar where KatilimciId in (" + mIDs + ") and SoruId=" + rb.Field<long>("Id") + " and DATALENGTH(Ltrim(Cevap))>0 order by Id Desc";
                        da = new SqlDataAdapter(_sql, MyFunctions.MyConn);
                        DataTable _SoruTable = new DataTable();
                        da.Fill(_SoruTable);
                        // Every other answer to this question among the duplicates is deleted. If
                        // none of them is non-blank, all are deleted, and the surviving
                        // participant ends with no answer row for that question.
                        if (_SoruTable.Rows.Count > 0)
                            _sql = "Delete from KatilimciCevaplar where KatilimciId in (" + mIDs + ") and SoruId=" + rb.Field<long>("Id") + " and Id<>" + _SoruTable.Rows[0].Field<long>("Id");
                        else
                            _sql = "Delete from KatilimciCevaplar where KatilimciId in (" + mIDs + ") and SoruId=" + rb.Field<long>("Id");
                        SqlCommand myCommand = new SqlCommand(_sql, MyFunctions.MyConn);
                        myCommand.ExecuteNonQuery();
                        if (_SoruTable.Rows.Count > 0)
                        {
                            // The kept answer moves to the surviving participant. Say participants
                            // 7, 12 and 15 share "0042", and answers 30 (participant 7) and 55
                            // (participant 12) are non-blank. Answer 55 is kept and its
                            // KatilimciId becomes 15.
                            _sql = "Update KatilimciCevaplar set KatilimciId=" + _DataTable.Rows[0].Field<long>("Id") + " where Id=" + _SoruTable.Rows[0].Field<long>("Id");
                            myCommand = new SqlCommand(_sql, MyFunctions.MyConn);
                            myCommand.ExecuteNonQuery();
                        }
                    }

                    // Starting at index 1 deletes every duplicate participant except row 0.
                    for (int i = 1; i <= _DataTable.Rows.Count - 1; i++)
                    {
                        _sql = "Delete from Katilimcilar where Id=" + _DataTable.Rows[i].Field<long>("Id");
                        SqlCommand myCommand = new SqlCommand(_sql, MyFunctions.MyConn);
                        myCommand.ExecuteNonQuery();
                    }
                }
                prbDurum.Value += 1;
            }

            // The search text and the grid Tag are cleared before KayitListele is called with an
            // empty id string.
            TxtAra.Text = "";
            dgvAnket.Tag = "";
            KayitListele("");
            prbDurum.Value = 0;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Looks up each selected participant in SabitListe. It copies values from that row's
        /// columns into the whole answers of questions that name a SabitListe column, then reloads
        /// the grid.
        /// </summary>
        private void CmdSabitListeyeGoreGuncelle_Click(object sender, EventArgs e)
        {
            if (dgvAnket.Rows.Count == 0)
                return;

            if (dgvAnket.SelectedRows.Count == 0)
            {
                Interaction.MsgBox("Lütfen öğrenci seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }

            string _sql;
            foreach (DataGridViewRow row in dgvAnket.SelectedRows)
            {
                // A numeric number is also matched in its Val form, so "0042" finds list rows
                // stored as "42" as well as "0042". Only the first matching row is used.
                bool sayisal = Information.IsNumeric(row.Cells["KatilimciNo"].Value);
                if (sayisal)
                    _sql = "Select * from SabitListe where KatilimciNo=@Val or KatilimciNo=@KatilimciNo";
                else
                    _sql = "Select * from SabitListe where KatilimciNo=@KatilimciNo";
                SqlDataAdapter da = new SqlDataAdapter(_sql, MyFunctions.MyConn);
                if (sayisal)
                    da.SelectCommand.Parameters.AddWithValue("@Val", Conversion.Val(row.Cells["KatilimciNo"].Value.ToString()).ToString());
                da.SelectCommand.Parameters.AddWithValue("@KatilimciNo", Convert.ToString(row.Cells["KatilimciNo"].Value));
                DataTable _DataTable = new DataTable();
                da.Fill(_DataTable);


                if (_DataTable.Rows.Count > 0)
                {
                    foreach (DataRow ro in MyFunctions.MyBolumTable.Rows)
                    {
                        if (ro.Field<int>("SoruTuru") == 0)
                        {
                            string source = "";
                            if (!string.IsNullOrEmpty(ro.Field<string>("SabitListe")))
                            {
                                // The question's SabitListe field names the column to read, and a
                                // name missing from the SabitListe table makes the indexer throw.
                                source = Convert.ToString(_DataTable.Rows[0][ro.Field<string>("SabitListe")]);
                                // An empty or NULL list value leaves the stored answer unchanged,
                                // and a number goes in as its text. Only existing answer rows are
                                // updated, and none is inserted.
                                if (source.Length > 0)
                                {
                                    // The UygulamaId condition limits the update to the answer row
                                    // carrying the grid row's own UygulamaId.
                                    _sql = "Update KatilimciCevaplar set Cevap=@Cevap where KatilimciId=" + row.Cells["Id"].Value + " and SoruId=" + ro.Field<long>("Id") + " and UygulamaId=" + row.Cells["UygulamaId"].Value + "";
                                    SqlCommand myCommand = new SqlCommand(_sql, MyFunctions.MyConn);
                                    myCommand.Parameters.AddWithValue("@Cevap", source);
                                    myCommand.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                }
            }

            // The ids of all rows now in the grid are joined with commas, for example "5,9,12",
            // not only the selected ones. They go to KayitListele after Tag is cleared.
            string id = "";
            foreach (DataGridViewRow row in dgvAnket.Rows)
            {
                id += (id.Length > 0 ? "," : "").ToString() + row.Cells["Id"].Value;
            }
            dgvAnket.Tag = "";
            KayitListele(id);
        }

        private void TxtAra_TextBoxTextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Checks that a survey exists, that a selected root node has child nodes and that
        /// MyBolumTable has questions. It then disables this form and shows FrmSorgula as an owned,
        /// modeless form.
        /// </summary>
        private void CmdSuz_Click(object sender, EventArgs e)
        {
            if (TrvAnket.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Anket listesi boş. Lütfen önce anket ekleyiniz.", "Uyarı");
                return;
            }
            if (TrvAnket.SelectedNode != null && TrvAnket.SelectedNode.Level == 0 & TrvAnket.SelectedNode.Nodes.Count == 0)
            {
                MessageBox.Show(this, "Lütfen önce ankete bir uygulama ekleyiniz.", "Uyarı");
                return;
            }
            else if (MyFunctions.MyBolumTable.Rows.Count == 0)
            {
                MessageBox.Show(this, "Ankete hiç bir soru eklememişsiniz.", "Uyarı");
                return;
            }

            Enabled = false;

            FrmSorgula frm = new FrmSorgula();

            frm.Show(this);
        }

        /// <summary>
        /// Clears the grid's Tag and calls KayitListele with an empty id string, the same call the
        /// merge handler makes at its end.
        /// </summary>
        private void CmdTumKayitlariGoster_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            dgvAnket.Tag = "";
            KayitListele("");
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reloads the grid for the rows it holds now. The ids of every current row are joined with
        /// commas and passed to KayitListele.
        /// </summary>
        private void CmdYenile_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            string id = "";
            foreach (DataGridViewRow row in dgvAnket.Rows)
            {
                id += (id.Length > 0 ? "," : "").ToString() + row.Cells["Id"].Value;
            }
            dgvAnket.Tag = "";
            KayitListele(id);
            Cursor = Cursors.Default;
        }

        private void CmdTopluSonu_Click(object sender, EventArgs e)
        {
        }
    }
}
