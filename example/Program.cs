/*
 * Builds one sample sale and prints it two ways. It first fills the shared login settings and base
 * codes, then converts a POSH of two lines, one payment and one tax group into a ReportInvoice.
 * That invoice goes through a Crystal layout to a PDF in the temp folder and to a printer when one
 * is named, and is finally opened in the preview window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Retail.Object;
using Retail.Printing;

namespace Example
{
    /// <summary>
    /// Prints a small sale as a calling program would: Example.exe [printer]
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms, started below by Application.Run, expects its UI thread in a
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // 1. What a login sets: two decimals, the local currency ("CA") and A0219.
            LoginSystem.Instance.AmountPointCount = 2;
            // VarObject.g_BasInfo is static and shared. GetBASD searches the details of every
            // header for the first matching code, so a code added twice resolves to the one added
            // first.
            VarObject.g_BasInfo.m_BASHList.Add(new BASH { BASH_CODE = "CA", m_ListBasD = { new BASD { BASD_CODE = "CA01", Field4 = "1", Field6 = "BHD" } } });
            // P01 is the code that the sale's POSAC gives as PaymentType, so GetBASD("P01") finds
            // the detail named Cash.
            VarObject.g_BasInfo.m_BASHList.Add(new BASH { BASH_CODE = "A02", m_ListBasD = { new BASD { BASD_CODE = "A0219", Field15 = "0" }, new BASD { BASD_CODE = "P01", Name = "Cash" } } });

            // 2. A sale of two lines, converted to an invoice.
            ReportInvoice invoice = new POSH
            {
                Reg_Date = DateTime.Today.ToShortDateString(), BillNumber = "100001", Reg_EmployeeName = "John",
                Amount = 8.09m, Tax = 0.41m, Total = 8.5m,
                Customer = new Customer { Name = "Ann Lee", Phone = "+1 555 0100", Address1 = "Road 1", TaxID = "VAT-1" },
                POSACList = { new POSAC { PaymentType = "P01", PayAmount = 8.5m } },
                POSTaxGroupList = { new POSTaxGroup { TaxName = "Vat", Rate = 5m, Tax = 0.41m, ItemAmountSum = 8.09m } },
                POSDList =
                {
                    new POSD { SNO = 1, ItemName = "Green tea", Barcode = "123456789", Quantity = "1", UnitName = "EA", SalesPrice = 3.5m, TaxRate = "5", Tax = 0.17m },
                    new POSD { SNO = 2, ItemName = "Milk 1L", Barcode = "321684585", Quantity = "2", UnitName = "EA", SalesPrice = 2.5m, TaxRate = "5", Tax = 0.24m }
                }
            };

            // 3. The Report7 layout, exported to PDF, and printed when a printer is named.
            string layout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "All", "A4", "Report7.rpt");
            // The first argument, when given, is passed as the printer name, and an empty string
            // otherwise. The using block disposes the service before the preview starts.
            using (CrystalReportService service = new CrystalReportService(layout, args.Length > 0 ? args[0] : ""))
            {
                service.SetMargins(2, 2);
                // Each key names a table of the layout. Single objects are wrapped in one-element
                // arrays so every value is an IEnumerable and binds as a one-row table.
                service.SetDataSources(new Dictionary<string, IEnumerable>
                {
                    { "ReportInvoice", new[] { invoice } }, { "InvoiceLines", invoice.InvoiceItems }, { "InvoicePayments", invoice.InvoicePayments },
                    { "InvoiceTaxSummary", invoice.InvoiceTaxes }, { "InvoiceCustomer", new[] { invoice.InvoiceCustomer } }
                });
                service.SetReportParameters(new Dictionary<string, object> { { "CompanyName", "Sample Store" }, { "TitleLbl", "Tax invoice" }, { "ShowTaxSummary", "True" } });
                service.GenerateReport();
                // For a ReferenceNumber of 100001 this gives invoice-100001.pdf in the current
                // user's temp folder.
                string pdf = Path.Combine(Path.GetTempPath(), "invoice-" + invoice.ReferenceNumber + ".pdf");
                service.ExportToPDF(pdf, false, false);
                Console.WriteLine(pdf);
                // Printing is attempted only when a printer was named on the command line.
                if (args.Length > 0)
                    service.Print(1);
            }

            // 4. The same invoice in the preview window.
            PrintBase printBase = new PrintBase { LoadType = PrintBase.LoadTypes.ValueObject, ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Invoice.rdlc"), IsLoaded = true };
            // These binding names match the table names given to the Crystal report above and wrap
            // the same collections.
            printBase.BindingSourceInfoList.Add(new BindingSourceInfo("InvoiceLines", new BindingSource { DataSource = invoice.InvoiceItems }));
            printBase.BindingSourceInfoList.Add(new BindingSourceInfo("InvoicePayments", new BindingSource { DataSource = invoice.InvoicePayments }));
            printBase.ReportParameterList.Add(new ReportParameter("TotalAmount", invoice.TotalAmount));
            // Application.Run blocks until the preview form is closed, and closing it ends the
            // program.
            Application.Run(new frmReportPrinting(printBase, "Invoice " + invoice.ReferenceNumber));
        }
    }
}
