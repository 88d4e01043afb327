// Stand-in for the ReportViewer control (Microsoft.Reporting.WinForms), a report renderer that
// can't be had here. It is a plain viewer: at RefreshReport it reads the .rdlc file at
// LocalReport.ReportPath (backslashes become '/' where that is the separator), takes the dataset
// name and the columns of the file's table (see ReportDefinition.cs), and shows the rows of the
// data source of that name (one per group when the table groups them) in a read-only DataGridView
// with those columns and header texts, in the file's order, leaving out the hidden ones; the
// texts of the body's textboxes go above it in a Label, one a line. A missing or unreadable file,
// an expression it can't evaluate, or no data source with the file's dataset name, shows an error
// text (a Label filling the control) instead.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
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
            // A DataTable, a BindingSource over one, or any other list a DataGridView binds to:
            // its items are the rows, their values read through the list's item properties.
            IList rows = ListBindingHelper.GetList(source.Value) as IList ?? new object[0];
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(source.Value);
            string header;
            try
            {
                header = string.Join("\r\n", definition.Texts.Select(runs => string.Concat(runs.Select(run =>
                    ValueText(definition.Evaluate(run.Value, rows, null, properties), run.Format)))));
                foreach (ReportColumn column in definition.Columns)
                {
                    if (column.Hidden != null && true.Equals(definition.Evaluate(column.Hidden, rows, null, properties)))
                        continue;
                    grid.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = column.DataField,
                        HeaderText = column.Caption,
                        SortMode = DataGridViewColumnSortMode.NotSortable
                    });
                }
                var groups = new HashSet<string>();
                foreach (object row in rows)
                {
                    if (definition.GroupExpressions.Count > 0 && !groups.Add(string.Join("\n", definition.GroupExpressions
                        .Select(g => ValueText(definition.Evaluate(g, rows, row, properties), null)))))
                        continue;
                    grid.Rows.Add(grid.Columns.Cast<DataGridViewColumn>().Select(c =>
                    {
                        PropertyDescriptor property = properties.Find(c.Name, true);
                        return property == null ? null : property.GetValue(row);
                    }).ToArray());
                }
            }
            catch (System.FormatException ex)
            {
                grid.Dispose();
                ShowError("Rapor dosyası okunamadı: " + path + "\r\n" + ex.Message);
                return;
            }
            Controls.Add(grid);
            if (definition.Texts.Count > 0)
                Controls.Add(new Label { Name = "RaporBasligi", Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4), Text = header });
        }

        /// <summary>A value as text, in the given format when it has one (current culture).</summary>
        private static string ValueText(object value, string format)
        {
            var formattable = value as System.IFormattable;
            return format != null && formattable != null ? formattable.ToString(format, CultureInfo.CurrentCulture) : System.Convert.ToString(value, CultureInfo.CurrentCulture);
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
