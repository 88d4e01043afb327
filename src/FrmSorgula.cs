/*
 * Builds a filter form with one row per section in MyFunctions.MyBolumTable: a label, a combo box
 * and, for sections with more than one question, a number box picking the question. Controls are
 * named with the section Id ("lbl", "cmb_", "nud_" plus the Id) and are found again by those
 * names. On OK every combo box with text runs a query for matching participant ids, the results
 * are intersected and the comma-separated list is passed to FrmMain.KayitListele.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;

namespace QuariDor
{
    public partial class FrmSorgula : Form
    {
        private Panel pnlSorular;
        internal Button cmdKapat;
        internal Button cmdKaydet;
        private System.ComponentModel.IContainer components = null;

        private void FrmSorgula_Load(object sender, EventArgs e)
        {
            // SonSoru holds the previous section's Id so the next row can be placed 40 pixels
            // below it; 0 means no row has been added yet.
            long SonSoru = 0L;
            foreach (DataRow bolum in MyFunctions.MyBolumTable.Rows)
            {
                Label l = new Label();
                l.Name = "lbl" + bolum.Field<long>("Id");
                // The first row sits at Top 10 and each later one 40 below the last, so rows land
                // at 10, 50, 90 and so on.
                if (pnlSorular.Controls.Count == 0) // İlk soru
                    l.Top = 10;
                else
                    l.Top = pnlSorular.Controls.Find("lbl" + SonSoru, true).FirstOrDefault().Top + 40;

                l.Text = bolum.Field<string>("SoruAdi");
                l.Left = 10;
                l.Width = 150;

                // kontrolü panele ekle...
                pnlSorular.Controls.Add(l);

                ComboBox cmb = new ComboBox();
                cmb.Name = "cmb_" + bolum.Field<long>("Id");
                if (SonSoru == 0L) // İlk soru
                    cmb.Top = 10;
                else
                    cmb.Top = pnlSorular.Controls.Find("cmb_" + SonSoru, true).FirstOrDefault().Top + 40;
                cmb.Left = 170;
                cmb.Width = 200;
                // A one-question section lists the distinct stored answers for this survey; the
                // session clause is added only when UygulamaId is not 0.
                if (bolum.Field<int>("SoruSayisi") == 1)
                {
                    // Bu sorudaki her bir cevap tek kolondadır
                    // distinct yaptım. uzunluğu 40 karakterden fazla cevap olabilir
                    var srgSqlQuery = "Select distinct Cevap from KatilimciCevaplar where AnketId=" + Conversions.ToString(MyFunctions.AnketId) + (MyFunctions.UygulamaId == 0L ? "" : " and UygulamaId=" + Conversions.ToString(MyFunctions.UygulamaId)) + " and SoruId=" + Conversions.ToString(bolum.Field<long>("Id"));
                    var da = new SqlDataAdapter(srgSqlQuery, MyFunctions.MyConn);
                    var dt = new DataTable();
                    da.Fill(dt);
                    cmb.DataSource = dt;
                    cmb.DisplayMember = "Cevap";
                    cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    cmb.AutoCompleteSource = AutoCompleteSource.ListItems;
                }
                else
                {
                    // Bu sorudaki tüm cevaplar tek kolonda tutulmaktadır.
                    // Şıklar seçeneğe çevrilir, ancak aranacak metin bu şıkların neresinde olduğunu bulamamız gerekir.
                    var srgSqlQuery = "Select Secenek from Secenekler where SoruId=" + Conversions.ToString(bolum.Field<long>("Id")) + " order by SecenekNo";
                    var da = new SqlDataAdapter(srgSqlQuery, MyFunctions.MyConn);
                    var dt = new DataTable();
                    da.Fill(dt);
                    // The new row's single field takes the section's Bos value, since the filled
                    // table has only the Secenek column.
                    dt.Rows.Add(bolum.Field<string>("Bos")); // Boş kaydını en sona ekliyorum.
                    cmb.DataSource = dt;
                    cmb.DisplayMember = "Secenek";
                    cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    cmb.AutoCompleteSource = AutoCompleteSource.ListItems;

                    // The number box runs from 1 to the section's question count and picks which
                    // question's slice of the stored answer is searched; it sits right of the
                    // combo on the same row.
                    var nud = new NumericUpDown();
                    nud.Name = "nud_" + bolum.Field<long>("Id");
                    nud.Minimum = 1m;
                    nud.Maximum = bolum.Field<int>("SoruSayisi");
                    nud.Top = cmb.Top;
                    nud.Left = cmb.Left + cmb.Width + 10;
                    nud.Width = 40;

                    // kontrolü panele ekle...
                    pnlSorular.Controls.Add(nud);
                }

                // kontrolü panele ekle...
                pnlSorular.Controls.Add(cmb);
                SonSoru = bolum.Field<long>("Id");
            }

            // Every combo box is left with no selection and empty text, because CmdKaydet_Click
            // treats any non-empty text as an active filter.
            foreach (Control c in pnlSorular.Controls)
            {
                if (c is ComboBox)
                {
                    var cb = (ComboBox)c;
                    cb.SelectedIndex = -1;
                    cb.Text = "";
                }
            }
        }

        private void CmdKaydet_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            string lstKalanKatilimcilar = "";
            bool bIlkFiltre = true;
            foreach (Control c in pnlSorular.Controls)
            {
                // Only combo boxes holding text act as filters; typed text that is not in the list
                // is used as well.
                if (c is ComboBox & c.Text.Length > 0)
                {
                    var cntrlTags = Strings.Split(c.Name, "_");
                    // The Id is read back from the control name, so "cmb_12" gives 12.
                    long ctrlSoruId = Conversions.ToInteger(cntrlTags[1]);
                    string Qr;
                    if (MyFunctions.MyBolumTable.Select("Id=" + Conversions.ToString(ctrlSoruId)).FirstOrDefault().Field<int>("SoruSayisi") == 1)
                    {
                        // Bu sorulara string şeklinde filtre yazılır.
                        Qr = "Select distinct KatilimciId from KatilimciCevaplar where Cevap=@Cevap and SoruId=" + Conversions.ToString(ctrlSoruId) + (MyFunctions.UygulamaId == 0L ? "" : " and UygulamaId=" + Conversions.ToString(MyFunctions.UygulamaId));
                    }
                    else
                    {
                        // For question 3 the substring starts at (3 - 1) * 40 + 1 = 81 and takes
                        // 40 characters, which are trimmed and matched as containing the chosen
                        // text.
                        int SorgulamaYapilacakSoru = Conversions.ToInteger(pnlSorular.Controls.Find("nud_" + Conversions.ToString(ctrlSoruId), false).FirstOrDefault().Text);
                        // Bu sorular colona yayılmış cevaplardandır. Bulabilmek için uzunlukları 40 olan şıklara böldürebiliriz.
                        Qr = "Select distinct KatilimciId from KatilimciCevaplar where rtrim(substring(Cevap," + Conversions.ToString((SorgulamaYapilacakSoru - 1) * 40 + 1) + ",40)) like '%'+@Cevap+'%' and SoruId=" + Conversions.ToString(ctrlSoruId) + (MyFunctions.UygulamaId == 0L ? "" : " and UygulamaId=" + Conversions.ToString(MyFunctions.UygulamaId));
                    }

                    var cmd = new SqlCommand(Qr, MyFunctions.MyConn);
                    // The chosen text is trimmed and sent as the @Cevap parameter of whichever
                    // query was built above.
                    cmd.Parameters.AddWithValue("@Cevap", Strings.Trim(c.Text));
                    var da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    var dt = new DataTable();
                    da.Fill(dt);
                    // Each filter keeps only the participants that the filters before it left, so
                    // every filter must match. For example, one filter matching 5 and 7 and
                    // another matching 7 yields "7".
                    string lstEslesen = "";
                    foreach (DataRow r in dt.Rows)
                    {
                        // bIlkFiltre lets the first active filter keep all of its matches; after
                        // that an id is kept only if it is already in the list.
                        if (bIlkFiltre || Strings.Split(lstKalanKatilimcilar, ",").Contains(Conversions.ToString(r.Field<long>("KatilimciId"))))
                            lstEslesen = lstEslesen + (lstEslesen.Length > 0 ? "," : "") + Conversions.ToString(r.Field<long>("KatilimciId"));
                    }
                    // The list is replaced, not extended, so once a filter matches nothing no
                    // later filter can bring ids back.
                    lstKalanKatilimcilar = lstEslesen;
                    bIlkFiltre = false;
                }
            }

            // An empty list covers both no matching participant and no combo box filled in at all.
            if (lstKalanKatilimcilar.Length == 0)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Sorgulama kriterlerinize uygun hiç bir kayıt bulunamadı.", "Uyarı");
                return;
            }

            var f = (FrmMain)Application.OpenForms["FrmMain"];
            // The main form's grid is found by name, searching child controls too.
            var dg = (DataGridView)f.Controls.Find("dgvAnket", true).FirstOrDefault();
            dg.Tag = "";

            // Index Changed eventını engelliyorum
            // Sorgulamdan sonra filtrelerin resetlenmesi için.
            // Diger türlü index changede event atanıyor.
            f.KayitListele(lstKalanKatilimcilar);
            // The grid's Tag is cleared both before and after the reload.
            dg.Tag = "";
            Close();
            Cursor = Cursors.Default;
        }

        private void CmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmSorgula_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form by any route, saved or cancelled, sets the main form's Enabled to
            // true.
            Application.OpenForms["FrmMain"].Enabled = true;
        }
    }
}
