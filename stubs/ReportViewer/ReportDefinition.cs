// Stand-in for the ReportViewer control's report processing (Microsoft.Reporting.WinForms),
// whose renderer can't be had here. This part reads an .rdlc file (any report definition
// namespace; elements are matched by local name) and keeps only what the plain viewer shows:
// the dataset name of the first Tablix and its columns. A column is a cell of the Tablix's
// detail row, the first row whose cells hold =Fields!X.Value; its caption is the text of the
// same cell in the row above it (the header row), or the field name when there is none.
// The field name is mapped to its DataField, the column name in the data. A column may be hidden
// by the Visibility/Hidden expression of its member in the TablixColumnHierarchy; the detail rows
// may be grouped by the GroupExpressions of the TablixRowHierarchy (one row per group, its first).
// Textboxes of the body outside the table give the texts shown above it, their text runs one after
// another, each in its Style/Format. Expressions: see Evaluate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    internal sealed class ReportColumn
    {
        public string DataField;
        public string Caption;
        public string Hidden;
    }

    internal sealed class ReportTextRun
    {
        public string Value;
        public string Format;
    }

    internal sealed class ReportDefinition
    {
        private static readonly Regex FieldReference = new Regex(@"Fields!(\w+)\.Value");
        private static readonly Regex Expression = new Regex(@"^=\s*(First\()?Fields!(\w+)\.Value\)?(?:\s*=\s*(\S+))?\s*$");

        public string DataSetName;
        public readonly List<ReportColumn> Columns = new List<ReportColumn>();
        public readonly List<string> GroupExpressions = new List<string>();
        public readonly List<List<ReportTextRun>> Texts = new List<List<ReportTextRun>>();
        private readonly Dictionary<string, string> dataFields = new Dictionary<string, string>();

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
            var dataFields = definition.dataFields;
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

            List<XElement> columnMembers = Descendants(tablix, "TablixColumnHierarchy")
                .SelectMany(h => h.Elements().Where(e => e.Name.LocalName == "TablixMembers"))
                .SelectMany(m => m.Elements()).ToList();
            definition.GroupExpressions.AddRange(Descendants(tablix, "TablixRowHierarchy")
                .SelectMany(h => Descendants(h, "GroupExpression")).Select(e => e.Value.Trim()));
            XElement body = document.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Body");
            foreach (XElement textbox in body == null ? Enumerable.Empty<XElement>() : body.Elements()
                .Where(e => e.Name.LocalName == "ReportItems").SelectMany(r => r.Elements()).Where(e => e.Name.LocalName == "Textbox"))
            {
                definition.Texts.Add(Descendants(textbox, "TextRun").Select(run => new ReportTextRun
                {
                    Value = ChildValue(run, "Value", false) ?? "",
                    Format = Descendants(run, "Format").Select(f => f.Value.Trim()).FirstOrDefault()
                }).ToList());
            }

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
                    Caption = caption,
                    Hidden = i < columnMembers.Count ? Descendants(columnMembers[i], "Hidden").Select(h => h.Value.Trim()).FirstOrDefault() : null
                });
            }
            return definition;
        }

        /// <summary>
        /// The value of an expression in one of the forms the report files use: text without a
        /// leading '=' as it is; =Fields!X.Value, X in the given row; =First(Fields!X.Value), X in
        /// the first of the rows; either followed by "= constant", true when the value's text
        /// (invariant) is the constant. Other forms throw a FormatException.
        /// </summary>
        public object Evaluate(string expression, IList rows, object row, PropertyDescriptorCollection properties)
        {
            if (!expression.StartsWith("="))
                return expression;
            Match match = Expression.Match(expression);
            if (!match.Success)
                throw new FormatException("Desteklenmeyen ifade: " + expression);
            if (match.Groups[1].Success)
                row = rows.Count > 0 ? rows[0] : null;
            string dataField;
            string name = match.Groups[2].Value;
            PropertyDescriptor property = properties.Find(dataFields.TryGetValue(name, out dataField) ? dataField : name, true);
            object value = row == null || property == null ? null : property.GetValue(row);
            if (!match.Groups[3].Success)
                return value;
            return Convert.ToString(value, CultureInfo.InvariantCulture) == match.Groups[3].Value;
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

        private static string ChildValue(XElement element, string localName, bool trim = true)
        {
            XElement child = element.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
            return child == null ? null : trim ? child.Value.Trim() : child.Value;
        }
    }
}
