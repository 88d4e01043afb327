using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace QuariDor
{
    public partial class FrmUygulamaEkle : Form
    {
        public FrmUygulamaEkle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// false adds a session to the survey in MyFunctions.AnketId; true edits the session whose
        /// Id is in UygulamaId. Both must be set before the form is shown.
        /// </summary>
        public bool KayitDuzenle;
        public long UygulamaId;
        /// <summary>
        /// Survey of the session, kept so the tree can reselect it after a save.
        /// </summary>
        long MyAnketId;

        private void FrmUygulamaEkle_Load(object sender, EventArgs e)
        {
            if (KayitDuzenle)
            {
                Text = "Uygulama Düzenle";
                string MyQuery = "Select AnketId,UygulamaAdi,Tarih from Uygulamalar where Id=@Id";
                SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
                MyDa.SelectCommand.Parameters.AddWithValue("@Id", UygulamaId);
                DataTable MyDt = new DataTable();
                MyDa.Fill(MyDt);
                MyAnketId = MyDt.Rows[0].Field<long>("AnketId");
                txtUygulamaAdi.Text = MyDt.Rows[0].Field<string>("UygulamaAdi");
                dtpTarih.Value = MyDt.Rows[0].Field<DateTime>("Tarih");
            }
            else
            {
                Text = "Uygulama Ekle";
                MyAnketId = MyFunctions.AnketId;
                dtpTarih.Value = DateTime.Today;
            }
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            if (txtUygulamaAdi.Text.Trim().Length == 0)
            {
                Interaction.MsgBox("Lütfen uygulama adını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                txtUygulamaAdi.Focus();
                return;
            }

            if (KayitDuzenle)
            {
                string MyQuery = "Update Uygulamalar set UygulamaAdi=@UygulamaAdi,Tarih=@Tarih where Id=@Id";
                SqlCommand MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                MyCmd.Parameters.AddWithValue("@UygulamaAdi", txtUygulamaAdi.Text.Trim());
                MyCmd.Parameters.AddWithValue("@Tarih", dtpTarih.Value.Date);
                MyCmd.Parameters.AddWithValue("@Id", UygulamaId);
                MyCmd.ExecuteNonQuery();
            }
            else
            {
                string MyQuery = "Insert into Uygulamalar(AnketId,UygulamaAdi,Tarih) values(@AnketId,@UygulamaAdi,@Tarih)";
                SqlCommand MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                MyCmd.Parameters.AddWithValue("@AnketId", MyAnketId);
                MyCmd.Parameters.AddWithValue("@UygulamaAdi", txtUygulamaAdi.Text.Trim());
                MyCmd.Parameters.AddWithValue("@Tarih", dtpTarih.Value.Date);
                MyCmd.ExecuteNonQuery();

                // The new session is the largest Id of this survey right after the insert.
                MyQuery = "Select max(Id) from Uygulamalar where AnketId=@AnketId";
                SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
                MyDa.SelectCommand.Parameters.AddWithValue("@AnketId", MyAnketId);
                DataTable MyDt = new DataTable();
                MyDa.Fill(MyDt);
                UygulamaId = MyDt.Rows[0].Field<long>(0);
            }

            // The tree is rebuilt as after the XML import, with this survey and session stored as
            // the last ones used so that AnketListele selects the session.
            ((FrmMain)Application.OpenForms["FrmMain"]).sbAnketSec(MyAnketId, UygulamaId);
            Close();
        }

        private void cmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmUygulamaEkle_FormClosed(object sender, FormClosedEventArgs e)
        {
            FrmMain MyParent = (FrmMain)Application.OpenForms["FrmMain"];
            if (MyParent != null)
                MyParent.Enabled = true;
        }
    }
}
