namespace QuariDor
{
    public partial class FrmHataRaporu
    {
    }
}
