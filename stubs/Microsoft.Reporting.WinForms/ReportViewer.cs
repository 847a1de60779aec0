// Stand-in for Microsoft's RDLC ReportViewer for Windows Forms, which no registry here serves: a
// renderer kept to the members that Retail.Printing calls. RefreshReport reads the report
// definition's dataset names and shows, as plain text, each dataset's rows from the data source of
// the same name and then each parameter's value; a missing definition or data source shows an error
// text in the viewer's place, as the viewer does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>How the viewer lays the report out.</summary>
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    /// <summary>A named value passed to the report.</summary>
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    /// <summary>The data of one dataset of the report, by the dataset's name.</summary>
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }

    /// <summary>A report processed on this machine.</summary>
    public class LocalReport
    {
        internal readonly List<ReportParameter> Parameters = new List<ReportParameter>();

        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public string ReportPath { get; set; }

        public string ReportEmbeddedResource { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            Parameters.AddRange(parameters);
        }

        /// <summary>Reads the report definition from the path, or else from the embedded resource.</summary>
        internal XDocument LoadDefinition()
        {
            if (!string.IsNullOrEmpty(ReportPath))
                return XDocument.Load(ReportPath);
            Stream stream = AppDomain.CurrentDomain.GetAssemblies()
                .Where(m => !m.IsDynamic && m.GetManifestResourceNames().Contains(ReportEmbeddedResource))
                .Select(m => m.GetManifestResourceStream(ReportEmbeddedResource)).FirstOrDefault();
            if (stream == null)
                throw new InvalidOperationException("The report definition for report '" + ReportEmbeddedResource + "' has not been specified.");
            using (stream)
                return XDocument.Load(stream);
        }
    }

    /// <summary>The viewer control; it shows the report as plain text.</summary>
    public class ReportViewer : UserControl
    {
        private readonly TextBox page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public ReportViewer()
        {
            Controls.Add(page);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public bool ShowBackButton { get; set; } = true;

        public DisplayMode DisplayMode { get; private set; }

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        /// <summary>Processes the report and shows it.</summary>
        public void RefreshReport()
        {
            StringBuilder text = new StringBuilder();
            try
            {
                IEnumerable<string> dataSets = LocalReport.LoadDefinition().Descendants()
                    .Where(m => m.Name.LocalName == "DataSet").Select(m => (string)m.Attribute("Name"));
                foreach (string name in dataSets)
                {
                    ReportDataSource source = LocalReport.DataSources.FirstOrDefault(m => m.Name == name);
                    if (source == null)
                        throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + name + "'.");
                    text.AppendLine(name);
                    IEnumerable rows = source.Value as IEnumerable ?? new[] { source.Value };
                    foreach (object row in rows)
                        text.AppendLine("  " + string.Join(" | ", Values(row)));
                }
                foreach (ReportParameter parameter in LocalReport.Parameters)
                    text.AppendLine(parameter.Name + ": " + parameter.Value);
            }
            catch (Exception ex)
            {
                text.Clear().AppendLine("An error occurred during local report processing.").AppendLine(ex.Message);
            }
            page.Text = text.ToString();
        }

        private static IEnumerable<object> Values(object row)
        {
            if (row is DataRowView view)
                return view.Row.ItemArray;
            return row.GetType().GetProperties().Where(m => m.GetIndexParameters().Length == 0).Select(m => m.GetValue(row));
        }
    }
}
