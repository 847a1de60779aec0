/*
 * Tests the report preview form. Show opens the form, lets it process pending messages and returns
 * its one ReportViewer. OverValueObjects builds a PrintBase with two named binding sources and one
 * parameter. The tests feed in object data, XML data, missing files and missing sources, and check
 * the text rendered in the viewer's first child control.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Retail.Printing.Tests
{
    public class PreviewTests
    {
        /// <summary>
        /// Report and XML fixtures are read from the Data folder beside the test binaries.
        /// </summary>
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// DoEvents lets the shown form handle its queued messages before the checks run. Single
        /// throws if the form holds no ReportViewer or more than one. The optional check runs while
        /// the form is still open.
        /// </summary>
        private static ReportViewer Show(PrintBase printBase, Action<frmReportPrinting> check = null)
        {
            frmReportPrinting form = new frmReportPrinting(printBase, "Preview");
            form.Show();
            Application.DoEvents();
            Assert.True(form.Visible);
            ReportViewer viewer = form.Controls.OfType<ReportViewer>().Single();
            check?.Invoke(form);
            return viewer;
        }

        /// <summary>
        /// The source names Lines and Payments must match the dataset names the report expects.
        /// Setting IsLoaded to true marks the data as ready for the form.
        /// </summary>
        private static PrintBase OverValueObjects(string path)
        {
            ReportInvoice invoice = ReportInvoice.GenerateSalePreviewData();
            PrintBase printBase = new PrintBase { LoadType = PrintBase.LoadTypes.ValueObject, ReportPath = path, IsLoaded = true };
            printBase.BindingSourceInfoList.Add(new BindingSourceInfo("Lines", new BindingSource { DataSource = invoice.InvoiceItems }));
            printBase.BindingSourceInfoList.Add(new BindingSourceInfo("Payments", new BindingSource { DataSource = invoice.InvoicePayments }));
            printBase.ReportParameterList.Add(new ReportParameter("Title", "Sale invoice"));
            return printBase;
        }

        [Fact]
        public void PreviewOverValueObjects()
        {
            // The shared login state must be set before the form renders.
            Login.As();
            ReportViewer viewer = Show(OverValueObjects(Path.Combine(Data, "Invoice.rdlc")));

            // Data sources appear in the order they were added to BindingSourceInfoList.
            Assert.Equal(new[] { "Lines", "Payments" }, viewer.LocalReport.DataSources.Select(m => m.Name));
            Assert.Equal(DisplayMode.PrintLayout, viewer.DisplayMode);
            // Carriage returns are removed so the expected lines can use only \n.
            string text = viewer.Controls[0].Text.Replace("\r", "");
            Assert.Contains("  1 | Item 1 |  | 123456789 | 1 | EA", text);
            Assert.Contains("Payments\n  Cash | 8.50", text);
            Assert.Contains("Title: Sale invoice", text);

            // An empty path plus an embedded resource name loads the report from the assembly
            // instead of from a file.
            PrintBase embedded = OverValueObjects("");
            embedded.ReportEmbeddedResource = "Tests.Invoice.rdlc";
            Assert.Contains("Item 2", Show(embedded).Controls[0].Text);
        }

        [Fact]
        public void PreviewOverXmlDataSet()
        {
            PrintBase printBase = new PrintBase { LoadType = PrintBase.LoadTypes.XML, ReportPath = Path.Combine(Data, "Sales.rdlc"), IsLoaded = true };
            printBase.DataSetInfo.DataSetOfReport.ReadXml(Path.Combine(Data, "Sales.xml"));
            printBase.DataSetInfo.DataSetName = "Sales";
            printBase.DataSetInfo.TableNameList.Add("Items");

            ReportViewer viewer = Show(printBase);

            // The single data source is named after the dataset and its table, Sales plus Items,
            // giving Sales_Items.
            Assert.Equal("Sales_Items", viewer.LocalReport.DataSources.Single().Name);
            Assert.Contains("Sales_Items\n  A1 | Tea\n  B2 | Milk", viewer.Controls[0].Text.Replace("\r", ""));
        }

        [Fact]
        public void CanPrintNeedsAReportTablesForXmlAndLoadedData()
        {
            PrintBase printBase = new PrintBase { LoadType = PrintBase.LoadTypes.XML, IsLoaded = true };
            // A new form is built on each call, so every check reads the current state of
            // printBase.
            Func<bool> canPrint = () => new frmReportPrinting(printBase, "").CanPrint;

            // With XML and no table names, the form cannot print even when a report resource is
            // set. After a table is added it can, until IsLoaded is set to false. ValueObject data
            // with no tables can print again once it is loaded.
            Assert.False(canPrint());
            printBase.ReportEmbeddedResource = "Tests.Invoice.rdlc";
            Assert.False(canPrint());
            printBase.DataSetInfo.TableNameList.Add("Items");
            Assert.True(canPrint());
            printBase.IsLoaded = false;
            Assert.False(canPrint());
            printBase.LoadType = PrintBase.LoadTypes.ValueObject;
            printBase.DataSetInfo.TableNameList.Clear();
            printBase.IsLoaded = true;
            Assert.True(canPrint());
        }

        [Fact]
        public void EscClosesAndLoadErrorsShowInTheOpenWindow()
        {
            Login.As();
            PrintBase missing = OverValueObjects(Path.Combine(Data, "Missing.rdlc"));
            // A missing report file does not throw. The error text appears in the open window
            // instead.
            Assert.Contains("An error occurred during local report processing.", Show(missing).Controls[0].Text);

            PrintBase noSource = OverValueObjects(Path.Combine(Data, "Invoice.rdlc"));
            // Removing index 1 drops the Payments source, so the error message names that dataset.
            noSource.BindingSourceInfoList.RemoveAt(1);
            Assert.Contains("'Payments'", Show(noSource).Controls[0].Text);

            Show(OverValueObjects(Path.Combine(Data, "Invoice.rdlc")), form =>
            {
                // 0x100 is the Win32 key-down message. PreProcessMessage returning true shows that
                // the form handled Escape itself.
                Message escape = Message.Create(form.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                Assert.True(form.PreProcessMessage(ref escape));
                Application.DoEvents();
                Assert.False(form.Visible);
            });
        }
    }
}
