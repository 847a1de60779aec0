/*
 * Checks how sales, purchase orders, quotations, purchase bills, and vendor and customer payments
 * are read as a ReportInvoice, along with the preview sample data and the rounding and date
 * helpers. Each test builds a source object with hand-picked amounts, so every expected string can
 * be traced from its fields. The quotation test also writes Item rows into the Retail PostgreSQL
 * database. Some tests change the login, the language or the amount decimals before converting.
 */
using System;
using System.Linq;
using Npgsql;
using Retail.Object;
using Retail.Object.ValueObject.QuotationSale;
using Retail.Util;
using Xunit;

namespace Retail.Printing.Tests
{
    public class InvoiceTests
    {
        public InvoiceTests()
        {
            // This runs before each test, ahead of any login, language or decimal setting that the
            // test then changes.
            Login.As();
        }

        /// <summary>
        /// The amounts are 8.09 of items, 1 of discount, 0.5 of voucher, 0.4 of tax and an 8.5
        /// total. The two P01 payments differ only in that one has a name, and the first line has a
        /// blank middle serial.
        /// </summary>
        private static POSH Sale()
        {
            return new POSH
            {
                Reg_Date = "2026-12-01", BillNumber = "B1", Reg_EmployeeName = "John",
                Amount = 8.09m, DiscountAmount = 1m, VoucherAmount = 0.5m, Tax = 0.4m, Total = 8.5m,
                Customer = new Customer { Name = "Ann", Phone = "1", Address1 = "Road 1", Mobile = "2", Mail = "a@b.c", TaxID = "VAT9" },
                POSACList = { new POSAC { PaymentType = "P01", PayAmount = 8.5m }, new POSAC { PaymentType = "P01", PaymentTypeName = "Card", PayAmount = 1m } },
                POSTaxGroupList = { new POSTaxGroup { TaxName = "Vat", Rate = 5m, Tax = 0.4m, ItemAmountSum = 8.09m } },
                POSDList =
                {
                    new POSD { SNO = 1, ItemName = "Tea", Barcode = "11", Quantity = "2", SalesPrice = 3m, DiscountAmount = 1m, TaxRate = "5", Tax = 0.3m, UnitName = "EA", SerialNo1 = "S1", SerialNo2 = " ", SerialNo3 = "S3" },
                    new POSD { SNO = 2, ItemName = "Milk", Quantity = "1", SalesPrice = 2.09m }
                }
            };
        }

        [Fact]
        public void SaleBecomesInvoice()
        {
            ReportInvoice invoice = Sale();

            Assert.Equal("B1", invoice.ReferenceNumber);
            // SubTotal matches 8.09 + 1 + 0.5 = 9.59. RoundOff is 8.5 − (8.09 + 0.4) = 0.01.
            Assert.Equal("BHD 9.59", invoice.SubTotal);
            Assert.Equal("BHD 0.01", invoice.RoundOff);
            Assert.Equal("BHD 8.5", invoice.TotalAmount);
            // A P01 payment with no name shows as Cash, while a named one keeps its own name.
            Assert.Equal(new[] { "Cash", "Card" }, invoice.InvoicePayments.Select(m => m.PaymentType));
            Assert.Equal("BHD 8.5", invoice.InvoicePayments[0].PaymentAmount);
            Assert.Equal("VAT9", invoice.InvoiceCustomer.VatNo);
            Assert.Equal("BHD 8.09", invoice.InvoiceTaxes.Single().TaxableAmount);
            InvoiceLines line = invoice.InvoiceItems[0];
            // Substring(4) drops the four-character "BHD " prefix. 6.00 is quantity 2 times price
            // 3, and the blank second serial is left out of the joined list.
            Assert.Equal(new[] { "1", "3.50", "BHD 6.00", "S1, S3" }, new[] { line.No, line.UnitPrice.Substring(4), line.TotalAmount, line.SerialNumber });
            // A line with no serials gives an empty string, not null.
            Assert.Equal("", invoice.InvoiceItems[1].SerialNumber);
            Assert.Equal("EA", line.UnitName);
        }

        [Fact]
        public void SubtotalLeavesTheDiscountOutWhenA0219Field15IsSet()
        {
            // By the test's name, logging in with "1" sets A0219 field 15. The subtotal is then
            // 8.09 + 0.5 = 8.59, with the discount left out.
            Login.As("1");
            Assert.Equal("BHD 8.59", ((ReportInvoice)Sale()).SubTotal);
        }

        [Fact]
        public void PaymentNameIsLookedUpInTheLoginLanguage()
        {
            // The unnamed P01 payment now shows its second-language name, while the named card
            // payment keeps its name.
            LoginLanguage.Instance.IsSecondLanguage = true;
            Assert.Equal(new[] { "Naqd", "Card" }, ((ReportInvoice)Sale()).InvoicePayments.Select(m => m.PaymentType));
        }

        [Fact]
        public void PurchaseOrderBecomesInvoice()
        {
            ReportInvoice invoice = new PurchaseOrder
            {
                PONumber = "PO1", FORMATE_PurchaseDate = "01/12/2026", EmployeeName = "John", TotalAmount = "105", Tax = "5",
                Vendor = new Vendor { Name = "Acme", Address = " ", Address1 = "Road 2", TaxID = "V1" },
                PurchaseOrderDetailList = { new PurchaseOrderDetail { INO = "7", ItemName = "Tea", OrderQuantity = "3", Price = "1.5", Amount = "4.5" } }
            };

            // SubTotal is 105 − 5 = 100.00, with two decimals. The vendor's blank Address gives
            // way to Address1.
            Assert.Equal(new[] { "PO1", "100.00", "0.00", "Road 2", "V1" }, new[] { invoice.ReferenceNumber, invoice.SubTotal, invoice.RoundOff, invoice.InvoiceCustomer.CustomerAddress, invoice.InvoiceCustomer.VatNo });
            // The line total is Amount as given, and Discount defaults to 0.00.
            Assert.Equal(new[] { "7", "3", "4.5", "0.00" }, invoice.InvoiceItems.Select(m => new[] { m.No, m.Qty, m.TotalAmount, m.Discount }).Single());
        }

        [Fact]
        public void QuotationNumbersItsLinesAndReadsItemNamesFromTheItemTable()
        {
            // Deleting first lets the insert run again on a database this test has already filled.
            // The quotation lines carry only item codes, so their descriptions have to come from
            // these rows.
            using (NpgsqlConnection connection = new NpgsqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["Retail"].ConnectionString))
            using (NpgsqlCommand command = new NpgsqlCommand("DELETE FROM Item WHERE Item_CODE IN ('T1', 'T2'); INSERT INTO Item (Item_CODE, ItemName) VALUES ('T1', 'Green tea'), ('T2', 'Black tea')", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            QuotationPurchaseOrder quotation = new QuotationPurchaseOrder
            {
                PONumber = "Q1", NetAmount = 10m, Tax = 0.505m, DiscountAmount = 1m, TotalAmount = "10.5",
                customer = new Customer { FirstName = "Ann", LastName = "Lee", Address1 = "Road 3" },
                PurchaseOrderDetailList = { new QuotationPurchaseOrderDetail { Item_CODE = "T1", Price = 2m, Amount = 4m }, new QuotationPurchaseOrderDetail { Item_CODE = "T2", Price = 6m, Amount = 6m } }
            };

            ReportInvoice invoice = quotation;

            // Tax 0.505 shows as 0.51 rather than 0.50, so this rounding takes the midpoint away
            // from zero, unlike the ToEven call in the last test. The customer name joins
            // FirstName and LastName.
            Assert.Equal(new[] { "10.00", "0.51", "1.00", "Ann Lee", "Road 3" }, new[] { invoice.SubTotal, invoice.Tax, invoice.Discount, invoice.InvoiceCustomer.CustomerName, invoice.InvoiceCustomer.CustomerAddress });
            // Lines are numbered 1 and 2 in list order, and each description is the ItemName
            // stored for its code.
            Assert.Equal(new[] { "1 Green tea 4.00", "2 Black tea 6.00" }, invoice.InvoiceItems.Select(m => m.No + " " + m.Description + " " + m.TotalAmount));
            // With no customer and no lines, the conversion still succeeds and leaves CustomerName
            // null.
            quotation.customer = null;
            quotation.PurchaseOrderDetailList.Clear();
            Assert.Null(((ReportInvoice)quotation).InvoiceCustomer.CustomerName);
        }

        /// <summary>
        /// Bill type "0" takes OrderInQty (5), "1" takes InQty (4), and "2" gives no quantity.
        /// </summary>
        [Theory]
        [InlineData("0", "5")]
        [InlineData("1", "4")]
        [InlineData("2", null)]
        public void PurchaseBillTypePicksTheQuantity(string billType, string qty)
        {
            ReportInvoice invoice = new PurchaseBill
            {
                HNO = "R1", HDATE = "20261201", Bill_Type = billType, TotalAmount = "21", Tax = "1", CustomerName = "Acme",
                PurchaseBillDetailList = { new PurchaseBillDetail { INO = "1", OrderInQty = "5", InQty = "4", Amount = "20" } }
            };

            // HDATE in yyyyMMdd form becomes a short date in the current culture. SubTotal is 21 −
            // 1 = 20.00.
            Assert.Equal(new DateTime(2026, 12, 1).ToShortDateString(), invoice.InvoiceDate);
            Assert.Equal(new[] { "20.00", "Acme", qty }, new[] { invoice.SubTotal, invoice.InvoiceCustomer.CustomerName, invoice.InvoiceItems.Single().Qty });
        }

        [Fact]
        public void VendorPaymentBecomesReceipt()
        {
            ReportInvoice invoice = new POSAcountHeader
            {
                HNO = "VP1", HDATE = "20261202", Reg_Employee = "John", CurrencyAmountSum = "130", RemainingAmount = "60",
                VendorPayments = { new POSAcount { SNO = "1", InvoiceNo = "E1", InvoiceDate = "20261101", InvoiceAmount = 120m, CurrencyAmount = 100m, RemainingAmount = 20.005m, ACCOUNTName = "Cash" } }
            };

            // TotalPaid and TotalRemaining come from the header strings as given, not from the
            // lines.
            Assert.Equal(new[] { "VP1", "130", "60" }, new[] { invoice.ReferenceNumber, invoice.TotalPaid, invoice.TotalRemaining });
            PurchasePayment row = invoice.PurchasePayments.Single();
            // CurrencyAmount becomes the paid amount and InvoiceAmount the purchase amount. A
            // RemainingAmount of 20.005 rounds up to 20.01.
            Assert.Equal(new[] { new DateTime(2026, 11, 1).ToShortDateString(), "E1", "100.00", "120.00", "20.01", "Cash" }, new[] { row.PurchaseDate, row.PONumber, row.PaidAmount, row.PurchaseAmount, row.RemainingAmount, row.PaymentType });
        }

        /// <summary>
        /// With 10 remaining, TotalPaid is the sum of the lines' Amount, 30 + 20 = 50. Only when
        /// nothing remains does it become the header's TotalAmount of 99.
        /// </summary>
        [Theory]
        [InlineData(10, "50")]
        [InlineData(0, "99")]
        public void CustomerPaymentTotalPaidIsTheHeaderTotalOnlyWhenNothingRemains(int remaining, string totalPaid)
        {
            ReportInvoice invoice = new SalesPayment
            {
                HNO = "SP1", HDATE = "20261203", MemberName = "John", TotalAmount = 99m,
                Customer = new Customer { FirstName = "Ann", LastName = "Lee", Address = " " },
                SalesPaymentDetailList = { new SalesPaymentDetails { BillNumber = "B1", BillDate = "20261120", Amount = 30m, TotalAmount = 40m, RemainingAmount = remaining }, new SalesPaymentDetails { BillNumber = "B2", BillDate = "20261125", Amount = 20m, TotalAmount = 20m } }
            };

            Assert.Equal(totalPaid, invoice.TotalPaid);
            // The second line sets no RemainingAmount, so the expected total remaining equals the
            // first line's value.
            Assert.Equal(remaining.ToString(), invoice.TotalRemaining);
            Assert.Equal("1 2", string.Join(" ", invoice.PurchasePayments.Select(m => m.No)));
            Assert.Equal(new DateTime(2026, 11, 25).ToShortDateString(), invoice.PurchasePayments[1].PurchaseDate);
            // A blank Address gives an empty string.
            Assert.Equal(new[] { "Ann Lee", "" }, new[] { invoice.InvoiceCustomer.CustomerName, invoice.InvoiceCustomer.CustomerAddress });
        }

        [Fact]
        public void PreviewDataFollowsTheDecimalSetting()
        {
            // With three amount decimals set, every preview total should show three places.
            LoginSystem.Instance.AmountPointCount = 3;
            ReportInvoice[] previews = { ReportInvoice.GenerateSalePreviewData(), ReportInvoice.GeneratePurchasePreviewData(), ReportInvoice.GenerateReceivingPreviewData(), ReportInvoice.GeneratePurchaseReturnPreviewData(), ReportInvoice.GenerateQuotationPreviewData() };

            // Only the purchase-return total is negative, and only the sale preview has two lines.
            Assert.Equal(new[] { "8.500", "8.500", "8.500", "-8.500", "8.500" }, previews.Select(m => m.TotalAmount));
            Assert.Equal(new[] { 2, 3, 3, 3, 3 }, previews.Select(m => m.InvoiceItems.Count));
            Assert.Equal("130.000", ReportInvoice.GeneratePOPaymentPreviewData().TotalPaid);
        }

        [Fact]
        public void RoundAmountAndConvertBillDate()
        {
            // A double 2.345 is expected as 2.35, while the decimal with ToEven gives the even
            // 2.34. Whole numbers are padded to the given decimals, and a blank string reads as 0.
            Assert.Equal("2.35", ConvertUtil.Instance.RoundAmount(2.345, 2));
            Assert.Equal("2.34", ConvertUtil.Instance.RoundAmount(2.345m, 2, MidpointRounding.ToEven));
            Assert.Equal("7.000", ConvertUtil.Instance.RoundAmount(7, 3));
            Assert.Equal("0", ConvertUtil.Instance.RoundAmount(" ", 0));
            // ConvertBillDate accepts only yyyyMMdd, and a dashed date throws FormatException.
            Assert.Equal(new DateTime(2026, 2, 28), BizUtil.Instance.ConvertBillDate("20260228"));
            Assert.Throws<FormatException>(() => BizUtil.Instance.ConvertBillDate("2026-02-28"));
        }
    }
}
