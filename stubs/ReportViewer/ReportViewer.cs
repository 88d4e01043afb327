// Stand-in for the ReportViewer control (Microsoft.Reporting.WinForms), a report renderer that
// can't be had here. It is a plain viewer: at RefreshReport it reads the .rdlc file at
// LocalReport.ReportPath (backslashes become '/' where that is the separator), takes the dataset
// name and the columns of the file's table (see ReportDefinition.cs), and shows the rows of the
// data source of that name in a read-only DataGridView with those columns and header texts, in
// the file's order. A missing or unreadable file, or no data source with the file's dataset
// name, shows an error text (a Label filling the control) instead.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Control
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly ServerReport serverReport = new ServerReport();

        public ReportViewer()
        {
            BackColor = SystemColors.Window;
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        public ServerReport ServerReport
        {
            get { return serverReport; }
        }

        /// <summary>Reads the report file and the data again and shows them.</summary>
        public void RefreshReport()
        {
            ClearView();
            string path = localReport.ReportPath;
            if (string.IsNullOrEmpty(path))
            {
                ShowError("Rapor dosyası belirtilmedi.");
                return;
            }
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            if (!File.Exists(path))
            {
                ShowError("Rapor dosyası bulunamadı: " + path);
                return;
            }

            ReportDefinition definition;
            try
            {
                definition = ReportDefinition.Load(path);
            }
            catch (System.Exception ex)
            {
                ShowError("Rapor dosyası okunamadı: " + path + "\r\n" + ex.Message);
                return;
            }

            // Names compare as written; the first source with the dataset's name is used.
            ReportDataSource source = null;
            var names = new System.Collections.Generic.List<string>();
            foreach (ReportDataSource given in localReport.DataSources)
            {
                if (given == null)
                    continue;
                names.Add(given.Name);
                if (source == null && given.Name == definition.DataSetName && given.Value != null)
                    source = given;
            }
            if (source == null)
            {
                ShowError("Rapor veri kaynağı bulunamadı: " + definition.DataSetName + " ("
                    + Path.GetFileName(path) + "; verilenler: " + string.Join(", ", names) + ")");
                return;
            }

            var grid = new DataGridView
            {
                Name = "RaporTablosu",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToOrderColumns = false,
                AutoGenerateColumns = false,
                RowHeadersVisible = false,
                BackgroundColor = SystemColors.Window,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
            };
            foreach (ReportColumn column in definition.Columns)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = column.DataField,
                    DataPropertyName = column.DataField,
                    HeaderText = column.Caption,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                });
            }
            // A DataTable, a BindingSource over one, or any other list a DataGridView binds to.
            grid.DataSource = source.Value;
            Controls.Add(grid);
        }

        private void ShowError(string text)
        {
            Controls.Add(new Label
            {
                Name = "RaporHatasi",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.DarkRed,
                Text = text
            });
        }

        private void ClearView()
        {
            while (Controls.Count > 0)
            {
                Control old = Controls[0];
                Controls.RemoveAt(0);
                old.Dispose();
            }
        }
    }
}
