// Stand-in for Excel's interop types (Microsoft.Office.Interop.Excel): only the types and members
// that QuariDor calls, as interfaces with no behaviour, so that the code compiles. Excel is a host
// program that can't be had here; under Mono, Marshal.GetTypeFromCLSID throws
// PlatformNotSupportedException, so the Excel jobs stop there before any of these is reached.
namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }
        bool Ready { get; }
        bool Visible { get; set; }
        void Quit();
    }

    public interface Workbooks
    {
        Workbook Add(object Template = null);
        Workbook Open(string Filename);
    }

    public interface Workbook
    {
        dynamic ActiveSheet { get; }
        Sheets Worksheets { get; }
        void Close(object SaveChanges = null);
    }

    public interface Sheets
    {
        dynamic this[object Index] { get; }
    }

    public interface Worksheet
    {
        Range Range { get; }
        Range Cells { get; }
    }

    public interface Range
    {
        dynamic this[object RowIndex, object ColumnIndex = null] { get; set; }
        object Value { get; set; }
    }
}
