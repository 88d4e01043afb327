using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QuariDor.SabitListe
{
    public partial class FrmKurumlar : Form
    {
        public FrmKurumlar()
        {
            InitializeComponent();
        }

        private void FrmKurumlar_Load(object sender, EventArgs e)
        {
            sbKurumListele("");
        }

        /// <summary>
        /// Fills the grid from Kurumlar ordered by name and selects the row of sKurumKodu, or no
        /// row when it is "" or not found.
        /// </summary>
        void sbKurumListele(string sKurumKodu)
        {
            string SQL = "Select KurumKodu, KurumAdi from Kurumlar order by KurumAdi";
            var SDA = new SqlDataAdapter(SQL, MyFunctions.MyConn);
            var dt = new DataTable();
            SDA.Fill(dt);

            dgvKurumlar.Rows.Clear();
            foreach (DataRow Row in dt.Rows)
                dgvKurumlar.Rows.Add(Row.Field<string>("KurumKodu"), Row.Field<string>("KurumAdi"));

            // Adding rows may select the first one, which fills the text boxes; they are emptied
            // when no row ends up selected.
            dgvKurumlar.ClearSelection();
            foreach (DataGridViewRow Row in dgvKurumlar.Rows)
            {
                // Codes are unique and never empty after trimming, so at most one row matches, and
                // "" matches none.
                if ((string)Row.Cells[dgvKurumlar_KurumKodu.Index].Value == sKurumKodu)
                {
                    // In full-row mode, setting the current cell selects the row and raises
                    // SelectionChanged, which fills the text boxes.
                    dgvKurumlar.CurrentCell = Row.Cells[dgvKurumlar_KurumKodu.Index];
                    Row.Selected = true;
                }
            }
            if (dgvKurumlar.SelectedRows.Count == 0)
            {
                txtKurumKodu.Text = "";
                txtKurumAdi.Text = "";
            }
        }

        /// <summary>
        /// Checks the code and name typed in. sEskiKod is the code being changed, or "" for a new
        /// institution; only another institution's code counts as a repeat.
        /// </summary>
        bool fncKurumKontrol(string sEskiKod)
        {
            string sKod = txtKurumKodu.Text.Trim();
            string sAd = txtKurumAdi.Text.Trim();
            if (sKod.Length == 0 || sAd.Length == 0)
            {
                Interaction.MsgBox("Lütfen kurum kodunu ve kurum adını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return false;
            }

            // The institution combo of Sabit Liste shows "Kod//Ad" and splits it on "//".
            if (sKod.Contains("//") || sAd.Contains("//"))
            {
                Interaction.MsgBox("Kurum kodu ve kurum adı \"//\" içeremez.", MsgBoxStyle.OkOnly, "Uyarı");
                return false;
            }

            // An unchanged code skips the count, otherwise the institution being edited would
            // count as its own repeat.
            if (sKod != sEskiKod)
            {
                string SQL = "Select count(*) from Kurumlar where KurumKodu=@KurumKodu";
                var SDA = new SqlDataAdapter(SQL, MyFunctions.MyConn);
                SDA.SelectCommand.Parameters.AddWithValue("@KurumKodu", sKod);
                var dt = new DataTable();
                SDA.Fill(dt);
                // count(*) always returns exactly one row.
                if (Convert.ToInt32(dt.Rows[0][0]) > 0)
                {
                    Interaction.MsgBox(sKod + " kodlu bir kurum zaten kayıtlı.", MsgBoxStyle.OkOnly, "Uyarı");
                    return false;
                }
            }
            return true;
        }

        private void dgvKurumlar_SelectionChanged(object sender, EventArgs e)
        {
            // Rows.Clear and ClearSelection raise this with no row selected.
            if (dgvKurumlar.SelectedRows.Count == 0)
                return;
            txtKurumKodu.Text = (string)dgvKurumlar.SelectedRows[0].Cells[dgvKurumlar_KurumKodu.Index].Value;
            txtKurumAdi.Text = (string)dgvKurumlar.SelectedRows[0].Cells[dgvKurumlar_KurumAdi.Index].Value;
        }

        private void cmdEkle_Click(object sender, EventArgs e)
        {
            if (!fncKurumKontrol(""))
                return;

            string SQL = "Insert into Kurumlar(KurumKodu,KurumAdi) values(@KurumKodu,@KurumAdi)";
            var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
            cmd.Parameters.AddWithValue("@KurumKodu", txtKurumKodu.Text.Trim());
            cmd.Parameters.AddWithValue("@KurumAdi", txtKurumAdi.Text.Trim());
            cmd.ExecuteNonQuery();

            // The argument is read before the grid is rebuilt. Rebuilding can overwrite the text
            // boxes through SelectionChanged.
            sbKurumListele(txtKurumKodu.Text.Trim());
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            if (dgvKurumlar.SelectedRows.Count == 0)
            {
                Interaction.MsgBox("Lütfen değiştirmek istediğiniz kurumu seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            // The old code comes from the grid, because the text box may already hold the new
            // code.
            string sEskiKod = (string)dgvKurumlar.SelectedRows[0].Cells[dgvKurumlar_KurumKodu.Index].Value;
            if (!fncKurumKontrol(sEskiKod))
                return;

            string SQL = "Update Kurumlar set KurumKodu=@KurumKodu, KurumAdi=@KurumAdi where KurumKodu=@EskiKod";
            var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
            cmd.Parameters.AddWithValue("@KurumKodu", txtKurumKodu.Text.Trim());
            cmd.Parameters.AddWithValue("@KurumAdi", txtKurumAdi.Text.Trim());
            cmd.Parameters.AddWithValue("@EskiKod", sEskiKod);
            cmd.ExecuteNonQuery();

            // The list's rows keep their institution when its code changes.
            if (txtKurumKodu.Text.Trim() != sEskiKod)
            {
                SQL = "Update SabitListe set KurumKodu=@KurumKodu where KurumKodu=@EskiKod";
                cmd = new SqlCommand(SQL, MyFunctions.MyConn);
                cmd.Parameters.AddWithValue("@KurumKodu", txtKurumKodu.Text.Trim());
                cmd.Parameters.AddWithValue("@EskiKod", sEskiKod);
                cmd.ExecuteNonQuery();
            }

            sbKurumListele(txtKurumKodu.Text.Trim());
        }

        private void cmdSil_Click(object sender, EventArgs e)
        {
            if (dgvKurumlar.SelectedRows.Count == 0)
            {
                Interaction.MsgBox("Lütfen silmek istediğiniz kurumu seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
                return;
            }
            string sKod = (string)dgvKurumlar.SelectedRows[0].Cells[dgvKurumlar_KurumKodu.Index].Value;
            string sAd = (string)dgvKurumlar.SelectedRows[0].Cells[dgvKurumlar_KurumAdi.Index].Value;
            // Only an explicit No cancels; the dialog offers only Yes and No.
            if (Interaction.MsgBox(sKod + "//" + sAd + " kurumunu gerçekten silmek istiyor musunuz?", MsgBoxStyle.YesNo, "Kayıt Silme") == MsgBoxResult.No)
                return;

            string SQL = "Delete from Kurumlar where KurumKodu=@KurumKodu";
            var cmd = new SqlCommand(SQL, MyFunctions.MyConn);
            cmd.Parameters.AddWithValue("@KurumKodu", sKod);
            cmd.ExecuteNonQuery();

            sbKurumListele("");
        }

        private void cmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmKurumlar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Sabit Liste is enabled again and its institution combo rebuilt from the table.
            FrmSabitListe MyParent = (FrmSabitListe)Application.OpenForms["FrmSabitListe"];
            if (MyParent != null)
            {
                MyParent.Enabled = true;
                MyParent.sbOkulYenile();
            }
        }
    }
}
