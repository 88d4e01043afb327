using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace QuariDor
{
    public partial class FrmAnketEkle : Form
    {
        public FrmAnketEkle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// false adds a new survey; true edits the survey whose Id is in MyKayitId. Both are set
        /// before the form is shown. After the first save of a new survey the form goes on as an
        /// editor of it.
        /// </summary>
        public bool KayitDuzenle;
        public long MyKayitId;
        /// <summary>
        /// The question row whose options DgvSecenek shows. Every question row keeps its options
        /// in its Tag, as a List of {Secenek, Puan} pairs, while another row is selected.
        /// </summary>
        DataGridViewRow MySoruSatiri;

        private void FrmAnketEkle_Load(object sender, EventArgs e)
        {
            DgvSoru.Tag = "";
            if (!KayitDuzenle)
            {
                Text = "Anket Ekle";
                return;
            }

            Text = "Anket Düzenle";
            string MyQuery = "Select AnketAdi from Anketler where Id=@Id";
            SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            MyDa.SelectCommand.Parameters.AddWithValue("@Id", MyKayitId);
            DataTable MyDt = new DataTable();
            MyDa.Fill(MyDt);
            if (MyDt.Rows.Count > 0) TxtAnketAdi.Text = MyDt.Rows[0].Field<string>("AnketAdi");

            MyQuery = "Select * from Secenekler where AnketId=@AnketId";
            MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            MyDa.SelectCommand.Parameters.AddWithValue("@AnketId", MyKayitId);
            DataTable MySecenekDt = new DataTable();
            MyDa.Fill(MySecenekDt);

            MyQuery = "Select * from Sorular where AnketId=@AnketId order by SiraNo";
            MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
            MyDa.SelectCommand.Parameters.AddWithValue("@AnketId", MyKayitId);
            MyDt = new DataTable();
            MyDa.Fill(MyDt);

            // While the rows are added, CurrentCellChanged must not move options between rows.
            DgvSoru.Tag = "Bekle";
            foreach (DataRow MyDr in MyDt.Rows)
            {
                DataGridViewRow MyRow = DgvSoru.Rows[DgvSoru.Rows.Add()];
                MyRow.Cells[DgvSoru_ID.Index].Value = MyDr.Field<long>("Id");
                MyRow.Cells[DgvSoru_SoruAdi.Index].Value = MyDr.Field<string>("SoruAdi");
                // The combo's items are in SoruTuru order: 0 Kodlu Alan, 1 Seçenekli Soru.
                int MySoruTuru = MyDr.Field<int>("SoruTuru");
                if (MySoruTuru >= 0 && MySoruTuru < DgvSoru_SoruTuru.Items.Count) MyRow.Cells[DgvSoru_SoruTuru.Index].Value = DgvSoru_SoruTuru.Items[MySoruTuru];
                MyRow.Cells[DgvSoru_SoruSayisi.Index].Value = MyDr.Field<int>("SoruSayisi");
                MyRow.Cells[DgvSoru_SecenekSayisi.Index].Value = MyDr.Field<int>("SecenekSayisi");
                MyRow.Cells[DgvSoru_Bos.Index].Value = MyDr.Field<string>("Bos");
                MyRow.Cells[DgvSoru_Coklu.Index].Value = MyDr.Field<string>("Coklu");
                MyRow.Cells[DgvSoru_SabitListe.Index].Value = MyDr.Field<string>("SabitListe") ?? "";

                List<object[]> MySecenekler = new List<object[]>();
                foreach (DataRow MySecenek in MySecenekDt.Select("SoruId=" + MyDr.Field<long>("Id").ToString(), "SecenekNo"))
                {
                    MySecenekler.Add(new object[] { MySecenek.Field<string>("Secenek"), MySecenek.Field<decimal>("Puan") });
                }
                MyRow.Tag = MySecenekler;
            }
            DgvSoru.Tag = "";
            sbSecenekYukle();
        }

        private void DgvSoru_CurrentCellChanged(object sender, EventArgs e)
        {
            if (DgvSoru.Tag == null || DgvSoru.Tag.ToString() == "Bekle") return;
            if (DgvSoru.CurrentRow == MySoruSatiri) return;
            sbSecenekSakla();
            sbSecenekYukle();
        }

        /// <summary>
        /// Keeps the options shown in DgvSecenek in the Tag of their question row. A row removed
        /// from the grid keeps nothing.
        /// </summary>
        private void sbSecenekSakla()
        {
            if (MySoruSatiri == null || MySoruSatiri.DataGridView == null || MySoruSatiri.Index < 0) return;
            DgvSecenek.EndEdit();
            List<object[]> MySecenekler = new List<object[]>();
            foreach (DataGridViewRow MyRow in DgvSecenek.Rows)
            {
                if (MyRow.IsNewRow) continue;
                MySecenekler.Add(new object[] { MyRow.Cells[DgvSecenek_Secenek.Index].Value, MyRow.Cells[DgvSecenek_Puan.Index].Value });
            }
            MySoruSatiri.Tag = MySecenekler;
        }

        /// <summary>
        /// Shows the options of the current question row.
        /// </summary>
        private void sbSecenekYukle()
        {
            MySoruSatiri = DgvSoru.CurrentRow;
            DgvSecenek.Rows.Clear();
            List<object[]> MySecenekler = MySoruSatiri == null ? null : MySoruSatiri.Tag as List<object[]>;
            if (MySecenekler == null) return;
            foreach (object[] MySecenek in MySecenekler)
            {
                DgvSecenek.Rows.Add(MySecenek);
            }
        }

        private void cmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            DgvSoru.EndEdit();
            sbSecenekSakla();

            if (TxtAnketAdi.Text.Trim().Length == 0)
            {
                Interaction.MsgBox("Lütfen anket adını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                TxtAnketAdi.Focus();
                return;
            }

            // Every row is checked before anything is written. Question names must differ,
            // because AnketYukle maps the questions by name.
            List<string> MySoruAdlari = new List<string>();
            foreach (DataGridViewRow MyRow in DgvSoru.Rows)
            {
                if (MyRow.IsNewRow) continue;
                string MySoruAdi = Convert.ToString(MyRow.Cells[DgvSoru_SoruAdi.Index].Value).Trim();
                if (MySoruAdi.Length == 0)
                {
                    Interaction.MsgBox("Lütfen soru adını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                    DgvSoru.CurrentCell = MyRow.Cells[DgvSoru_SoruAdi.Index];
                    return;
                }
                if (MySoruAdlari.Contains(MySoruAdi))
                {
                    Interaction.MsgBox("\"" + MySoruAdi + "\" soru adı birden fazla kullanılmış. Soru adları farklı olmalıdır.", MsgBoxStyle.OkOnly, "Uyarı");
                    DgvSoru.CurrentCell = MyRow.Cells[DgvSoru_SoruAdi.Index];
                    return;
                }
                MySoruAdlari.Add(MySoruAdi);

                int MySoruTuru = DgvSoru_SoruTuru.Items.IndexOf(MyRow.Cells[DgvSoru_SoruTuru.Index].Value);
                if (MySoruTuru == -1)
                {
                    Interaction.MsgBox("Lütfen soru türünü seçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
                    DgvSoru.CurrentCell = MyRow.Cells[DgvSoru_SoruTuru.Index];
                    return;
                }

                if (MySoruTuru == 1)
                {
                    List<object[]> MySecenekler = MyRow.Tag as List<object[]>;
                    if (MySecenekler == null || MySecenekler.Count == 0)
                    {
                        Interaction.MsgBox("\"" + MySoruAdi + "\" sorusu için en az bir seçenek giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                        DgvSoru.CurrentCell = MyRow.Cells[DgvSoru_SoruAdi.Index];
                        return;
                    }
                    foreach (object[] MySecenek in MySecenekler)
                    {
                        if (Convert.ToString(MySecenek[0]).Trim().Length == 0 || !Information.IsNumeric(MySecenek[1]))
                        {
                            Interaction.MsgBox("\"" + MySoruAdi + "\" sorusunun seçeneklerini ve sayısal puanlarını tam giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                            DgvSoru.CurrentCell = MyRow.Cells[DgvSoru_SoruAdi.Index];
                            return;
                        }
                    }
                    // The option count of a multiple-choice question is the number of its
                    // options: FrmAlanEkle lays the options out over SecenekSayisi cells.
                    MyRow.Cells[DgvSoru_SecenekSayisi.Index].Value = MySecenekler.Count;
                }

                int MySoruSayisi;
                int MySecenekSayisi;
                if (!int.TryParse(Convert.ToString(MyRow.Cells[DgvSoru_SoruSayisi.Index].Value).Trim(), out MySoruSayisi) || !int.TryParse(Convert.ToString(MyRow.Cells[DgvSoru_SecenekSayisi.Index].Value).Trim(), out MySecenekSayisi) || MySoruSayisi < 1 || MySecenekSayisi < 0)
                {
                    Interaction.MsgBox("Lütfen soru sayısı ve seçenek sayısı için sayısal bir değer giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                    DgvSoru.CurrentCell = MyRow.Cells[DgvSoru_SoruSayisi.Index];
                    return;
                }
            }

            string MyQuery;
            SqlCommand MyCmd;
            if (KayitDuzenle)
            {
                MyQuery = "Update Anketler set AnketAdi=@AnketAdi where Id=@Id";
                MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                MyCmd.Parameters.AddWithValue("@AnketAdi", TxtAnketAdi.Text.Trim());
                MyCmd.Parameters.AddWithValue("@Id", MyKayitId);
                MyCmd.ExecuteNonQuery();
            }
            else
            {
                MyQuery = "Insert into Anketler(AnketAdi) values(@AnketAdi)";
                MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                MyCmd.Parameters.AddWithValue("@AnketAdi", TxtAnketAdi.Text.Trim());
                MyCmd.ExecuteNonQuery();

                // The new survey is the largest Id right after the insert. From here on the form
                // edits it, so a second save updates instead of adding another survey.
                MyQuery = "Select max(Id) from Anketler";
                SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
                DataTable MyDt = new DataTable();
                MyDa.Fill(MyDt);
                MyKayitId = MyDt.Rows[0].Field<long>(0);
                KayitDuzenle = true;
                Text = "Anket Düzenle";
            }

            // Questions no longer in the grid are deleted with their options. Rows of the grid
            // that were loaded or saved before carry their Id, new rows an empty ID cell.
            string MyKalanlar = "";
            foreach (DataGridViewRow MyRow in DgvSoru.Rows)
            {
                if (MyRow.IsNewRow || Convert.ToInt64(MyRow.Cells[DgvSoru_ID.Index].Value) == 0) continue;
                MyKalanlar += (MyKalanlar.Length > 0 ? "," : "") + Convert.ToInt64(MyRow.Cells[DgvSoru_ID.Index].Value).ToString();
            }
            string MyKosul = MyKalanlar.Length > 0 ? " and Id not in (" + MyKalanlar + ")" : "";
            MyQuery = "Delete from Secenekler where SoruId in (Select Id from Sorular where AnketId=@AnketId" + MyKosul + ")";
            MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
            MyCmd.Parameters.AddWithValue("@AnketId", MyKayitId);
            MyCmd.ExecuteNonQuery();
            MyQuery = "Delete from Sorular where AnketId=@AnketId" + MyKosul;
            MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
            MyCmd.Parameters.AddWithValue("@AnketId", MyKayitId);
            MyCmd.ExecuteNonQuery();

            // SiraNo follows the row order of the grid.
            int MySiraNo = 0;
            foreach (DataGridViewRow MyRow in DgvSoru.Rows)
            {
                if (MyRow.IsNewRow) continue;
                MySiraNo++;
                long MySoruId = Convert.ToInt64(MyRow.Cells[DgvSoru_ID.Index].Value);
                int MySoruTuru = DgvSoru_SoruTuru.Items.IndexOf(MyRow.Cells[DgvSoru_SoruTuru.Index].Value);
                if (MySoruId == 0)
                {
                    MyQuery = "Insert into Sorular(AnketId,SoruAdi,SoruTuru,SoruSayisi,SecenekSayisi,Coklu,Bos,SiraNo,SabitListe) values(@AnketId,@SoruAdi,@SoruTuru,@SoruSayisi,@SecenekSayisi,@Coklu,@Bos,@SiraNo,@SabitListe)";
                }
                else
                {
                    MyQuery = "Update Sorular set AnketId=@AnketId,SoruAdi=@SoruAdi,SoruTuru=@SoruTuru,SoruSayisi=@SoruSayisi,SecenekSayisi=@SecenekSayisi,Coklu=@Coklu,Bos=@Bos,SiraNo=@SiraNo,SabitListe=@SabitListe where Id=@Id";
                }
                MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                MyCmd.Parameters.AddWithValue("@AnketId", MyKayitId);
                MyCmd.Parameters.AddWithValue("@SoruAdi", Convert.ToString(MyRow.Cells[DgvSoru_SoruAdi.Index].Value).Trim());
                MyCmd.Parameters.AddWithValue("@SoruTuru", MySoruTuru);
                MyCmd.Parameters.AddWithValue("@SoruSayisi", int.Parse(Convert.ToString(MyRow.Cells[DgvSoru_SoruSayisi.Index].Value).Trim()));
                MyCmd.Parameters.AddWithValue("@SecenekSayisi", int.Parse(Convert.ToString(MyRow.Cells[DgvSoru_SecenekSayisi.Index].Value).Trim()));
                MyCmd.Parameters.AddWithValue("@Coklu", Convert.ToString(MyRow.Cells[DgvSoru_Coklu.Index].Value));
                MyCmd.Parameters.AddWithValue("@Bos", Convert.ToString(MyRow.Cells[DgvSoru_Bos.Index].Value));
                MyCmd.Parameters.AddWithValue("@SiraNo", MySiraNo);
                // No fixed list is stored as NULL: FrmMain.Kayitlar.cs reads a non-NULL SabitListe as a
                // column name.
                string MySabitListe = Convert.ToString(MyRow.Cells[DgvSoru_SabitListe.Index].Value);
                MyCmd.Parameters.AddWithValue("@SabitListe", MySabitListe.Length > 0 ? (object)MySabitListe : DBNull.Value);
                if (MySoruId != 0) MyCmd.Parameters.AddWithValue("@Id", MySoruId);
                MyCmd.ExecuteNonQuery();

                if (MySoruId == 0)
                {
                    // Restricted to this survey, the largest Id is the question just inserted.
                    // Writing it into the row makes the next save update the row.
                    MyQuery = "Select max(Id) from Sorular where AnketId=@AnketId";
                    SqlDataAdapter MyDa = new SqlDataAdapter(MyQuery, MyFunctions.MyConn);
                    MyDa.SelectCommand.Parameters.AddWithValue("@AnketId", MyKayitId);
                    DataTable MyDt = new DataTable();
                    MyDa.Fill(MyDt);
                    MySoruId = MyDt.Rows[0].Field<long>(0);
                    MyRow.Cells[DgvSoru_ID.Index].Value = MySoruId;
                }

                // The options are written again in the grid's order, numbered from 1. No other
                // table refers to an option's Id. A coded field keeps no options.
                MyQuery = "Delete from Secenekler where SoruId=@SoruId";
                MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                MyCmd.Parameters.AddWithValue("@SoruId", MySoruId);
                MyCmd.ExecuteNonQuery();
                if (MySoruTuru != 1) continue;
                int MySecenekNo = 0;
                foreach (object[] MySecenek in (List<object[]>)MyRow.Tag)
                {
                    MySecenekNo++;
                    MyQuery = "Insert into Secenekler(AnketId,SoruId,SecenekNo,Secenek,Puan) values(@AnketId,@SoruId,@SecenekNo,@Secenek,@Puan)";
                    MyCmd = new SqlCommand(MyQuery, MyFunctions.MyConn);
                    MyCmd.Parameters.AddWithValue("@AnketId", MyKayitId);
                    MyCmd.Parameters.AddWithValue("@SoruId", MySoruId);
                    MyCmd.Parameters.AddWithValue("@SecenekNo", MySecenekNo);
                    MyCmd.Parameters.AddWithValue("@Secenek", Convert.ToString(MySecenek[0]).Trim());
                    MyCmd.Parameters.AddWithValue("@Puan", Convert.ToDecimal(MySecenek[1]));
                    MyCmd.ExecuteNonQuery();
                }
            }

            // The main window is refreshed as after the XML import, with this survey stored as
            // the last one used so that AnketListele selects it and AnketYukle makes its
            // questions the grid's columns. The last session is kept only if it belongs to this
            // survey; a session of another survey would leave no node selected.
            ((FrmMain)Application.OpenForms["FrmMain"]).sbAnketSec(MyKayitId, MyFunctions.AnketId == MyKayitId ? MyFunctions.UygulamaId : 0);

            Interaction.MsgBox("Anket başarıyla kaydedilmiştir.", MsgBoxStyle.OkOnly, "Anket");
        }
    }
}
