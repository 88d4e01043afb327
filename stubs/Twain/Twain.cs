// Placeholder for the scanner stand-in (Saraff.Twain); filled in with FrmTarama.
namespace Saraff.Twain
{
    internal static class Yer { }
}
