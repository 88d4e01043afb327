/*
 * Drives main-window commands the way the ribbon raises them, by clicking an item in the
 * ContextMenuStrip attached to a named control. It then checks the loaded optical form and the
 * stored participant numbers. Each test starts the environment, sets up the survey data it needs
 * and runs inside a Yanitlayici scope.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    /// <summary>
    /// The main window's commands as the ribbon raises them: a choice in a combo's drop-down and
    /// a command in a button's drop-down.
    /// </summary>
    public class RibbonTestleri : OrtamTesti
    {
        /// <summary>
        /// Searches the whole control tree, children included, for the named control and returns
        /// its ContextMenuStrip; First throws if no control has that name.
        /// </summary>
        private static ContextMenuStrip AcilanListe(FrmMain frm, string oge)
        {
            return frm.Controls.Find(oge, true).First().ContextMenuStrip;
        }

        [Fact]
        public void OptikFormSecilinceYuklenir()
        {
            using (new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.FormKur(frm);
                // Replaces any earlier MyOptikForm, so the values asserted below can only come
                // from the click on Form_1.
                MyFunctions.MyOptikForm = new QuariDor.Functions.OptikForm();
                AcilanListe(frm, "CmbOptikFormlar").Items["Form_1"].PerformClick();
                Assert.Equal(1L, MyFunctions.MyOptikForm.Id);
                Assert.Equal("Deneme Formu", MyFunctions.MyOptikForm.Adi);
                Assert.Equal(Kagit.BarkodSayisi, MyFunctions.MyOptikForm.BarkodSayisi);
                Assert.Equal(20d, MyFunctions.MyOptikForm.BarkodAraligi);
            }
        }

        [Fact]
        public void NumaraDuzeniSeciliNumaralariDoldurur()
        {
            // Every question asked in this scope is answered Yes.
            using (var y = new Yanitlayici { Cevap = metin => DialogResult.Yes })
            {
                FrmMain frm = Ortam.Baslat();
                Ortam.AnketKur(frm);
                Ortam.KatilimciEkle(frm, 1, "12");
                Ortam.KatilimciEkle(frm, 1, "0000345");
                // Selects both participants so the command applies to each of them.
                frm.dgvAnket.SelectAll();
                AcilanListe(frm, "CmdNumaraDuzeni").Items["CmdNumaraDuzeni5"].PerformClick();
                // The expected values bring each number to five digits: 12 is padded to 00012 and
                // 0000345 is cut to 00345.
                Assert.Equal(new object[] { "00012", "00345" }, Ortam.Tablo("Select KatilimciNo from Katilimcilar order by Id").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
            }
        }
    }
}
