/*
 * Lets the user define a special field as a list of entries, each holding one row of values, and
 * saves them to the database. On load it reads the direction flag and the entry count from the
 * open FrmAlanEkle form. It then clones the designer-made first set of controls (number box, count
 * box, values grid) once per extra entry, tying each set together by a _N name suffix. Typing into
 * a count box rebuilds that entry's grid through sbDegerDoldur. cmdKaydet_Click checks every
 * entry, writes an Alanlar row and one OzelAlanlar row per entry, refreshes dgvAlan on
 * FrmFormTanitim and closes both forms.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;

namespace QuariDor.FormTanitim
{
    public partial class FrmOzelAlan : Form
    {
        public FrmOzelAlan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requires FrmAlanEkle to be open. When its chkSatirdanOku is checked, the labels swap so
        /// each entry is a form row and the entry count comes from its txtSatirSayisi. Otherwise
        /// each entry is a column and the count comes from txtSutunSayisi.
        /// </summary>
        private void FrmOzelAlan_Load(object sender, EventArgs e)
        {
            int mSayi = 0;
            FrmAlanEkle mFrm = (FrmAlanEkle)Application.OpenForms["FrmAlanEkle"];
            if (mFrm.chkSatirdanOku.Checked == true)
            {
                lblSutunNo.Text = "Satır No:";
                lblSatirSayisi.Text = "Sütun Sayısı:";
                mSayi = Convert.ToInt32(mFrm.txtSatirSayisi.Text);
            }
            else
            {
                lblSutunNo.Text = "Sütun No:";
                lblSatirSayisi.Text = "Satır Sayısı:";
                mSayi = Convert.ToInt32(mFrm.txtSutunSayisi.Text);
            }

            // Entry 1 comes from the designer, so cloning starts at 2 and is skipped for a count
            // under 2. Each new set sits 3 pixels below the previous grid: with grid 1 at top 29
            // and height 44, entry 2 starts at top 76. Later code finds these controls only by
            // name, so the grid and both boxes must share the same suffix.
            for (int i = 2; i <= mSayi; ++i)
            {
                DataGridView mDgv;
                mDgv = new DataGridView();
                mDgv.Left = dgvDegerler_1.Left;
                mDgv.Width = dgvDegerler_1.Width;
                mDgv.Height = dgvDegerler_1.Height;
                mDgv.Top = this.Controls["dgvDegerler_" + (i - 1).ToString()].Top + this.Controls["dgvDegerler_" + (i - 1).ToString()].Height + 3;
                mDgv.Name = "dgvDegerler_" + i.ToString();
                mDgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                mDgv.ColumnHeadersVisible = false;
                mDgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                mDgv.AllowUserToAddRows = false;
                mDgv.AllowUserToDeleteRows = false;
                mDgv.AllowDrop = false;
                this.Controls.Add(mDgv);
                mDgv.Visible = true;

                TextBox mTxt;

                mTxt = new TextBox();
                mTxt.Left = txtSutunNo_1.Left;
                mTxt.Width = txtSutunNo_1.Width;
                mTxt.Top = this.Controls["dgvDegerler_" + (i - 1).ToString()].Top + this.Controls["dgvDegerler_" + (i - 1).ToString()].Height + 3;
                mTxt.Name = "txtSutunNo_" + i.ToString();
                this.Controls.Add(mTxt);
                mTxt.Visible = true;
                mTxt.ReadOnly = true;
                // The number box shows the entry's index and stays read-only; its text is what
                // gets saved as SutunNo.
                mTxt.Text = i.ToString();

                mTxt = new TextBox();
                mTxt.Left = txtSatirSayisi_1.Left;
                mTxt.Width = txtSatirSayisi_1.Width;
                mTxt.Top = this.Controls["dgvDegerler_" + (i - 1).ToString()].Top + this.Controls["dgvDegerler_" + (i - 1).ToString()].Height + 3;
                mTxt.Name = "txtSatirSayisi_" + i.ToString();
                this.Controls.Add(mTxt);
                mTxt.Visible = true;
                // Cloned count boxes share one handler that works out its entry from the focused
                // control's name, while the designer-made box has its own handler.
                mTxt.TextChanged += txtSatirSayisi_TextChanged;
            }

            // Grows the form to the bottom of the last grid plus 100 pixels, leaving room for the
            // bottom-anchored buttons.
            this.Height = this.Controls["dgvDegerler_" + mSayi.ToString()].Top + this.Controls["dgvDegerler_" + mSayi.ToString()].Height + 100;
        }

        private void txtSatirSayisi_TextChanged(object sender, EventArgs e)
        {
            // The focused control is the count box being typed in, and its suffix selects the
            // grid: txtSatirSayisi_3 splits into txtSatirSayisi and 3, which picks dgvDegerler_3.
            var tmp = Strings.Split(this.ActiveControl.Name, "_", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            var mDgv = (DataGridView)this.Controls["dgvDegerler_" + tmp[1]];
            int mSayi = 0;
            try
            {
                mSayi = Convert.ToInt32(this.Controls["txtSatirSayisi_" + tmp[1]].Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Lütfen bir sayı giriniz.", "Hata");
            }
            // A failed parse, which includes an emptied box, leaves mSayi at 0, so after the
            // message the grid is emptied rather than left with stale columns.
            sbDegerDoldur(mDgv, mSayi);
        }

        /// <summary>
        /// Rebuilds a grid as a single row with sSayi columns named 1 to sSayi. For a few counts
        /// the row is prefilled with one character per cell from a preset string: 4 gives A, B, C,
        /// D and 10 gives the digits 0 to 9. Any other count leaves the cells empty for the user to
        /// fill.
        /// </summary>
        private void sbDegerDoldur(DataGridView sDgv, int sSayi)
        {
            sDgv.Columns.Clear();
            sDgv.Rows.Clear();

            // A count of 0, which is also what a failed parse passes in, leaves the grid with no
            // columns and no row.
            if (sSayi == 0) return;

            for (int i = 1; i <= sSayi; i++) sDgv.Columns.Add(i.ToString(), i.ToString());
            sDgv.Rows.Add();
            
            string mStr = "";
            if (sSayi == 4) mStr = "ABCD";
            if (sSayi == 5) mStr = "ABCDE";
            if (sSayi == 3) mStr = "ABC";
            if (sSayi == 10) mStr = "0123456789";
            if (sSayi == 29) mStr = "ABCÇDEFGĞHIİJKLMNOÖPRSŞTUÜVYZ";
            if (sSayi == 23) mStr = "ABCDEFGHIJKLMNOPRSTUVYZ";

            // No preset matches this count, so the cells stay null and must be typed before
            // cmdKaydet_Click accepts them.
            if (mStr.Length == 0) return;

            for (int i = 1; i <= Math.Min(sDgv.Columns.Count, mStr.Length); i++)
            {
                if (mStr.Length < i) return;
                sDgv.Rows[0].Cells[i - 1].Value = mStr.Substring(i - 1, 1);
            }
        }

        /// <summary>
        /// Works in two phases: a check pass over every entry that returns before any database
        /// write, and then the writes, so a rejected entry saves nothing.
        /// </summary>
        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            string mSorgu;
            SqlCommand mRs = new SqlCommand();
            SqlDataAdapter mDa = new SqlDataAdapter();
            DataTable mDt = new DataTable();

            FrmAlanEkle mFrm = (FrmAlanEkle)Application.OpenForms["FrmAlanEkle"];
            FrmFormTanitim mFrm1 = (FrmFormTanitim)Application.OpenForms["FrmFormTanitim"];

            int mSatirSayisi;
            if (mFrm.chkSatirdanOku.Checked == true) mSatirSayisi = Convert.ToInt32(mFrm.txtSatirSayisi.Text);
            else mSatirSayisi = Convert.ToInt32(mFrm.txtSutunSayisi.Text);

            long mAlanId;

            for (int i = 1; i <= mSatirSayisi; i++)
            {
                var mDgv = (DataGridView)this.Controls["dgvDegerler_" + i.ToString()];

                // Each entry's count must parse as an integer and be nonzero; on failure, focus
                // moves to that entry's count box.
                if (int.TryParse(this.Controls["txtSatirSayisi_" + i.ToString()].Text, out _) == false)
                {
                    Interaction.MsgBox("Lütfen bir sayı giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                    (this.Controls["txtSatirSayisi_" + i.ToString()]).Focus();
                    return;
                }
                if (Convert.ToInt32(this.Controls["txtSatirSayisi_" + i.ToString()].Text) == 0)
                {
                    Interaction.MsgBox("Lütfen sıfırdan farklı bir değer giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                    (this.Controls["txtSatirSayisi_" + i.ToString()]).Focus();
                    return;
                }

                // Every cell of the single row must hold a value, whether preset or typed.
                foreach (DataGridViewColumn mCol in mDgv.Columns)
                {
                    if (mDgv.Rows[0].Cells[mCol.Index].Value == null)
                    {
                        Interaction.MsgBox("Lütfen değerleri tam giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                        mDgv.Focus();
                        return;
                    }
                }

                // In column mode each entry runs down from the selected row SecimSatir, and every
                // row from SecimSatir to SecimSatir+count-1 must lie in 1..BarkodSayisi. For
                // example, SecimSatir 5 with count 3 checks rows 5, 6 and 7.
                if (mFrm.chkSatirdanOku.Checked == false)
                {
                    for (int j = mFrm1.SecimSatir; j <= mFrm1.SecimSatir + Convert.ToInt32(this.Controls["txtSatirSayisi_" + i.ToString()].Text) - 1; j++)
                    {
                        if (j < 1 | j > MyFunctions.MyOptikForm.BarkodSayisi)
                        {
                            Interaction.MsgBox("Girdiğiniz satır sayısı form boyutunu aşıyor.", MsgBoxStyle.OkOnly, "Uyarı");
                            return;
                        }
                    }
                }

                if (mFrm.chkSatirdanOku.Checked == true)
                {
                    // In row mode each entry runs across from SecimSutun: to the right when
                    // BarkodYeri is "Sol", otherwise to the left. SecimSutun 10 with count 3
                    // checks 10, 11, 12 or 10, 9, 8, and each must lie in 1..SutunSayisi.
                    for (int j = mFrm1.SecimSutun;
                            MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? j <= mFrm1.SecimSutun + Convert.ToInt32(this.Controls["txtSatirSayisi_" + i.ToString()].Text) - 1 : j >= mFrm1.SecimSutun - Convert.ToInt32(this.Controls["txtSatirSayisi_" + i.ToString()].Text) + 1;
                            j += (MyFunctions.MyOptikForm.BarkodYeri == "Sol" ? 1 : -1))
                    {
                        if (j < 1 | j > MyFunctions.MyOptikForm.SutunSayisi)
                        {
                            Interaction.MsgBox("Girdiğiniz sütun sayısı form boyutunu aşıyor.", MsgBoxStyle.OkOnly, "Uyarı");
                            return;
                        }
                    }
                }
            }

            // A new field gets an Alanlar row marked OzelAlan 'Evet' with a blank Degerler,
            // because its values are stored per entry in OzelAlanlar.
            if (mFrm.AlanDuzenle == false)
            {
                mSorgu = "Insert into Alanlar(FormId,SoruId,Satir,Sutun,SatirSayisi,SutunSayisi,SatirdanOku,Degerler,OzelAlan,TersAlan) " +
                    "Values(" + MyFunctions.MyOptikForm.Id + ",@SoruId," + mFrm1.SecimSatir +
                    "," + mFrm1.SecimSutun + ",@SatirSayisi,@SutunSayisi,'" +
                    (mFrm.chkSatirdanOku.Checked == true ? "Evet" : "Hayir") + "',' ','Evet','" + (mFrm.chkTersAlan.Checked == true ? "Evet" : "Hayir") + "')";
                mRs = new SqlCommand(mSorgu, MyFunctions.MyConn);
                mRs.Parameters.AddWithValue("@SoruId", mFrm.cmbAlanAdi.SelectedValue ?? DBNull.Value);
                mRs.Parameters.AddWithValue("@SatirSayisi", mFrm.txtSatirSayisi.Text);
                mRs.Parameters.AddWithValue("@SutunSayisi", mFrm.txtSutunSayisi.Text);
                mRs.ExecuteNonQuery();

                // The Id this connection has just inserted.
                mSorgu = "Select @@IDENTITY";
                mDa = new SqlDataAdapter(mSorgu, MyFunctions.MyConn);
                mDt = new DataTable();
                mDa.Fill(mDt);
                mAlanId = Convert.ToInt64(mDt.Rows[0][0]);
            }
            else
            {
                // Editing updates the field selected in dgvAlan and then deletes its old
                // OzelAlanlar rows, so the inserts below replace them instead of adding
                // duplicates.
                mSorgu = "Update Alanlar set SoruId=@SoruId,SatirSayisi=@SatirSayisi,SutunSayisi=@SutunSayisi" +
                    ",SatirdanOku='" + (mFrm.chkSatirdanOku.Checked == true ? "Evet" : "Hayir") +
                    "',Degerler=' ',OzelAlan='Evet',TersAlan='" + (mFrm.chkTersAlan.Checked == true ? "Evet" : "Hayir") +
                    "' where Id=@Id";
                mRs = new SqlCommand(mSorgu, MyFunctions.MyConn);
                mRs.Parameters.AddWithValue("@SoruId", mFrm.cmbAlanAdi.SelectedValue ?? DBNull.Value);
                mRs.Parameters.AddWithValue("@SatirSayisi", mFrm.txtSatirSayisi.Text);
                mRs.Parameters.AddWithValue("@SutunSayisi", mFrm.txtSutunSayisi.Text);
                mRs.Parameters.AddWithValue("@Id", mFrm1.dgvAlan.CurrentRow.Cells["Id"].Value ?? DBNull.Value);
                mRs.ExecuteNonQuery();

                mSorgu = "Delete from OzelAlanlar where AlanId=@AlanId";
                mRs = new SqlCommand(mSorgu, MyFunctions.MyConn);
                mRs.Parameters.AddWithValue("@AlanId", mFrm1.dgvAlan.CurrentRow.Cells["Id"].Value ?? DBNull.Value);
                mRs.ExecuteNonQuery();

                mAlanId = Convert.ToInt32(mFrm1.dgvAlan.CurrentRow.Cells["Id"].Value);
            }

            // Writes one OzelAlanlar row per entry, joining the grid's cells with '|': cells A, B,
            // C give A|B|C.
            for (int i = 1; i <= mSatirSayisi; ++i)
            {
                mSorgu = "Insert into OzelAlanlar(FormId,AlanId,SutunNo,SatirSayisi,Degerler) values(" + MyFunctions.MyOptikForm.Id + "," + mAlanId + ",@SutunNo,@SatirSayisi,@Degerler)";

                mRs = new SqlCommand(mSorgu, MyFunctions.MyConn);
                mRs.Parameters.AddWithValue("@SutunNo", this.Controls["txtSutunNo_" + i.ToString()].Text);
                mRs.Parameters.AddWithValue("@SatirSayisi", this.Controls["txtSatirSayisi_" + i.ToString()].Text);

                string mStr = "";
                var mDgv = (DataGridView)this.Controls["dgvDegerler_" + i.ToString()];
                foreach (DataGridViewColumn mCol in mDgv.Columns) mStr = mStr + Interaction.IIf(mStr.Length > 0, "|", "") + mDgv.Rows[0].Cells[mCol.Index].Value;
                mRs.Parameters.AddWithValue("@Degerler", mStr);
                mRs.ExecuteNonQuery();
            }

            // Reloads every field of the current form. A SoruId of 0 gets a fixed display name
            // instead of a joined question name.
            mSorgu = "Select Alanlar.*,(case when Alanlar.SoruId=0 then N'Katılımcı No' else Sorular.SoruAdi end) as SoruAdi from Alanlar left join Sorular on Alanlar.SoruId=Sorular.Id where FormId=" + MyFunctions.MyOptikForm.Id;
            mDa = new SqlDataAdapter(mSorgu, MyFunctions.MyConn);
            mDt = new DataTable();
            mDa.Fill(mDt);
            mFrm1.dgvAlan.DataSource = mDt;
            // Only the last column stays visible, which is the computed SoruAdi at the end of the
            // select list.
            foreach (DataGridViewColumn mCol in mFrm1.dgvAlan.Columns) mCol.Visible = false;
            mFrm1.dgvAlan.Columns[mFrm1.dgvAlan.ColumnCount - 1].Visible = true;
            // Mono sizes the Fill column again only on layout.
            mFrm1.dgvAlan.PerformLayout();
            mFrm1.sbAlanCiz();

            // Closing this form first lets its FormClosed handler still find FrmAlanEkle in
            // Application.OpenForms, which no longer lists a form once it has closed.
            Close();
            mFrm.Close();
        }

        /// <summary>
        /// Same steps as the shared handler, bound directly to the designer-made count box and
        /// grid.
        /// </summary>
        private void txtSatirSayisi_1_TextChanged(object sender, EventArgs e)
        {
            int mSayi = 0;
            try
            {
                mSayi = Convert.ToInt32(txtSatirSayisi_1.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Lütfen bir sayı giriniz.", "Hata");
            }
            sbDegerDoldur(dgvDegerler_1, mSayi);
        }

        private void cmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs after cmdKapat and after a save alike, re-enabling FrmAlanEkle.
        /// </summary>
        private void FrmOzelAlan_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.OpenForms["FrmAlanEkle"].Enabled = true;
        }
    }
}
