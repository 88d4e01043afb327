/*
 * Starts the main window on an empty database and checks that it opens without messages or a
 * splash window, shows the version's major and minor parts at the end of its title, and lists no
 * surveys.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuariDor.Tests
{
    public class BaslangicTestleri : OrtamTesti
    {
        [Fact]
        public void AnaPencereBosVeritabanindaAcilir()
        {
            using (var y = new Yanitlayici())
            {
                FrmMain frm = Ortam.Baslat();
                Assert.Empty(y.Mesajlar);
                Assert.Null(Application.OpenForms["frmAcilis"]);
                Assert.EndsWith(" V" + MyFunctions.MyVersion.Major + "." + MyFunctions.MyVersion.Minor, frm.Text);
                Assert.Empty(frm.TrvAnket.Nodes);
                // The schema has 15 tables once the names starting with "sqlite" are excluded.
                Assert.Equal(15, Ortam.Sayi("Select count(*) from sqlite_master where type='table' and name not like 'sqlite%'"));
            }
        }
    }
}
