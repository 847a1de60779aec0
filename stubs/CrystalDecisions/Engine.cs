// Stand-in for the Crystal Reports engine, which no registry here serves: a renderer kept to the
// members that Retail.Printing calls. A layout is this stand-in's own plain XML:
//   <Report>
//     <Section Name="..."/>                            sections, in order
//     <Table Name="..."/>                              tables the data sources fill
//     <Parameter Name="..." Kind="String|Boolean"/>    parameters, in order
//     <Subreport Name="..."> tables and parameters </Subreport>
//   </Report>
// The report renders as plain text lines: each parameter with its value, then each table of the
// report and of its subreports with one line a bound row, listing the row's public property values.
// ExportToDisk writes those lines as a PDF (PdfPig), PrintToPrinter prints them through
// System.Drawing.Printing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CrystalDecisions.Shared;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Writer;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A section of a layout.</summary>
    public class Section
    {
        public string Name { get; internal set; }
    }

    /// <summary>A table of a layout, filled by a data source.</summary>
    public class Table
    {
        public string Name { get; internal set; }

        internal IEnumerable Rows = new object[0];

        public void SetDataSource(IEnumerable rows)
        {
            Rows = rows;
        }
    }

    /// <summary>The tables of a report, by position or by name.</summary>
    public class Tables : List<Table>
    {
        public Table this[string name] => Find(m => m.Name == name);
    }

    /// <summary>The data side of a report.</summary>
    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    /// <summary>The sections of a report, in order.</summary>
    public class ReportDefinition
    {
        public List<Section> Sections { get; } = new List<Section>();
    }

    /// <summary>The parameters of the report itself, in order.</summary>
    public class DataDefinition
    {
        public List<ParameterField> ParameterFields { get; } = new List<ParameterField>();
    }

    /// <summary>How a report is printed.</summary>
    public class PrintOptions
    {
        /// <summary>The margins in force, in twips; 1 cm each until others are applied.</summary>
        public PageMargins PageMargins { get; private set; } = new PageMargins { leftMargin = 567, topMargin = 567, rightMargin = 567, bottomMargin = 567 };

        public PrinterDuplex PrinterDuplex { get; set; }

        public bool DissociatePageSizeAndPrinterPaperSize { get; set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            PageMargins = margins;
        }
    }

    /// <summary>A report: its layout, bound data and parameter values.</summary>
    public class ReportDocument : Component
    {
        private bool loaded;
        private ReportDefinition reportDefinition;
        private DataDefinition dataDefinition;
        private Database database;
        private List<ReportDocument> subreports;

        public string FileName { get; set; }

        public string Name { get; private set; } = "";

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public ReportDefinition ReportDefinition => Loaded().reportDefinition;

        public DataDefinition DataDefinition => Loaded().dataDefinition;

        public Database Database => Loaded().database;

        public List<ReportDocument> Subreports => Loaded().subreports;

        /// <summary>The report's parameters, then each subreport's.</summary>
        public List<ParameterField> ParameterFields =>
            DataDefinition.ParameterFields.Concat(subreports.SelectMany(m => m.DataDefinition.ParameterFields)).ToList();

        /// <summary>Reads a layout file.</summary>
        public void Load(string path)
        {
            Read(XDocument.Load(path).Root);
        }

        /// <summary>The layout read when none was loaded from a file.</summary>
        internal virtual XElement DefaultLayout()
        {
            throw new InvalidOperationException("No report is loaded.");
        }

        private ReportDocument Loaded()
        {
            if (!loaded)
                Read(DefaultLayout());
            return this;
        }

        private void Read(XElement layout)
        {
            reportDefinition = new ReportDefinition();
            reportDefinition.Sections.AddRange(layout.Elements("Section").Select(m => new Section { Name = (string)m.Attribute("Name") }));
            database = new Database();
            database.Tables.AddRange(layout.Elements("Table").Select(m => new Table { Name = (string)m.Attribute("Name") }));
            dataDefinition = new DataDefinition();
            dataDefinition.ParameterFields.AddRange(layout.Elements("Parameter").Select(m => new ParameterField
            {
                Name = (string)m.Attribute("Name"),
                ParameterValueType = (string)m.Attribute("Kind") == "Boolean" ? ParameterValueKind.BooleanParameter : ParameterValueKind.StringParameter,
                ReportName = Name
            }));
            subreports = layout.Elements("Subreport").Select(m =>
            {
                ReportDocument subreport = new ReportDocument { Name = (string)m.Attribute("Name") };
                subreport.Read(m);
                return subreport;
            }).ToList();
            loaded = true;
        }

        /// <summary>Gives the value to the main report's parameter of that name; fails when it has none.</summary>
        public void SetParameterValue(string name, object value)
        {
            SetParameterValue(name, value, "");
        }

        /// <summary>Gives the value to the parameter of that name in the named subreport, or "" for the main report.</summary>
        public void SetParameterValue(string name, object value, string subreport)
        {
            ParameterField field = ParameterFields.First(m => m.Name == name && m.ReportName == subreport);
            field.Value = value;
        }

        /// <summary>The report as plain text lines.</summary>
        private List<string> Render()
        {
            List<string> lines = ParameterFields.Select(m => (m.ReportName == "" ? "" : m.ReportName + ".") + m.Name + ": " + m.Value).ToList();
            foreach (ReportDocument report in new[] { this }.Concat(subreports))
            {
                foreach (Table table in report.database.Tables)
                {
                    lines.Add("[" + (report.Name == "" ? "" : report.Name + ".") + table.Name + "]");
                    foreach (object row in table.Rows)
                        lines.Add("  " + string.Join(" | ", row.GetType().GetProperties().Where(m => m.GetIndexParameters().Length == 0).Select(m => m.GetValue(row))));
                }
            }
            return lines;
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            PageMargins margins = PrintOptions.PageMargins;
            PdfPageBuilder page = null;
            double y = 0;
            foreach (string line in Render())
            {
                // Twips to points: 20 a point.
                if (page == null || y < margins.bottomMargin / 20.0)
                {
                    page = builder.AddPage(PageSize.A4);
                    y = page.PageSize.Height - margins.topMargin / 20.0 - 10;
                }
                // The standard font holds Latin-1 only.
                string text = new string(line.Select(c => c > 255 ? '?' : c).ToArray());
                if (text.Trim().Length > 0)
                    page.AddText(text, 10, new PdfPoint(margins.leftMargin / 20.0, y), font);
                y -= 12;
            }
            File.WriteAllBytes(fileName, builder.Build());
        }

        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool collated, PrintLayoutSettings layoutSettings)
        {
            List<string> lines = Render();
            PageMargins margins = PrintOptions.PageMargins;
            int next = 0;
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            using (PrintDocument document = new PrintDocument())
            {
                printerSettings.Collate = collated;
                document.PrinterSettings = printerSettings;
                document.DefaultPageSettings = pageSettings;
                document.PrintPage += (sender, e) =>
                {
                    // Twips to hundredths of an inch: 14.4 each.
                    float y = margins.topMargin / 14.4f;
                    while (next < lines.Count && y + font.Height <= e.PageBounds.Height - margins.bottomMargin / 14.4f)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, margins.leftMargin / 14.4f, y);
                        y += font.Height;
                    }
                    e.HasMorePages = next < lines.Count;
                };
                document.Print();
            }
        }

        /// <summary>Drops the layout and everything bound to it.</summary>
        public void Close()
        {
            loaded = false;
        }
    }

    /// <summary>
    /// A typed report. One never loaded from a file reads, on first use, the manifest resource
    /// FullResourceName of its own type's assembly.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }

        internal override XElement DefaultLayout()
        {
            using (Stream stream = GetType().Assembly.GetManifestResourceStream(FullResourceName))
            {
                if (stream == null)
                    return base.DefaultLayout();
                return XDocument.Load(stream).Root;
            }
        }
    }
}
