/*
 * Online license update: it sends the old license number, serial and registration code, plus this
 * machine's serial from MyFunctions.MySeriNo and the major version, to a licensing web endpoint
 * and reads a plain-text reply. A short reply is taken as the new dashed registration code; it is
 * written into the open FrmKyt and saved to the QuariDor/Lisans settings, and then both forms are
 * closed. A second endpoint sends a license reminder to an entered mail address. Requests are
 * synchronous, so the window waits on each call. Closing re-enables FrmKyt, which disabled itself
 * before opening this form.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace QuariDor
{
    public partial class FrmLisansGuncelle : Form
    {
        public FrmLisansGuncelle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each required field is checked after trimming, and a request is made only when all three
        /// are present.
        /// </summary>
        private void cmdLisansGuncelle_Click(object sender, EventArgs e)
        {
            var wc = new System.Net.WebClient();
            // The same fixed browser-style User-Agent header is sent with each request in this
            // form.
            wc.Headers["User-Agent"] = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
            if (Strings.Trim(txtLisansNo.Text).Length == 0)
            {
                Interaction.MsgBox("Lütfen lisans numarasını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
            }
            else if (Strings.Trim(txtSeriNo.Text).Length == 0)
            {
                Interaction.MsgBox("Lütfen seri numarasını giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
            }
            else if (Strings.Trim(txtKayitKodu.Text).Length == 0)
            {
                Interaction.MsgBox("Lütfen kayıt kodunu giriniz.", MsgBoxStyle.OkOnly, "Uyarı");
            }
            else
            {
                // Text typed by the user is URL-escaped, while the machine serial and the version
                // number are appended as they are.
                var surl = "http://www.licensing.example/chklic/licupdate.asp?lisansno=" + Uri.EscapeDataString(Strings.Trim(txtLisansNo.Text)) + "&program=QuariDor &serino=" + Uri.EscapeDataString(Strings.Trim(txtSeriNo.Text)) + "&kayitkodu=" + Uri.EscapeDataString(Strings.Trim(txtKayitKodu.Text)) + "&yeniserino=" + MyFunctions.MySeriNo + "&surum=" + MyFunctions.MyVersion.Major;
                var html_code = wc.DownloadString(surl);
                // A null reply is treated as an empty string and falls to the default branch.
                // "Error", "Error1" and "Error2" map to the parameter, not-found and
                // inactive-license messages.
                switch (html_code ?? "")
                {
                    case "Error":
                        {
                            Interaction.MsgBox("Parametre hatası.", MsgBoxStyle.OkOnly, "Uyarı");
                            return;
                        }

                    case "Error1":
                        {
                            Interaction.MsgBox("Kayıt bulunamadı.", MsgBoxStyle.OkOnly, "Uyarı");
                            return;
                        }

                    case "Error2":
                        {
                            Interaction.MsgBox("Bu lisans aktif değil. Lütfen üretici ile irtibata geçiniz.", MsgBoxStyle.OkOnly, "Uyarı");
                            break;
                        }

                    default:
                        {
                            // A reply longer than 20 characters is shown as a server message.
                            // Anything up to 20 is taken as the new code, e.g. a 19-character
                            // "AAAA-BBBB-CCCC-DDDD", which matches the MaxLength of 19 on FrmKyt's
                            // code box.
                            if (html_code.Length > 20)
                            {
                                Interaction.MsgBox(html_code, MsgBoxStyle.OkOnly, "Uyarı");
                            }
                            else
                            {
                                Interaction.MsgBox("Lisans güncelleme işlemi başarıyla gerçekleşmiştir.", MsgBoxStyle.OkOnly, "Uyarı");
                                // FrmKyt must be open under that name because its fields receive
                                // the result. The serial saved below comes from that form's
                                // read-only box.
                                var fForm = (FrmKyt)Application.OpenForms["FrmKyt"];
                                fForm.txtKayitKodu.Text = Strings.Trim(html_code);
                                fForm.txtOwner.Text = Strings.Trim(txtLisansNo.Text);
                                var parts = Strings.Split(Strings.Trim(fForm.txtKayitKodu.Text), "-");
                                // Dashes are stripped in the same way as in FrmKyt before saving,
                                // so FrmKyt_Load can read the stored code back.
                                var kayitKodu = parts[0] + parts[1] + parts[2] + parts[3];
                                Interaction.SaveSetting("QuariDor", "Lisans", "KayitKodu", kayitKodu); // Kayıt kodu
                                Interaction.SaveSetting("QuariDor", "Lisans", "SeriNo", fForm.txtOwnerApp.Text); // Seri No
                                Interaction.SaveSetting("QuariDor", "Lisans", "LisansNo", fForm.txtOwner.Text); // Lisans No
                                // This form closes first, which re-enables FrmKyt through its
                                // FormClosed handler. Then FrmKyt closes, which in turn re-enables
                                // FrmMain.
                                Close();
                                fForm.Close();
                            }

                            break;
                        }
                }
            }
        }

        private void FrmLisansGuncelle_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enables the form looked up by the name FrmKyt.
            Application.OpenForms["FrmKyt"].Enabled = true;
        }

        private void cmdMailGonder_Click(object sender, EventArgs e)
        {
            // A trimmed address under 5 characters counts as missing, and no other format check is
            // made.
            if (Strings.Trim(txtMail.Text).Length < 5)
            {
                Interaction.MsgBox("Lütfen mail adresini yazınız.", MsgBoxStyle.OkOnly, "Uyarı");
            }
            else
            {
                // The wait cursor covers the blocking download and is reset before the reply is
                // handled.
                Cursor = Cursors.WaitCursor;
                string strURL, result;
                strURL = "http://www.licensing.example/chklic/licmailgonder.asp?program=QuariDor &mail=" + Uri.EscapeDataString(Strings.Trim(txtMail.Text));
                var wc = new System.Net.WebClient();
                wc.Headers["User-Agent"] = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                result = wc.DownloadString(strURL);
                Cursor = Cursors.Default;
                // Only "Error", "Error1" and "OK" produce a message; any other reply shows
                // nothing.
                switch (result ?? "")
                {
                    case "Error":
                        {
                            Interaction.MsgBox("Parametre hatası.", MsgBoxStyle.OkOnly, "Uyarı");
                            return;
                        }

                    case "Error1":
                        {
                            Interaction.MsgBox("Kayıt bulunamadı.", MsgBoxStyle.OkOnly, "Uyarı");
                            return;
                        }

                    case "OK":
                        {
                            Interaction.MsgBox("Mail gönderildi. Lütfen posta kutunuzu kontrol ediniz.", MsgBoxStyle.OkOnly, "Mail");
                            break;
                        }
                }
            }
        }
    }
}
