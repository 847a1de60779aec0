/*
 * Runs CrystalReportService end to end against the sample A4 layout and small XML layouts. Each
 * test builds a service through Generate, which loads sale preview data, sets margins, data
 * sources and parameters, and generates the report. The test then exports the report to PDF or
 * prints it, and reads the PDF text back with PdfPig to check what was rendered. Other tests
 * answer the save dialog with a timer, poll the cups-pdf output folder for printed copies, and
 * check that the typed layout classes expose their sections and parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using Retail.Printing.Reports.All.A4;
using UglyToad.PdfPig;
using Xunit;

namespace Retail.Printing.Tests
{
    public class CrystalTests
    {
        /// <summary>
        /// The path is built from the test's base directory, so the layout file must sit next to
        /// the test assembly under Reports/All/A4.
        /// </summary>
        private static readonly string Layout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "All", "A4", "Report7.rpt");

        public CrystalTests()
        {
            // xUnit makes a new instance of this class for each test, so every test runs after
            // this login.
            Login.As();
        }

        /// <summary>
        /// The printer name is empty for the export tests; only the print test passes "PDF". The
        /// "Nowhere" source names no table in the XML layout that the subreport test writes, and
        /// that test still expects generation to succeed.
        /// </summary>
        private static CrystalReportService Generate(string layout, string printer = "")
        {
            ReportInvoice invoice = ReportInvoice.GenerateSalePreviewData();
            CrystalReportService service = new CrystalReportService(layout, printer);
            service.SetMargins(2, 1);
            service.SetDataSources(new Dictionary<string, IEnumerable> { { "ReportInvoice", new[] { invoice } }, { "InvoiceLines", invoice.InvoiceItems }, { "Nowhere", invoice.InvoiceItems } });
            // Notes is only whitespace and PrintHeader is a lowercase "true"; the first test
            // checks how each of them is shown.
            service.SetReportParameters(new Dictionary<string, object> { { "CompanyName", "Acme Stores" }, { "ShowBarcode", "True" }, { "PrintHeader", "true" }, { "Notes", "  " } });
            service.GenerateReport();
            return service;
        }

        private static string Text(string pdf)
        {
            // Page texts are joined with newlines, but text within one page runs its lines
            // together, which the joined assertion strings rely on.
            using (PdfDocument document = PdfDocument.Open(pdf))
                return string.Join("\n", document.GetPages().Select(m => m.Text));
        }

        [Fact]
        public void GeneratedReportShowsRowsAndParametersInsideTheMargins()
        {
            string pdf = Path.GetTempFileName();
            using (CrystalReportService service = Generate(Layout))
                service.ExportToPDF(pdf, false, false);

            string text = Text(pdf);
            Assert.Contains("CompanyName: Acme Stores", text);
            // The three parameter lines are expected to run together with no separator. Notes
            // should show empty, and PrintHeader should show False even though it was given
            // "true".
            Assert.Contains("ShowBarcode: TrueNotes: PrintHeader: False", text);
            Assert.Contains("2 | Item 2 |  | 321684585 | 1 | KG", text);
            // PDF points times 20 give twips. Taking 10 points off the gap between the page top
            // and the first letter's baseline must leave 1134 twips, which is 2 cm at 567 per
            // centimetre and matches the 2 passed first to SetMargins.
            using (PdfDocument document = PdfDocument.Open(pdf))
                Assert.Equal(1134, (document.GetPage(1).Height - document.GetPage(1).Letters[0].StartBaseLine.Y - 10) * 20, 0);
        }

        [Fact]
        public void DataSourcesReachSubreportTablesAndIsRtlDefaultsByCompanyInfo()
        {
            string layout = Path.GetTempFileName();
            // Both subreports hold IsRtl, but only CompanyInfo also holds an InvoiceLines table.
            // The assertions expect IsRtl to be True for CompanyInfo2 and False for CompanyInfo,
            // and the line rows to reach the subreport's table.
            File.WriteAllText(layout, "<Report><Table Name='InvoiceLines'/><Parameter Name='ShowBarcode' Kind='Boolean'/>"
                + "<Subreport Name='CompanyInfo2'><Parameter Name='IsRtl' Kind='Boolean'/></Subreport>"
                + "<Subreport Name='CompanyInfo'><Table Name='InvoiceLines'/><Parameter Name='IsRtl' Kind='Boolean'/></Subreport></Report>");
            CrystalReportService service = Generate(layout);
            string pdf = Path.GetTempFileName();
            service.ExportToPDF(pdf, false, false);

            string text = Text(pdf);
            Assert.Contains("CompanyInfo2.IsRtl: TrueCompanyInfo.IsRtl: False", text);
            Assert.Contains("[CompanyInfo.InvoiceLines]  1 | Item 1", text);
        }

        [Fact]
        public void ExportWritesToTheTempFolderOrTheGivenPath()
        {
            using (CrystalReportService service = Generate(Layout))
            {
                // The existing PDFs are listed first so that Single below finds the one file the
                // export adds. The check fails if any other PDF appears in the temp folder in the
                // meantime.
                string[] before = Directory.GetFiles(Path.GetTempPath(), "*.pdf");
                service.ExportToPDF(openDirectly: false);
                string made = Directory.GetFiles(Path.GetTempPath(), "*.pdf").Except(before).Single();
                // With no path given, the export names its file with a GUID.
                Assert.True(Guid.TryParse(Path.GetFileNameWithoutExtension(made), out _));

                string pdf = Path.Combine(Path.GetTempPath(), "given.pdf");
                // File.Delete does not throw when the file is absent. Clearing the file makes the
                // later read see only this export's output.
                File.Delete(pdf);
                service.ExportToPDF(pdf, false, false);
                Assert.Contains("Acme Stores", Text(pdf));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ExportToTheFileChosenInTheSaveDialog(bool choose)
        {
            string pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            using (CrystalReportService service = Generate(Layout))
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 })
            {
                // ExportToPDF blocks inside the save dialog's message loop. This Windows Forms
                // timer ticks on that loop, so it can reach the dialog. A tick that finds no open
                // form yet waits 500 ms for the next one.
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
                    if (dialog == null)
                        return;
                    // The timer is stopped first so the dialog is acted on only once.
                    timer.Stop();
                    // Typing the full temp path into the visible editable combo box and clicking
                    // Save should write the PDF there. Closing the dialog instead cancels the
                    // export, and the test then expects no file.
                    if (choose)
                    {
                        Descendants(dialog).OfType<ComboBox>().First(m => m.Visible && m.DropDownStyle == ComboBoxStyle.DropDown).Text = pdf;
                        Descendants(dialog).OfType<Button>().First(m => m.Text.Contains("Save")).PerformClick();
                    }
                    else
                        dialog.Close();
                };
                timer.Start();
                // The path passed here is not used once the dialog is shown, as the last assertion
                // checks.
                service.ExportToPDF("ignored.pdf", true, false);
            }
            Assert.Equal(choose, File.Exists(pdf));
            Assert.False(File.Exists("ignored.pdf"));
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            // The search is depth-first, returning each control before its own children, so dialog
            // controls are found at any depth.
            return control.Controls.Cast<Control>().SelectMany(m => new[] { m }.Concat(Descendants(m)));
        }

        [Fact]
        public void PrintsCopiesToThePdfQueue()
        {
            // This time, less one second, separates new cups-pdf output from older files.
            DateTime start = DateTime.Now;
            using (CrystalReportService service = Generate(Layout, "PDF"))
                service.Print(2);

            // cups-pdf writes to the folder that .ci/setup gives it; a file still being written fails to open.
            string text = null;
            // The loop tries up to 120 times, 500 ms apart, which is about a minute. An error
            // reading a half-written file is swallowed and the read is tried again.
            for (int i = 0; i < 120 && text == null; i++, Thread.Sleep(500))
            {
                try
                {
                    text = new DirectoryInfo("/var/spool/cups-pdf/out").GetFiles("*.pdf").Where(m => m.LastWriteTime >= start.AddSeconds(-1)).Select(m => Text(m.FullName)).FirstOrDefault();
                }
                catch (Exception)
                {
                }
            }
            // Two copies should put the company line on the output twice. If no file was found,
            // text stays null and this line fails.
            Assert.Equal(2, text.Split('\n').Count(m => m.Contains("CompanyName: Acme Stores")));
        }

        [Fact]
        public void TypedLayoutsLoadTheirEmbeddedLayout()
        {
            Report7 report7 = new Report7();
            // This typed layout is made through its cache factory and then cast.
            Report6enar report6 = (Report6enar)new CachedReport6enar().CreateReport();

            Assert.Equal(new[] { "Section1", "PageHeaderSection1", "Section5" }, new[] { report7.Section1.Name, report7.PageHeaderSection1.Name, report7.Section5.Name });
            Assert.Equal(new[] { "CompanyName", "EinvoiceQR", "PrintHeader" }, new[] { report6.Parameter_CompanyName.Name, report6.Parameter_EinvoiceQR.Name, report6.Parameter_PrintHeader.Name });
            Assert.Equal(ParameterValueKind.BooleanParameter, report7.Parameter_ShowTaxSummary.ParameterValueType);
            Assert.Equal(ParameterValueKind.StringParameter, report6.Parameter_Notes.ParameterValueType);
            Assert.IsType<Report7>(new CachedReport7().CreateReport());
            // Each CreateReport call must return a new report.
            Assert.NotSame(new CachedReport7().CreateReport(), new CachedReport7().CreateReport());
        }
    }
}
