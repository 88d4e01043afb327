/*
 * Registration dialog that checks a license number and a dash-separated registration code against
 * the serial shown in the read-only box, using COwnerRegistration.IsKeyOK, and stores accepted
 * values under the QuariDor/Lisans settings section. On load it re-checks any stored code and, if
 * it passes, refills the fields and marks the group as registered. The update button disables this
 * form and opens FrmLisansGuncelle as an owned window, which re-enables it when closed. Closing
 * this form re-enables FrmMain.
 */
using Microsoft.VisualBasic;
using System;
using System.Linq;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmKyt : Form
    {
        public FrmKyt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validation runs in a fixed order: non-empty license number, numeric after trimming,
        /// non-empty code, then exactly four dash-separated parts. The first failure shows a
        /// message and nothing is saved.
        /// </summary>
        private void cmdKayit_Click(object sender, EventArgs e)
        {
            if (txtOwner.Text.Length == 0)
            {
                Interaction.MsgBox("Lütfen lisans numarasını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
            }
            else
            {
                // The trimmed value is written back so the numeric check and the saved LisansNo
                // both see it without surrounding spaces.
                txtOwner.Text = Strings.Trim(txtOwner.Text);
                if (!Information.IsNumeric(txtOwner.Text))
                {
                    Interaction.MsgBox("Lisans numarası alanına sadece rakam giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                }
                else if (Strings.Trim(txtKayitKodu.Text).Length == 0)
                {
                    Interaction.MsgBox("Lütfen kayıt kodunu giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
                }
                else
                {
                    var parts = Strings.Split(Strings.Trim(txtKayitKodu.Text), "-");
                    if (parts.Count() != 4)
                    {
                        Interaction.MsgBox("Kayıt kodu hatalı.", MsgBoxStyle.OkOnly, "Hata");
                    }
                    else
                    {
                        // Dashes are dropped before checking and saving, e.g.
                        // "AAAA-BBBB-CCCC-DDDD" becomes the 16-character "AAAABBBBCCCCDDDD", which
                        // is the form FrmKyt_Load later splits back into groups.
                        var kayitKodu = parts[0] + parts[1] + parts[2] + parts[3];
                        var ownerRegistration = new COwnerRegistration();
                        if (ownerRegistration.IsKeyOK(kayitKodu, Strings.Trim(txtOwner.Text), Strings.Trim(txtOwnerApp.Text)))
                        {
                            Interaction.MsgBox("Doğru kayıt kodu.\r\nProgramı tam sürüm olarak kullanmaya devam edebilirsiniz.", MsgBoxStyle.OkOnly, "Lisanslama");
                            // Settings are written only after a successful check, and the stored
                            // code is the undashed one.
                            Interaction.SaveSetting("QuariDor", "Lisans", "KayitKodu", kayitKodu);
                            Interaction.SaveSetting("QuariDor", "Lisans", "SeriNo", txtOwnerApp.Text);
                            Interaction.SaveSetting("QuariDor", "Lisans", "LisansNo", txtOwner.Text);
                            Close();
                        }
                        else
                            Interaction.MsgBox("Yanlış kayıt kodu.", MsgBoxStyle.OkOnly, "Lisanslama");
                    }
                }
            }
        }

        private void FrmKyt_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enables the form looked up by the name FrmMain.
            Application.OpenForms["FrmMain"].Enabled = true;
        }

        private void FrmKyt_Load(object sender, EventArgs e)
        {
            // The serial box is filled from MyFunctions.fncSrn, while the stored-key check below
            // compares against MyFunctions.MySeriNo.
            txtOwnerApp.Text = MyFunctions.fncSrn();
            var ownerRegistration = new COwnerRegistration();
            var kayitKodu = Interaction.GetSetting("QuariDor", "Lisans", "KayitKodu", "");
            var lisansNo = Interaction.GetSetting("QuariDor", "Lisans", "LisansNo", "");
            // Replace accepts a stored code with or without dashes. When nothing is saved, both
            // settings default to empty strings.
            if (ownerRegistration.IsKeyOK(Strings.Replace(kayitKodu, "-", ""), lisansNo, MyFunctions.MySeriNo))
            {
                txtOwner.Text = lisansNo;
                // Re-inserts a dash every four characters for display, splitting at offsets 0, 4,
                // 8 and 12 of the 16-character stored code.
                txtKayitKodu.Text = kayitKodu.Substring(0, 4) + "-" + kayitKodu.Substring(4, 4) + "-" + kayitKodu.Substring(8, 4) + "-" + kayitKodu.Substring(12, 4);
                GroupBox1.Text = "Lisans Bilgileri (Kayıtlı Kullanıcı)";
            }
        }

        private void cmdLisansGuncelle_Click(object sender, EventArgs e)
        {
            // Keeps input to this form blocked until FrmLisansGuncelle closes and re-enables it.
            Enabled = false;
            new FrmLisansGuncelle().Show(this);
        }
    }
}
