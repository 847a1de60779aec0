using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Retail.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace Retail.Printing
{
    /// <summary>
    /// Class CrystalReportService.
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public class CrystalReportService : IDisposable
    {
        #region Fields

        /// <summary>
        /// The report
        /// </summary>
        private ReportClass report;

        /// <summary>
        /// The data sources
        /// </summary>
        private readonly Dictionary<string, IEnumerable> DataSources = new Dictionary<string, IEnumerable>();

        /// <summary>
        /// The parameters
        /// </summary>
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        /// <summary>
        /// The report name
        /// </summary>
        private string ReportName = "";

        /// <summary>
        /// The report path
        /// </summary>
        private string ReportPath = string.Empty;

        /// <summary>
        /// The printer name
        /// </summary>
        private string PrinterName = string.Empty;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Gets or sets the top margin.
        /// </summary>
        /// <value>The top margin.</value>
        private double TopMargin { get; set; }

        /// <summary>
        /// Gets or sets the bottom margin.
        /// </summary>
        /// <value>The bottom margin.</value>
        private double BottomMargin { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CrystalReportService"/> class.
        /// </summary>
        /// <param name="reportPath">The report path.</param>
        /// <param name="printerName">Name of the printer.</param>
        public CrystalReportService(string reportPath, string printerName)
        {
            ReportPath = reportPath;
            PrinterName = printerName;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Generates the report.
        /// </summary>
        public void GenerateReport()
        {
            // This is the only place report is assigned; ExportToPDF and Print need GenerateReport
            // to have run first. SetMargins, SetDataSources and SetReportParameters must be called
            // before this to take effect. A report generated before is released first.
            report?.Close();
            report?.Dispose();
            report = new ReportClass();
            report.FileName = ReportPath;
            report.Load(ReportPath);

            if (report != null)
            {
                var margin = new PageMargins();
                margin.leftMargin = report.PrintOptions.PageMargins.leftMargin;
                margin.rightMargin = report.PrintOptions.PageMargins.rightMargin;
                // Crystal Reports margins are in twips, about 567 per centimetre, so 2 cm gives
                // 1134. Left and right margins keep the report's own values.
                margin.topMargin = ConvertUtil.Instance.ToInt32(TopMargin * 567);
                margin.bottomMargin = ConvertUtil.Instance.ToInt32(BottomMargin * 567);
                report.PrintOptions.ApplyPageMargins(margin);
                foreach (KeyValuePair<string, IEnumerable> source in this.DataSources)
                {
                    // Each source fills the main report's table of the same name; keys with no
                    // matching table are ignored.
                    if (report.Database.Tables.OfType<CrystalDecisions.CrystalReports.Engine.Table>().Any(m => m.Name == source.Key))
                    {
                        report.Database.Tables[source.Key].SetDataSource(source.Value);
                    }

                    // The same key is also applied to every subreport that has a table of that
                    // name.
                    foreach (ReportDocument item in report.Subreports)
                    {
                        if (item.Database.Tables.OfType<CrystalDecisions.CrystalReports.Engine.Table>().Any(m => m.Name == source.Key))
                        {
                            item.Database.Tables[source.Key].SetDataSource(source.Value);
                        }
                    }
                }
                foreach (ParameterField param in report.ParameterFields)
                {
                    if (parameters.Any(m => m.Key == param.Name))
                    {
                        KeyValuePair<string, object> pa = parameters.Where(m => m.Key == param.Name).FirstOrDefault();
                        if (param.ParameterValueType == ParameterValueKind.BooleanParameter)
                        {
                            // Only a value whose text is exactly "True" becomes true; null, "true"
                            // or anything else becomes false.
                            report.SetParameterValue(pa.Key, (pa.Value?.ToString() == "True" ? 1 : 0) == 1);
                        }
                        else
                        {
                            // Null or blank values are passed as an empty string.
                            report.SetParameterValue(pa.Key, string.IsNullOrWhiteSpace(pa.Value?.ToString()) ? "" : pa.Value);
                        }
                    }
                    else if (param.Name == "IsRtl" && param.ReportName == "CompanyInfo")
                    {
                        report.SetParameterValue(param.Name, false, param.ReportName);
                    }
                    else if (param.Name == "IsRtl" && param.ReportName == "CompanyInfo2")
                    {
                        report.SetParameterValue(param.Name, true, param.ReportName);
                    }
                }
            }
        }

        /// <summary>
        /// Exports to pdf.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="showSaveDialog">if set to <c>true</c> [show save dialog].</param>
        /// <param name="openDirectly">if set to <c>true</c> [open directly].</param>
        public void ExportToPDF(string path = null, bool showSaveDialog = false, bool openDirectly = true)
        {
            // With no path and no dialog, the file goes to the temp folder under a new GUID name.
            if (string.IsNullOrWhiteSpace(path) && !showSaveDialog)
            {
                path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");
            }
            if (showSaveDialog)
            {
                using System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog1.Filter = "PDF File|*.pdf";
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Cancelling the dialog exports nothing; a path passed in is replaced by the
                // chosen file.
                if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                path = saveFileDialog1.FileName;
            }

            report.ExportToDisk(ExportFormatType.PortableDocFormat, path);
            if (openDirectly)
            {
                // Opens the file with whatever program the system associates with PDF files.
                System.Diagnostics.Process.Start("file:///" + path);
            }
        }

        /// <summary>
        /// Prints the specified copies.
        /// </summary>
        /// <param name="copies">The copies.</param>
        public void Print(short copies)
        {
            PrintLayoutSettings printSettings = new PrintLayoutSettings();
            PrinterSettings prtSettings = new PrinterSettings();
            prtSettings.PrinterName = PrinterName;
            // Forces single-sided printing and keeps the report's page size apart from the
            // printer's paper size.
            report.PrintOptions.PrinterDuplex = PrinterDuplex.Simplex;
            report.PrintOptions.DissociatePageSizeAndPrinterPaperSize = true;
            prtSettings.Copies = Convert.ToInt16(copies);

            PageSettings ps = new PageSettings(prtSettings);
            report.PrintToPrinter(prtSettings, ps, false, printSettings);
        }

        /// <summary>
        /// Sets the report parameters.
        /// </summary>
        /// <param name="reportsParams">The reports parameters.</param>
        public void SetReportParameters(Dictionary<string, object> reportsParams)
        {
            // Replaces every earlier parameter; keys come from a dictionary, so Add never meets a
            // duplicate.
            parameters.Clear();
            foreach (KeyValuePair<string, object> item in reportsParams)
            {
                parameters.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Sets the data sources.
        /// </summary>
        /// <param name="sources">The sources.</param>
        public void SetDataSources(Dictionary<string, IEnumerable> sources)
        {
            // Replaces all earlier sources; GenerateReport reads them only when it runs.
            this.DataSources.Clear();
            foreach (KeyValuePair<string, IEnumerable> item in sources)
            {
                this.DataSources.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // Closes before disposing; with no report generated, both calls do nothing.
            report?.Close();
            report?.Dispose();
        }

        /// <summary>
        /// Sets the margins.
        /// </summary>
        /// <param name="topMargin">The top margin.</param>
        /// <param name="bottomMargin">The bottom margin.</param>
        public void SetMargins(double topMargin, double bottomMargin)
        {
            TopMargin = topMargin;
            BottomMargin = bottomMargin;
        }

        #endregion Methods
    }
}
