// Stand-in for the ReportViewer control's report objects (Microsoft.Reporting.WinForms), whose
// renderer can't be had here. Only what FrmRapor calls: LocalReport (ReportPath, DataSources,
// EnableExternalImages), ServerReport.Timeout and ReportDataSource(name, value). They only hold
// what is set; ReportViewer.RefreshReport reads them and shows the report.
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A report definition file (.rdlc) on disk and the named data that fills it.</summary>
    public sealed class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();

        /// <summary>Path of the .rdlc file; backslashes are accepted on every platform.</summary>
        public string ReportPath { get; set; }

        /// <summary>The data sources, matched to the file's dataset by name (Clear, Add).</summary>
        public Collection<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }

        /// <summary>Only kept; the plain viewer shows no images.</summary>
        public bool EnableExternalImages { get; set; }
    }

    /// <summary>Never used beyond its Timeout, which is only kept.</summary>
    public sealed class ServerReport
    {
        public int Timeout { get; set; }
    }

    /// <summary>Named data for a report: a DataTable, or a BindingSource (or other list) over one.</summary>
    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }
}
