/*
 * Imports one survey from an XML file into the database. The file is read into a DataSet, and its
 * tables go in parent-before-child order: Anketler, then Sorular with their Secenekler, then
 * Formuller with their FormulSorular, then Yorumlar. After each parent insert, the new database Id
 * is read back with max(Id) and stored in an added YeniId column. Child rows find their parent
 * through the file's own Id, SoruId or FormulId strings, and that parent's YeniId becomes their
 * foreign key. Every statement runs on MyFunctions.MyConn inside one explicit transaction, and
 * after the commit the new survey is opened through sbAnketSec. The remaining handlers open the
 * about box or the user guide, and Dispose releases the form's components.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace QuariDor
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// All inserts run in one transaction. An exception partway through rolls back the rows
        /// already written and is shown in a message.
        /// </summary>
        private void CmdDosyadanYukle_Click(object sender, EventArgs e)
        {
            var dosya = new OpenFileDialog();
            dosya.Filter = "XML Dosyaları|*.xml";
            dosya.DefaultExt = "xml";
            dosya.Title = "XML Dosyası Seçiniz1";

            // Cancelling the dialog returns before anything is read or written.
            if (dosya.ShowDialog(this) != DialogResult.OK)
                return;

            var XmlDataSet = new DataSet();

            // With DTD processing set to Ignore and no resolver, DTD declarations and external
            // references in the file are not fetched. The code below reads every column as a
            // string, which matches the schema ReadXml infers when the file has no inline schema.
            using (var reader = XmlReader.Create(dosya.FileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                XmlDataSet.ReadXml(reader);
            }

            // Gerekli alanlar kontrol edilmeli
            if (!XmlDataSet.Tables.Contains("Anketler") || !XmlDataSet.Tables.Contains("Sorular"))
            {

                // Anketler and Sorular are required. Secenekler, Formuller, FormulSorular and
                // Yorumlar are optional, and each is skipped when absent.
                MessageBox.Show(this, "Bu XML dosyası anket kaydı içermiyor.", "Uyarı");
                return;
            }

            // An Anketler table with no rows ends the click silently. Only the first row is
            // imported, and any further survey rows are ignored.
            if (XmlDataSet.Tables["Anketler"].Rows.Count > 0)
            {
                // All rows go in one transaction, so a file that fails partway (a missing score,
                // an unmatched reference) leaves no part of the survey behind.
                new SqlCommand("Begin tran", MyFunctions.MyConn).ExecuteNonQuery();
                // No command here opens MyFunctions.MyConn, so the connection must already be
                // open. Begin, Commit and Rollback only pair up because every command uses that
                // same connection.
                try
                {
                    // The survey name comes from the first Anketler row.
                    string coms = "Insert into Anketler(AnketAdi) values(@AnketAdi)";
                    var cmd = new SqlCommand(coms, MyFunctions.MyConn);
                    cmd.Parameters.AddWithValue("@AnketAdi", XmlDataSet.Tables["Anketler"].Rows[0].Field<string>("AnketAdi"));
                    cmd.ExecuteNonQuery();

                    // The new survey's Id is taken as the highest Id in Anketler right after the
                    // insert. Field<long> then requires that value to come back as a 64-bit
                    // integer.
                    coms = "Select max(Id) from Anketler";
                    var ada = new SqlDataAdapter(coms, MyFunctions.MyConn);
                    var dt = new DataTable();
                    ada.Fill(dt);

                    // Yeni Id leri XmlDataSet bilgilerine ekleyelim
                    XmlDataSet.Tables["Anketler"].Columns.Add("YeniId", typeof(long));
                    // For example, if the survey is stored with Id 42, every later Sorular,
                    // Secenekler and Formuller insert writes 42 as its AnketId.
                    XmlDataSet.Tables["Anketler"].Rows[0]["YeniId"] = dt.Rows[0].Field<long>(0);

                    // Sorular
                    XmlDataSet.Tables["Sorular"].Columns.Add("YeniId", typeof(long));

                    foreach (DataRow row in XmlDataSet.Tables["Sorular"].Rows)
                    {
                        // The survey Id is joined into the SQL text as a number, and the question
                        // fields are passed as string parameters. SQL Server converts them to the
                        // column types, and a value that fails to convert throws into the
                        // rollback.
                        coms = "insert into Sorular(AnketId,SoruAdi,SoruTuru,SoruSayisi,SecenekSayisi,Coklu,Bos,SiraNo,SabitListe) values(" + XmlDataSet.Tables["Anketler"].Rows[0].Field<long>("YeniId").ToString() + ",@SoruAdi,@SoruTuru,@SoruSayisi,@SecenekSayisi,@Coklu,@Bos,@SiraNo,@SabitListe)";
                        cmd = new SqlCommand(coms, MyFunctions.MyConn);
                        cmd.Parameters.AddWithValue("@SoruAdi", row.Field<string>("SoruAdi"));
                        cmd.Parameters.AddWithValue("@SoruTuru", row.Field<string>("SoruTuru"));
                        cmd.Parameters.AddWithValue("@SoruSayisi", row.Field<string>("SoruSayisi"));
                        cmd.Parameters.AddWithValue("@SecenekSayisi", row.Field<string>("SecenekSayisi"));
                        cmd.Parameters.AddWithValue("@Coklu", row.Field<string>("Coklu"));
                        cmd.Parameters.AddWithValue("@Bos", row.Field<string>("Bos"));
                        cmd.Parameters.AddWithValue("@SiraNo", row.Field<string>("SiraNo"));
                        // AddWithValue with a null value leaves the parameter unsupplied and the
                        // insert fails. An empty string is sent instead, also when WriteXml left out
                        // the column because every question's value was NULL.
                        cmd.Parameters.AddWithValue("@SabitListe", (row.Table.Columns.Contains("SabitListe") ? row.Field<string>("SabitListe") : null) ?? "");
                        cmd.ExecuteNonQuery();

                        // The highest question Id within this survey is the row just inserted. It
                        // is kept in YeniId so options and formula links can refer to it.
                        coms = "Select max(Id) from Sorular where AnketId=" + XmlDataSet.Tables["Anketler"].Rows[0].Field<long>("YeniId");
                        ada = new SqlDataAdapter(coms, MyFunctions.MyConn);
                        dt = new DataTable();
                        ada.Fill(dt);
                        row["YeniId"] = dt.Rows[0].Field<long>(0);

                        // Secenekler
                        if (XmlDataSet.Tables.Contains("Secenekler"))
                        {
                            // Options are matched on the question's Id as written in the file, not
                            // its new Id. For example, a file question with Id "3" picks every
                            // Secenekler row whose SoruId is '3'.
                            DataRow[] rows = XmlDataSet.Tables["Secenekler"].Select("SoruId='" + row.Field<string>("Id") + "'");
                            foreach (DataRow dr in rows)
                            {
                                // Both foreign keys are new database Ids: the survey's and this
                                // question's.
                                coms = "insert into Secenekler(AnketId,SoruId,SecenekNo,Secenek,Puan) values(" + XmlDataSet.Tables["Anketler"].Rows[0].Field<long>("YeniId").ToString() + "," + row.Field<long>("YeniId").ToString() + ",@SecenekNo,@Secenek,@Puan)";
                                cmd = new SqlCommand(coms, MyFunctions.MyConn);
                                cmd.Parameters.AddWithValue("@SecenekNo", dr.Field<string>("SecenekNo"));
                                cmd.Parameters.AddWithValue("@Secenek", dr.Field<string>("Secenek"));
                                // Commas become dots and the text is parsed in the invariant
                                // culture, so "2.5" and "2,5" both give 2.5 whatever the machine's
                                // culture. A missing Puan throws.
                                cmd.Parameters.AddWithValue("@Puan", Convert.ToDecimal(dr.Field<string>("Puan").Replace(",", "."), CultureInfo.InvariantCulture));
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }

                    //Formuller
                    if (XmlDataSet.Tables.Contains("Formuller"))
                    {
                        // Formulas are inserted only after all questions, so every question
                        // already has its YeniId when a FormulSorular row looks one up.
                        XmlDataSet.Tables["Formuller"].Columns.Add("YeniId", typeof(long));

                        foreach (DataRow row in XmlDataSet.Tables["Formuller"].Rows)
                        {
                            coms = "Insert into Formuller(AnketId,FormulAdi) values(" + XmlDataSet.Tables["Anketler"].Rows[0].Field<long>("YeniId").ToString() + ",@FormulAdi)";
                            cmd = new SqlCommand(coms, MyFunctions.MyConn);
                            cmd.Parameters.AddWithValue("@FormulAdi", row.Field<string>("FormulAdi"));
                            cmd.ExecuteNonQuery();

                            coms = "Select max(Id) from Formuller where AnketId=" + XmlDataSet.Tables["Anketler"].Rows[0].Field<long>("YeniId");
                            ada = new SqlDataAdapter(coms, MyFunctions.MyConn);
                            dt = new DataTable();
                            ada.Fill(dt);
                            row["YeniId"] = dt.Rows[0].Field<long>(0);

                            if (XmlDataSet.Tables.Contains("FormulSorular"))
                            {
                                // Formula questions are matched on the formula's file Id, in the
                                // same way as options.
                                DataRow[] rows = XmlDataSet.Tables["FormulSorular"].Select("FormulId='" + row.Field<string>("Id").ToString() + "'");
                                foreach (DataRow dr in rows)
                                {
                                    // The file's SoruId selects the Sorular row with that file Id,
                                    // and its YeniId is written. If no question matches,
                                    // FirstOrDefault returns null, and the Field call throws into
                                    // the rollback.
                                    coms = "Insert into FormulSorular(FormulId,SoruId,SoruNoIlk,SoruNoSon,SecenekNo,Carp,Topla) values(" + row.Field<long>("YeniId").ToString() + "," + XmlDataSet.Tables["Sorular"].Select("Id='" + dr.Field<string>("SoruId") + "'").FirstOrDefault().Field<long>("YeniId").ToString() + ",@SoruNoIlk,@SoruNoSon,@SecenekNo,@Carp,@Topla)";
                                    cmd = new SqlCommand(coms, MyFunctions.MyConn);
                                    cmd.Parameters.AddWithValue("@SoruNoIlk", dr.Field<string>("SoruNoIlk"));
                                    cmd.Parameters.AddWithValue("@SoruNoSon", dr.Field<string>("SoruNoSon"));
                                    cmd.Parameters.AddWithValue("@SecenekNo", dr.Field<string>("SecenekNo"));
                                    // Carp and Topla are parsed like Puan, so a missing value
                                    // throws as well.
                                    cmd.Parameters.AddWithValue("@Carp", Convert.ToDecimal(dr.Field<string>("Carp").Replace(",", "."), CultureInfo.InvariantCulture));
                                    cmd.Parameters.AddWithValue("@Topla", Convert.ToDecimal(dr.Field<string>("Topla").Replace(",", "."), CultureInfo.InvariantCulture));
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }

                    // Yorumlar
                    if (XmlDataSet.Tables.Contains("Yorumlar"))
                    {
                        // Comments carry no survey column and are tied to it only through their
                        // formula's new Id. A file with Yorumlar but no Formuller table throws
                        // here and rolls everything back.
                        foreach (DataRow row in XmlDataSet.Tables["Yorumlar"].Rows)
                        {
                            // The FormulId in the file is resolved to the new formula Id in the
                            // same way question ids are resolved above.
                            coms = "Insert into Yorumlar(FormulId,Puan1,Puan2,Yorum) values(" + XmlDataSet.Tables["Formuller"].Select("Id='" + row.Field<string>("FormulId") + "'").FirstOrDefault().Field<long>("YeniId").ToString() + ",@Puan1,@Puan2,@Yorum)";
                            cmd = new SqlCommand(coms, MyFunctions.MyConn);
                            cmd.Parameters.AddWithValue("@Puan1", Convert.ToDecimal(row.Field<string>("Puan1").Replace(",", "."), CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@Puan2", Convert.ToDecimal(row.Field<string>("Puan2").Replace(",", "."), CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@Yorum", row.Field<string>("Yorum"));
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // The commit is reached only when every insert and conversion above has
                    // succeeded.
                    new SqlCommand("Commit tran", MyFunctions.MyConn).ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The rollback removes every row written since Begin tran, including the
                    // survey row. Returning afterwards keeps sbAnketSec from being called for an
                    // Id that no longer exists.
                    new SqlCommand("Rollback tran", MyFunctions.MyConn).ExecuteNonQuery();
                    MessageBox.Show(this, "Bu XML dosyası yüklenemedi.\r\n" + ex.Message, "Uyarı");
                    return;
                }

                // Anketler kaydedilecekse verileri listele.
                // The imported survey is stored as the last one used before the lists are
                // refreshed; the last session stays as it was.
                sbAnketSec(XmlDataSet.Tables["Anketler"].Rows[0].Field<long>("YeniId"), Properties.Settings.Default.SonUygulama);
            }
        }

        private void CmdHakkinda_Click(object sender, EventArgs e)
        {
            // The about form is shown modally, with this form as its owner.
            var frmAbout = new frmHakkinda();
            frmAbout.ShowDialog(this);
        }

        private void CmdKullanimKlavuzu_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the system's default handler, which opens the
            // user guide page.
            Process.Start("http://www.survey-help.example/IcerikListele.aspx?KatId=38&AnaKatId=38");
        }

        private void RibbonPanel10_ButtonMoreClick(object sender, EventArgs e)
        {

        }

        private void CmdDisaAktar_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {

        }

        private void CmdTxtAktar_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void CmdNumaraDuzeni10_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void CmdExceleAktar_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void CmdExceleAktar_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void CmdOku_DoubleClick(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from a
            // finalizer. It may be null when the form has no designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
