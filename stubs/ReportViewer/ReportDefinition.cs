// Stand-in for the ReportViewer control's report processing (Microsoft.Reporting.WinForms),
// whose renderer can't be had here. This part reads an .rdlc file (any report definition
// namespace; elements are matched by local name) and keeps only what the plain viewer shows:
// the dataset name of the first Tablix and its columns. A column is a cell of the Tablix's
// detail row, the first row whose cells hold =Fields!X.Value; its caption is the text of the
// same cell in the row above it (the header row), or the field name when there is none.
// The field name is mapped to its DataField, the column name in the data.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    internal sealed class ReportColumn
    {
        public string DataField;
        public string Caption;
    }

    internal sealed class ReportDefinition
    {
        private static readonly Regex FieldReference = new Regex(@"Fields!(\w+)\.Value");

        public string DataSetName;
        public readonly List<ReportColumn> Columns = new List<ReportColumn>();

        /// <summary>Reads the file; XML and IO errors go to the caller.</summary>
        public static ReportDefinition Load(string path)
        {
            XDocument document = XDocument.Load(path);
            var definition = new ReportDefinition();
            XElement tablix = Descendants(document.Root, "Tablix").FirstOrDefault();
            if (tablix == null)
                throw new System.FormatException("Raporda tablo (Tablix) yok.");

            definition.DataSetName = ChildValue(tablix, "DataSetName");
            XElement dataSet = Descendants(document.Root, "DataSet")
                .FirstOrDefault(d => definition.DataSetName == null || (string)d.Attribute("Name") == definition.DataSetName);
            if (dataSet == null)
                throw new System.FormatException("Raporda veri kümesi (DataSet) yok.");
            definition.DataSetName = (string)dataSet.Attribute("Name");

            // Field name -> column name of the data (DataField).
            var dataFields = new Dictionary<string, string>();
            foreach (XElement field in Descendants(dataSet, "Field"))
            {
                string name = (string)field.Attribute("Name");
                if (name != null && !dataFields.ContainsKey(name))
                    dataFields[name] = ChildValue(field, "DataField") ?? name;
            }

            List<List<string>> rows = Descendants(tablix, "TablixRow")
                .Select(row => Descendants(row, "TablixCell").Select(CellText).ToList())
                .ToList();
            int detail = rows.FindIndex(cells => cells.Any(text => FieldReference.IsMatch(text)));
            if (detail < 0)
                throw new System.FormatException("Raporun tablosunda =Fields!...Value satırı yok.");

            List<string> header = detail > 0 ? rows[detail - 1] : null;
            for (int i = 0; i < rows[detail].Count; i++)
            {
                Match match = FieldReference.Match(rows[detail][i]);
                if (!match.Success)
                    continue;
                string fieldName = match.Groups[1].Value;
                string caption = header != null && i < header.Count ? header[i] : "";
                if (caption.StartsWith("=\"") && caption.EndsWith("\"") && caption.Length >= 3)
                    caption = caption.Substring(2, caption.Length - 3);
                else if (caption.Length == 0 || caption.StartsWith("="))
                    caption = fieldName;
                string dataField;
                definition.Columns.Add(new ReportColumn
                {
                    DataField = dataFields.TryGetValue(fieldName, out dataField) ? dataField : fieldName,
                    Caption = caption
                });
            }
            return definition;
        }

        /// <summary>The cell's text: the values of its text runs, one after another.</summary>
        private static string CellText(XElement cell)
        {
            return string.Concat(Descendants(cell, "Value").Select(v => v.Value)).Trim();
        }

        private static IEnumerable<XElement> Descendants(XElement element, string localName)
        {
            return element.Descendants().Where(e => e.Name.LocalName == localName);
        }

        private static string ChildValue(XElement element, string localName)
        {
            XElement child = element.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
            return child == null ? null : child.Value.Trim();
        }
    }
}
