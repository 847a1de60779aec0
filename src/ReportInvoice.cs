/*
 * Builds one flat, string-only invoice model for printing from several different records: sales
 * transactions, purchase orders, quotation orders, purchase bills, vendor payment headers and
 * customer payments, each through its own implicit conversion operator. Every operator starts from
 * a fresh instance and returns it still empty when its source is null; otherwise it copies header
 * fields, party contact details and detail rows. The operators read shared global state:
 * VarObject.g_BasInfo lookup tables, LoginSystem.Instance.AmountPointCount for rounding,
 * LoginLanguage for localized names, and, on the quotation path, a data-layer query for each line.
 * The static Generate methods return fixed sample instances that go through the same rounding
 * settings, so sample output follows the current configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Retail.DataLayer;
using Retail.Object;
using Retail.Object.ValueObject.QuotationSale;
using Retail.Util;

namespace Retail.Printing;

/// <summary>
/// Holds already formatted display strings rather than numbers, so nothing in the invoice model
/// does arithmetic after construction; every sum and rounding happens inside the conversion
/// operators below.
/// </summary>
[Serializable]
public class ReportInvoice
{
	/// <summary>
	/// The collection fields are readonly and created by their initializers, so every instance has
	/// empty, non-null lists even when a conversion returns early on null input. Callers and the
	/// sample builders can only add items, never replace the lists.
	/// </summary>
	public readonly List<InvoiceLines> InvoiceItems = new List<InvoiceLines>();

	public readonly List<InvoicePayments> InvoicePayments = new List<InvoicePayments>();

	public readonly List<InvoiceTaxSummary> InvoiceTaxes = new List<InvoiceTaxSummary>();

	/// <summary>
	/// A single contact block that stands for the customer on sales and quotations and for the
	/// vendor on purchase orders; the conversions fill whichever party their source carries.
	/// </summary>
	public readonly InvoiceCustomer InvoiceCustomer = new InvoiceCustomer();

	/// <summary>
	/// Only the two payment conversions and the payment sample fill this list; the invoice
	/// conversions leave it empty.
	/// </summary>
	public readonly List<PurchasePayment> PurchasePayments = new List<PurchasePayment>();

	public string InvoiceDate { get; set; }

	public string ReferenceNumber { get; set; }

	public string EmployeeName { get; set; }

	/// <summary>
	/// The header amounts are strings. The transaction conversion prefixes them with the currency
	/// text and a space, while the purchase, quotation and payment conversions store only the
	/// rounded or copied value.
	/// </summary>
	public string SubTotal { get; set; }

	public string Tax { get; set; }

	public string RoundOff { get; set; }

	public string TotalAmount { get; set; }

	public string Discount { get; set; }

	/// <summary>
	/// TotalPaid and TotalRemaining are set only by the payment conversions and the payment sample;
	/// the invoice paths leave them null.
	/// </summary>
	public string TotalPaid { get; set; }

	public string TotalRemaining { get; set; }

	/// <summary>
	/// Maps a point-of-sale transaction and is the only path that adds a currency prefix, payment
	/// lines and a tax summary. It requires the base-info tables to be loaded and, because it reads
	/// posh.Customer and posh.POSACList without checks, it requires the customer and the payment,
	/// tax group and detail lists to be non-null.
	/// </summary>
	public static implicit operator ReportInvoice(POSH posh)
	{
		ReportInvoice reportInvoice = new ReportInvoice();
		// A null source gives an instance with empty lists and null header strings rather than an
		// exception.
		if (posh == null)
		{
			return reportInvoice;
		}
		// Picks the first base-info header whose code, upper-cased, equals "CA", then the first of
		// its detail rows whose Field4 is "1", and uses that row's Field6 as the prefix. Both
		// lookups are assumed to find a row, because each FirstOrDefault result is dereferenced
		// directly.
		string localCurrency = VarObject.g_BasInfo.m_BASHList.Where((BASH m) => m.BASH_CODE.ToString().ToUpper() == "CA").FirstOrDefault().m_ListBasD.Where((BASD m) => m.Field4.ToString() == "1").FirstOrDefault().Field6.ToString();
		reportInvoice.InvoiceDate = posh.Reg_Date;
		reportInvoice.ReferenceNumber = posh.BillNumber;
		reportInvoice.EmployeeName = posh.Reg_EmployeeName;
		BASD bASD = new BASD();
		// Only Field15 of this entry is read below; it decides whether the sub total already
		// excludes the discount.
		bASD = (BASD)ObjectUtil.Instance.CopyObject(VarObject.g_BasInfo.GetBASD("A0219"));
		bASD.RowState = E_RowState.Editor;
		// With the flag set, the sub total is Amount plus voucher, store credit and credit
		// amounts; without it, DiscountAmount is added as well. For example, Amount 90, discount
		// 10 and the other three 0 give 90 with the flag and 100 without it.
		if (ConvertUtil.Instance.ToBoolean(bASD.Field15))
		{
			reportInvoice.SubTotal = localCurrency + " " + ConvertUtil.Instance.RoundAmount(ConvertUtil.Instance.ToDecimal(posh.Amount) + ConvertUtil.Instance.ToDecimal(posh.VoucherAmount) + ConvertUtil.Instance.ToDecimal(posh.StoreCreditPayment) + ConvertUtil.Instance.ToDecimal(posh.CreditAmount), LoginSystem.Instance.AmountPointCount);
		}
		else
		{
			reportInvoice.SubTotal = localCurrency + " " + ConvertUtil.Instance.RoundAmount(ConvertUtil.Instance.ToDecimal(posh.Amount) + ConvertUtil.Instance.ToDecimal(posh.DiscountAmount) + ConvertUtil.Instance.ToDecimal(posh.VoucherAmount) + ConvertUtil.Instance.ToDecimal(posh.StoreCreditPayment) + ConvertUtil.Instance.ToDecimal(posh.CreditAmount), LoginSystem.Instance.AmountPointCount);
		}
		// Tax, total and discount are the transaction's own strings with the prefix added, so
		// their format is whatever the source already holds.
		reportInvoice.Tax = localCurrency + " " + posh.Tax;
		reportInvoice.TotalAmount = localCurrency + " " + posh.Total;
		// Round-off is what is left of the total after Amount and Tax. For example, total 10.000,
		// Amount 9.523 and Tax 0.476 give 0.001 before RoundAmount is applied with the configured
		// point count.
		reportInvoice.RoundOff = localCurrency + " " + ConvertUtil.Instance.RoundAmount(ConvertUtil.Instance.ToDouble(posh.Total) - (ConvertUtil.Instance.ToDouble(posh.Amount) + ConvertUtil.Instance.ToDouble(posh.Tax)), LoginSystem.Instance.AmountPointCount);
		reportInvoice.Discount = localCurrency + " " + posh.DiscountAmount;
		// One payment row for each settlement entry, in list order, each amount carrying the
		// currency prefix.
		foreach (POSAC pOSAC in posh.POSACList)
		{
			InvoicePayments invoicePayments = new InvoicePayments();
			// A stored payment type name wins; only a blank one triggers a base-info lookup by the
			// payment type code, localized through LoginLanguage from the entry's two name fields.
			if (!string.IsNullOrWhiteSpace(pOSAC.PaymentTypeName))
			{
				invoicePayments.PaymentType = pOSAC.PaymentTypeName;
			}
			else
			{
				BASD bASD2 = VarObject.g_BasInfo.GetBASD(pOSAC.PaymentType);
				invoicePayments.PaymentType = LoginLanguage.Instance.GetValue(bASD2.Name, bASD2.Name_basd);
			}
			invoicePayments.PaymentAmount = localCurrency + " " + pOSAC.PayAmount;
			reportInvoice.InvoicePayments.Add(invoicePayments);
		}
		// Customer fields are copied as they are; VatNo comes from the customer's TaxID.
		reportInvoice.InvoiceCustomer.CustomerName = posh.Customer.Name;
		reportInvoice.InvoiceCustomer.CustomerPhone = posh.Customer.Phone;
		reportInvoice.InvoiceCustomer.CustomerAddress = posh.Customer.Address1;
		reportInvoice.InvoiceCustomer.CustomerMobile = posh.Customer.Mobile;
		reportInvoice.InvoiceCustomer.CustomerEmail = posh.Customer.Mail;
		reportInvoice.InvoiceCustomer.VatNo = posh.Customer.TaxID;
		// Builds one summary row for each tax group. The rate goes through double and then float
		// before ToString, so a stored rate of 5.0 prints as "5" rather than "5.0".
		reportInvoice.InvoiceTaxes.AddRange(from m in posh.POSTaxGroupList
			select new InvoiceTaxSummary
			{
				TaxName = m.TaxName,
				TaxRate = ((float)ConvertUtil.Instance.ToDouble(m.Rate)).ToString(),
				Tax = localCurrency + " " + m.Tax,
				TaxableAmount = localCurrency + " " + m.ItemAmountSum
			});
		// Each detail row becomes one invoice line, keeping the source sequence number as No and
		// the source order.
		foreach (POSD pOSD in posh.POSDList)
		{
			// UnitPrice adds the per-unit share of the line discount to the sales price, because
			// division binds tighter than addition. For example, price 3, discount 2 and quantity
			// 4 give 3 + 0.5 = 3.5. TotalAmount is price times quantity, here 12.
			InvoiceLines invoiceLines = new InvoiceLines
			{
				No = pOSD.SNO.ToString(),
				Description = pOSD.ItemName,
				Description2 = pOSD.ItemName2,
				Barcode = pOSD.Barcode,
				Qty = pOSD.Quantity,
				Discount = localCurrency + " " + pOSD.DiscountAmount,
				TaxRate = pOSD.TaxRate,
				Tax = localCurrency + " " + pOSD.Tax,
				UnitPrice = localCurrency + " " + ConvertUtil.Instance.RoundAmount(ConvertUtil.Instance.ToDecimal(pOSD.SalesPrice) + ConvertUtil.Instance.ToDecimal(pOSD.DiscountAmount) / ConvertUtil.Instance.ToDecimal(pOSD.Quantity), LoginSystem.Instance.AmountPointCount),
				TotalAmount = localCurrency + " " + ConvertUtil.Instance.RoundAmount(ConvertUtil.Instance.ToDecimal(pOSD.SalesPrice) * ConvertUtil.Instance.ToDecimal(pOSD.Quantity), LoginSystem.Instance.AmountPointCount),
				UnitName = pOSD.UnitName
			};
			// Collects up to three serial numbers, skipping null or whitespace ones.
			List<string> list = new List<string>();
			if (!string.IsNullOrWhiteSpace(pOSD.SerialNo1))
			{
				list.Add(pOSD.SerialNo1);
			}
			if (!string.IsNullOrWhiteSpace(pOSD.SerialNo2))
			{
				list.Add(pOSD.SerialNo2);
			}
			if (!string.IsNullOrWhiteSpace(pOSD.SerialNo3))
			{
				list.Add(pOSD.SerialNo3);
			}
			// For example, "A", "" and "C" give "A, C"; with no serials the line gets an empty
			// string, not null.
			invoiceLines.SerialNumber = string.Join(", ", list);
			reportInvoice.InvoiceItems.Add(invoiceLines);
		}
		return reportInvoice;
	}

	/// <summary>
	/// Maps a purchase order with the vendor as the contact party. All amounts are stored without a
	/// currency prefix, and the vendor and detail list are read without null checks.
	/// </summary>
	public static implicit operator ReportInvoice(PurchaseOrder purchase)
	{
		ReportInvoice reportInvoice = new ReportInvoice();
		if (purchase == null)
		{
			return reportInvoice;
		}
		reportInvoice.InvoiceDate = purchase.FORMATE_PurchaseDate;
		reportInvoice.ReferenceNumber = purchase.PONumber;
		reportInvoice.EmployeeName = purchase.EmployeeName;
		// The sub total is derived as total minus tax; for example, a total of 105 and tax of 5
		// give 100 before rounding.
		reportInvoice.SubTotal = ConvertUtil.Instance.RoundAmount(ConvertUtil.Instance.ToDouble(purchase.TotalAmount) - ConvertUtil.Instance.ToDouble(purchase.Tax), LoginSystem.Instance.AmountPointCount);
		reportInvoice.Tax = purchase.Tax;
		reportInvoice.TotalAmount = purchase.TotalAmount;
		// Purchase orders carry no round-off or header discount here, so both show a zero in the
		// configured rounding format rather than being left null.
		reportInvoice.RoundOff = ConvertUtil.Instance.RoundAmount(0, LoginSystem.Instance.AmountPointCount);
		reportInvoice.Discount = ConvertUtil.Instance.RoundAmount(0, LoginSystem.Instance.AmountPointCount);
		reportInvoice.InvoiceCustomer.CustomerName = purchase.Vendor.Name;
		reportInvoice.InvoiceCustomer.CustomerPhone = purchase.Vendor.Phone;
		// Uses Address when it is not blank and otherwise falls back to Address1.
		reportInvoice.InvoiceCustomer.CustomerAddress = (string.IsNullOrWhiteSpace(purchase.Vendor.Address) ? purchase.Vendor.Address1 : purchase.Vendor.Address);
		reportInvoice.InvoiceCustomer.CustomerMobile = purchase.Vendor.Mobile;
		reportInvoice.InvoiceCustomer.CustomerEmail = purchase.Vendor.Mail;
		reportInvoice.InvoiceCustomer.VatNo = purchase.Vendor.TaxID;
		// Detail strings are copied as they are, with a rounded zero discount and an empty second
		// description on every line.
		reportInvoice.InvoiceItems.AddRange(from m in purchase.PurchaseOrderDetailList
			select new InvoiceLines
			{
				No = m.INO,
				Description = m.ItemName,
				Description2 = string.Empty,
				Barcode = m.Barcode,
				Qty = m.OrderQuantity,
				Discount = ConvertUtil.Instance.RoundAmount(0, LoginSystem.Instance.AmountPointCount),
				TaxRate = m.TaxRate,
				Tax = m.Tax,
				UnitPrice = m.Price,
				TotalAmount = m.Amount
			});
		return reportInvoice;
	}

	/// <summary>
	/// Maps a quotation order. Unlike the plain purchase order, it rounds its numeric fields,
	/// guards against a missing customer and looks up each line's item name from the data layer.
	/// </summary>
	public static implicit operator ReportInvoice(QuotationPurchaseOrder purchase)
	{
		ReportInvoice reportInvoice = new ReportInvoice();
		if (purchase == null)
		{
			return reportInvoice;
		}
		reportInvoice.InvoiceDate = purchase.FORMATE_PurchaseDate;
		reportInvoice.ReferenceNumber = purchase.PONumber;
		reportInvoice.EmployeeName = purchase.EmployeeName;
		// Sub total, tax and discount come straight from the quotation's own totals, not from
		// subtraction; TotalAmount is copied without rounding.
		reportInvoice.SubTotal = ConvertUtil.Instance.RoundAmount(purchase.NetAmount, LoginSystem.Instance.AmountPointCount);
		reportInvoice.Tax = ConvertUtil.Instance.RoundAmount(purchase.Tax, LoginSystem.Instance.AmountPointCount);
		reportInvoice.TotalAmount = purchase.TotalAmount;
		reportInvoice.RoundOff = ConvertUtil.Instance.RoundAmount(0, LoginSystem.Instance.AmountPointCount);
		reportInvoice.Discount = ConvertUtil.Instance.RoundAmount(purchase.DiscountAmount, LoginSystem.Instance.AmountPointCount);
		// With no customer, the contact block stays empty. VatNo is never set on this path, even
		// when a customer exists.
		if (purchase.customer != null)
		{
			reportInvoice.InvoiceCustomer.CustomerName = purchase.customer.FirstName + " " + purchase.customer.LastName;
			reportInvoice.InvoiceCustomer.CustomerPhone = purchase.customer.Phone;
			reportInvoice.InvoiceCustomer.CustomerAddress = (string.IsNullOrWhiteSpace(purchase.customer.Address) ? purchase.customer.Address1 : purchase.customer.Address);
			reportInvoice.InvoiceCustomer.CustomerMobile = purchase.customer.Mobile;
			reportInvoice.InvoiceCustomer.CustomerEmail = purchase.customer.Mail;
		}
		// Counter captured by the query below; AddRange enumerates the query once, in list order,
		// so the lines are numbered 1, 2, 3 and so on.
		int num = 1;
		reportInvoice.InvoiceItems.AddRange(from m in purchase.PurchaseOrderDetailList
			select new InvoiceLines
			{
				// Each line calls getItemName, which runs a separate data query for every line.
				No = ConvertUtil.Instance.ToString(num++),
				Description = ConvertUtil.Instance.ToString(getItemName(m.Item_CODE)),
				Description2 = string.Empty,
				Barcode = m.Barcode,
				Qty = m.OrderQuantity,
				Discount = ConvertUtil.Instance.RoundAmount(m.DiscountAmount, LoginSystem.Instance.AmountPointCount),
				TaxRate = m.TaxRate,
				Tax = ConvertUtil.Instance.RoundAmount(m.Tax, LoginSystem.Instance.AmountPointCount),
				UnitPrice = ConvertUtil.Instance.RoundAmount(m.Price, LoginSystem.Instance.AmountPointCount),
				TotalAmount = ConvertUtil.Instance.RoundAmount(m.Amount, LoginSystem.Instance.AmountPointCount)
			});
		return reportInvoice;
	}

	/// <summary>
	/// Returns the name of the first item the data layer returns for the code. The result must be a
	/// List of Item with at least one entry; the cast and the [0] index take no other case.
	/// </summary>
	public static string getItemName(string itemCode)
	{
		return ((List<Item>)new DLItem().GetData(itemCode))[0].ItemName;
	}

	/// <summary>
	/// Maps a purchase bill whose customer fields are stored flat on the bill itself. Amounts have
	/// no currency prefix, and round-off and discount are fixed at a rounded zero.
	/// </summary>
	public static implicit operator ReportInvoice(PurchaseBill purchase)
	{
		ReportInvoice reportInvoice = new ReportInvoice();
		if (purchase == null)
		{
			return reportInvoice;
		}
		// The bill date goes through ConvertBillDate and is printed as a short date, so the text
		// depends on the current culture.
		reportInvoice.InvoiceDate = BizUtil.Instance.ConvertBillDate(purchase.HDATE).ToShortDateString();
		reportInvoice.ReferenceNumber = purchase.HNO;
		reportInvoice.EmployeeName = purchase.EmployeeName;
		// As with purchase orders, the sub total is total minus tax; for example, 52.5 and 2.5
		// give 50 before rounding.
		reportInvoice.SubTotal = ConvertUtil.Instance.RoundAmount(ConvertUtil.Instance.ToDouble(purchase.TotalAmount) - ConvertUtil.Instance.ToDouble(purchase.Tax), LoginSystem.Instance.AmountPointCount);
		reportInvoice.Tax = purchase.Tax;
		reportInvoice.TotalAmount = purchase.TotalAmount;
		reportInvoice.RoundOff = ConvertUtil.Instance.RoundAmount(0, LoginSystem.Instance.AmountPointCount);
		reportInvoice.Discount = ConvertUtil.Instance.RoundAmount(0, LoginSystem.Instance.AmountPointCount);
		reportInvoice.InvoiceCustomer.CustomerName = purchase.CustomerName;
		reportInvoice.InvoiceCustomer.CustomerPhone = purchase.CustomerPhone;
		reportInvoice.InvoiceCustomer.CustomerAddress = purchase.CustomerAddress;
		reportInvoice.InvoiceCustomer.CustomerMobile = purchase.CustomerMobile;
		reportInvoice.InvoiceCustomer.CustomerEmail = purchase.CustomerEmail;
		reportInvoice.InvoiceCustomer.VatNo = purchase.CustomerVatNo;
		// Every line is built first without a quantity, which is then chosen from the bill type.
		foreach (PurchaseBillDetail purchaseBillDetail in purchase.PurchaseBillDetailList)
		{
			InvoiceLines invoiceLines = new InvoiceLines
			{
				No = purchaseBillDetail.INO,
				Description = purchaseBillDetail.ItemName,
				Description2 = string.Empty,
				Barcode = purchaseBillDetail.Barcode,
				Discount = ConvertUtil.Instance.RoundAmount(0, LoginSystem.Instance.AmountPointCount),
				TaxRate = purchaseBillDetail.TaxRate,
				Tax = purchaseBillDetail.Tax,
				UnitPrice = purchaseBillDetail.Price,
				TotalAmount = purchaseBillDetail.Amount
			};
			// Bill type "0" shows the ordered-in quantity and "1" shows the received-in quantity;
			// any other value leaves Qty at the InvoiceLines default.
			switch (purchase.Bill_Type)
			{
			case "0":
				invoiceLines.Qty = purchaseBillDetail.OrderInQty;
				break;
			case "1":
				invoiceLines.Qty = purchaseBillDetail.InQty;
				break;
			}
			reportInvoice.InvoiceItems.Add(invoiceLines);
		}
		return reportInvoice;
	}

	/// <summary>
	/// Maps a vendor payment header to a payment report: header fields, totals and one row for each
	/// vendor payment. No contact details, items or taxes are filled.
	/// </summary>
	public static implicit operator ReportInvoice(POSAcountHeader payment)
	{
		ReportInvoice reportInvoice = new ReportInvoice();
		if (payment == null)
		{
			return reportInvoice;
		}
		// The date is converted the same way as on purchase bills.
		reportInvoice.InvoiceDate = BizUtil.Instance.ConvertBillDate(payment.HDATE).ToShortDateString();
		reportInvoice.EmployeeName = payment.Reg_Employee;
		reportInvoice.ReferenceNumber = payment.HNO;
		// Totals are copied from the header rather than summed from the rows, so they show
		// whatever the header holds.
		reportInvoice.TotalPaid = payment.CurrencyAmountSum;
		reportInvoice.TotalRemaining = payment.RemainingAmount;
		// Each row's amounts are rounded with both the point count and the RountType1 setting,
		// unlike the invoice paths, which pass only the point count.
		foreach (POSAcount vendorPayment in payment.VendorPayments)
		{
			PurchasePayment purchasePayment = new PurchasePayment
			{
				No = vendorPayment.SNO,
				PurchaseDate = BizUtil.Instance.ConvertBillDate(vendorPayment.InvoiceDate).ToShortDateString(),
				PONumber = vendorPayment.InvoiceNo,
				PaidAmount = ConvertUtil.Instance.RoundAmount(vendorPayment.CurrencyAmount, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
				PurchaseAmount = ConvertUtil.Instance.RoundAmount(vendorPayment.InvoiceAmount, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
				RemainingAmount = ConvertUtil.Instance.RoundAmount(vendorPayment.RemainingAmount, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
				PaymentType = vendorPayment.ACCOUNTName
			};
			reportInvoice.PurchasePayments.Add(purchasePayment);
		}
		return reportInvoice;
	}

	/// <summary>
	/// Maps a customer payment. The rows are numbered here and the header totals are summed from
	/// them rather than read from the header.
	/// </summary>
	public static implicit operator ReportInvoice(SalesPayment payment)
	{
		ReportInvoice reportInvoice = new ReportInvoice();
		if (payment == null)
		{
			return reportInvoice;
		}
		// EmployeeName is filled from the payment's MemberName.
		reportInvoice.InvoiceDate = BizUtil.Instance.ConvertBillDate(payment.HDATE).ToShortDateString();
		reportInvoice.EmployeeName = payment.MemberName;
		reportInvoice.ReferenceNumber = payment.HNO;
		// num numbers the rows from 1; d sums the paid amounts and d2 sums the remaining amounts
		// across all rows.
		int num = 1;
		decimal d = default(decimal);
		decimal d2 = default(decimal);
		// An empty detail list leaves both sums at zero, so TotalRemaining becomes zero and
		// TotalPaid falls back to the payment's TotalAmount.
		foreach (SalesPaymentDetails salesPaymentDetails in payment.SalesPaymentDetailList)
		{
			PurchasePayment purchasePayment = new PurchasePayment
			{
				No = ConvertUtil.Instance.ToString(num++),
				PurchaseDate = BizUtil.Instance.ConvertBillDate(salesPaymentDetails.BillDate).ToShortDateString(),
				PONumber = salesPaymentDetails.BillNumber,
				PaidAmount = ConvertUtil.Instance.RoundAmount(salesPaymentDetails.Amount, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
				PurchaseAmount = ConvertUtil.Instance.RoundAmount(salesPaymentDetails.TotalAmount, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
				RemainingAmount = ConvertUtil.Instance.RoundAmount(salesPaymentDetails.RemainingAmount, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
				PaymentType = salesPaymentDetails.AccountName
			};
			// Sums use the raw row values, not the rounded strings placed on the row.
			d2 += salesPaymentDetails.RemainingAmount;
			d += salesPaymentDetails.Amount;
			reportInvoice.PurchasePayments.Add(purchasePayment);
		}
		reportInvoice.TotalRemaining = ConvertUtil.Instance.ToString(d2);
		// When nothing remains across the rows, the header's TotalAmount is shown as paid;
		// otherwise the sum of the row amounts is shown. For example, rows with remaining 20 and
		// 40 give 60, so TotalPaid is the summed Amounts. Remaining values of +5 and -5 would also
		// sum to zero and take the header total.
		reportInvoice.TotalPaid = ((d2 == decimal.Zero) ? ConvertUtil.Instance.ToString(payment.TotalAmount) : ConvertUtil.Instance.ToString(d));
		// A missing customer leaves the contact block empty; VatNo is not set on this path.
		if (payment.Customer != null)
		{
			reportInvoice.InvoiceCustomer.CustomerName = payment.Customer.FirstName + " " + payment.Customer.LastName;
			reportInvoice.InvoiceCustomer.CustomerPhone = payment.Customer.Phone;
			// A blank address is stored as an empty string instead of null or whitespace.
			reportInvoice.InvoiceCustomer.CustomerAddress = (string.IsNullOrWhiteSpace(payment.Customer.Address) ? "" : payment.Customer.Address);
			reportInvoice.InvoiceCustomer.CustomerMobile = payment.Customer.Mobile;
			reportInvoice.InvoiceCustomer.CustomerEmail = payment.Customer.Mail;
		}
		return reportInvoice;
	}

	/// <summary>
	/// Returns a fixed sale-style sample with header, two lines, one cash payment and one tax
	/// summary row. Amounts go through RoundAmount with the current point count but carry no
	/// currency prefix.
	/// </summary>
	public static ReportInvoice GenerateSalePreviewData()
	{
		// The nested initializers for InvoiceCustomer and the lists fill the existing readonly
		// instances: the customer block gets its properties set and each list has Add called for
		// every entry, since the fields cannot be reassigned. The date includes the current time.
		return new ReportInvoice
		{
			InvoiceDate = DateTime.Now.ToString(),
			ReferenceNumber = "1000112021103110000001",
			EmployeeName = "John",
			InvoiceCustomer = 
			{
				CustomerName = "Renravel Technology W.L.L",
				CustomerPhone = "+1 555 0100",
				CustomerAddress = "Building 1, Flat 1, Road 100, Block 1. Sample City",
				CustomerMobile = "+1 555 0100",
				CustomerEmail = "info@renravel.example",
				VatNo = "1234567891131"
			},
			SubTotal = ConvertUtil.Instance.RoundAmount(8.0899999999999999, LoginSystem.Instance.AmountPointCount),
			Tax = ConvertUtil.Instance.RoundAmount(0.40999999999999998, LoginSystem.Instance.AmountPointCount),
			RoundOff = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			TotalAmount = ConvertUtil.Instance.RoundAmount(8.5, LoginSystem.Instance.AmountPointCount),
			Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			InvoiceItems = 
			{
				new InvoiceLines
				{
					// The sample figures agree: line totals 3.5 + 5.0 equal the 8.5 total, line
					// taxes 0.17 + 0.24 equal the 0.41 header tax, and 8.09 + 0.41 = 8.5.
					No = "1",
					Description = "Item 1",
					Barcode = "123456789",
					Qty = "1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.17, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(3.3300000000000001, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(3.5, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
					UnitName = "EA"
				},
				new InvoiceLines
				{
					No = "2",
					Description = "Item 2",
					Barcode = "321684585",
					Qty = "1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.23999999999999999, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(4.7599999999999998, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(5.0, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
					UnitName = "KG"
				}
			},
			InvoicePayments = 
			{
				new InvoicePayments
				{
					// A single cash payment equal to the 8.5 total.
					PaymentType = "Cash",
					PaymentAmount = ConvertUtil.Instance.RoundAmount(8.5, LoginSystem.Instance.AmountPointCount)
				}
			},
			InvoiceTaxes = 
			{
				new InvoiceTaxSummary
				{
					// One tax summary row whose taxable amount and tax match the header sub total
					// and tax.
					TaxName = "Vat",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.40999999999999998, LoginSystem.Instance.AmountPointCount),
					TaxableAmount = ConvertUtil.Instance.RoundAmount(8.0899999999999999, LoginSystem.Instance.AmountPointCount)
				}
			}
		};
	}

	/// <summary>
	/// Returns a fixed purchase-style sample with three lines, the third at a different tax rate,
	/// and no payment or tax summary rows.
	/// </summary>
	public static ReportInvoice GeneratePurchasePreviewData()
	{
		return new ReportInvoice
		{
			InvoiceDate = DateTime.Now.ToString(),
			ReferenceNumber = "P100020211103000001",
			EmployeeName = "John",
			InvoiceCustomer = 
			{
				CustomerName = "Renravel Technology W.L.L",
				CustomerPhone = "+1 555 0100",
				CustomerAddress = "Building 1, Flat 1, Road 100, Block 1. Sample City",
				CustomerMobile = "+1 555 0100",
				CustomerEmail = "info@renravel.example",
				VatNo = "1234567891131"
			},
			SubTotal = ConvertUtil.Instance.RoundAmount(8.0899999999999999, LoginSystem.Instance.AmountPointCount),
			Tax = ConvertUtil.Instance.RoundAmount(0.40999999999999998, LoginSystem.Instance.AmountPointCount),
			RoundOff = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			TotalAmount = ConvertUtil.Instance.RoundAmount(8.5, LoginSystem.Instance.AmountPointCount),
			Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			InvoiceItems = 
			{
				new InvoiceLines
				{
					// The line fields mirror those filled by the purchase conversions; no UnitName
					// is set.
					No = "1",
					Description = "Coca-Cola Diet Coke 2L",
					Barcode = "123456789",
					Qty = "1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.17, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(3.3300000000000001, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(3.5, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				},
				new InvoiceLines
				{
					No = "2",
					Description = "Nestle Coffee Mate French Vanilla Fat Free Powder",
					Barcode = "321684585",
					Qty = "1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.23999999999999999, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(4.7599999999999998, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(5.0, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				},
				new InvoiceLines
				{
					No = "3",
					Description = "Powerade Mountain Blast",
					Barcode = "321684585",
					Qty = "6",
					TaxRate = "15",
					Tax = ConvertUtil.Instance.RoundAmount(0.45000000000000001, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(0.5, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(3.0, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				}
			}
		};
	}

	/// <summary>
	/// Returns a fixed sample with the same three lines as the purchase sample; it differs in
	/// dating with ToShortDateString, so no time is shown.
	/// </summary>
	public static ReportInvoice GenerateReceivingPreviewData()
	{
		return new ReportInvoice
		{
			InvoiceDate = DateTime.Now.ToShortDateString(),
			ReferenceNumber = "000001",
			EmployeeName = "John",
			InvoiceCustomer = 
			{
				CustomerName = "Renravel Technology W.L.L",
				CustomerPhone = "+1 555 0100",
				CustomerAddress = "Building 1, Flat 1, Road 100, Block 1. Sample City",
				CustomerMobile = "+1 555 0100",
				CustomerEmail = "info@renravel.example",
				VatNo = "1234567891131"
			},
			SubTotal = ConvertUtil.Instance.RoundAmount(8.0899999999999999, LoginSystem.Instance.AmountPointCount),
			Tax = ConvertUtil.Instance.RoundAmount(0.40999999999999998, LoginSystem.Instance.AmountPointCount),
			RoundOff = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			TotalAmount = ConvertUtil.Instance.RoundAmount(8.5, LoginSystem.Instance.AmountPointCount),
			Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			InvoiceItems = 
			{
				new InvoiceLines
				{
					// Quantities, prices and totals are the same as in the purchase sample.
					No = "1",
					Description = "Coca-Cola Diet Coke 2L",
					Barcode = "123456789",
					Qty = "1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.17, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(3.3300000000000001, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(3.5, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				},
				new InvoiceLines
				{
					No = "2",
					Description = "Nestle Coffee Mate French Vanilla Fat Free Powder",
					Barcode = "321684585",
					Qty = "1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.23999999999999999, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(4.7599999999999998, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(5.0, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				},
				new InvoiceLines
				{
					No = "3",
					Description = "Powerade Mountain Blast",
					Barcode = "321684585",
					Qty = "6",
					TaxRate = "15",
					Tax = ConvertUtil.Instance.RoundAmount(0.45000000000000001, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(0.5, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(3.0, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				}
			}
		};
	}

	/// <summary>
	/// Returns a fixed return-style sample where header amounts, line quantities and line totals
	/// are negative, while line tax and unit price stay positive.
	/// </summary>
	public static ReportInvoice GeneratePurchaseReturnPreviewData()
	{
		return new ReportInvoice
		{
			InvoiceDate = DateTime.Now.ToShortDateString(),
			ReferenceNumber = "000001",
			EmployeeName = "John",
			InvoiceCustomer = 
			{
				CustomerName = "Renravel Technology W.L.L",
				CustomerPhone = "+1 555 0100",
				CustomerAddress = "Building 1, Flat 1, Road 100, Block 1. Sample City",
				CustomerMobile = "+1 555 0100",
				CustomerEmail = "info@renravel.example",
				VatNo = "1234567891131"
			},
			SubTotal = ConvertUtil.Instance.RoundAmount(-8.0899999999999999, LoginSystem.Instance.AmountPointCount),
			Tax = ConvertUtil.Instance.RoundAmount(-0.40999999999999998, LoginSystem.Instance.AmountPointCount),
			RoundOff = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			TotalAmount = ConvertUtil.Instance.RoundAmount(-8.5, LoginSystem.Instance.AmountPointCount),
			Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			InvoiceItems = 
			{
				new InvoiceLines
				{
					// Quantity "-1" with line total -3.5 gives a negative extended amount, and the
					// header total is -8.5.
					No = "1",
					Description = "Coca-Cola Diet Coke 2L",
					Barcode = "123456789",
					Qty = "-1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.17, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(3.3300000000000001, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(-3.5, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				},
				new InvoiceLines
				{
					No = "2",
					Description = "Nestle Coffee Mate French Vanilla Fat Free Powder",
					Barcode = "321684585",
					Qty = "-1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.23999999999999999, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(4.7599999999999998, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(-5.0, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				},
				new InvoiceLines
				{
					No = "3",
					Description = "Powerade Mountain Blast",
					Barcode = "321684585",
					Qty = "-6",
					TaxRate = "15",
					Tax = ConvertUtil.Instance.RoundAmount(0.45000000000000001, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(0.5, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(-3.0, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				}
			}
		};
	}

	/// <summary>
	/// Returns a fixed payment-style sample that fills only the header and PurchasePayments,
	/// matching the fields set by the two payment conversions.
	/// </summary>
	public static ReportInvoice GeneratePOPaymentPreviewData()
	{
		// Header totals agree with the rows: paid 100 + 30 = 130 and remaining 20 + 40 = 60.
		ReportInvoice reportInvoice = new ReportInvoice
		{
			InvoiceDate = DateTime.Now.ToShortDateString(),
			ReferenceNumber = "000001",
			EmployeeName = "John",
			TotalPaid = ConvertUtil.Instance.RoundAmount(130.0, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
			TotalRemaining = ConvertUtil.Instance.RoundAmount(60.0, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1)
		};
		// In each row, remaining equals purchase minus paid; here 120 - 100 = 20, dated 30 days
		// back.
		reportInvoice.PurchasePayments.Add(new PurchasePayment
		{
			No = "1",
			PurchaseDate = DateTime.Now.AddDays(-30.0).ToShortDateString(),
			PONumber = "E351851",
			PaidAmount = ConvertUtil.Instance.RoundAmount(100.0, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
			PurchaseAmount = ConvertUtil.Instance.RoundAmount(120.0, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
			RemainingAmount = ConvertUtil.Instance.RoundAmount(20.0, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
			PaymentType = "Cash"
		});
		// Here 70 - 30 = 40, dated 20 days back; amounts use the same RountType1 rounding as the
		// payment conversions.
		reportInvoice.PurchasePayments.Add(new PurchasePayment
		{
			No = "2",
			PurchaseDate = DateTime.Now.AddDays(-20.0).ToShortDateString(),
			PONumber = "V68080",
			PaidAmount = ConvertUtil.Instance.RoundAmount(30.0, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
			PurchaseAmount = ConvertUtil.Instance.RoundAmount(70.0, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
			RemainingAmount = ConvertUtil.Instance.RoundAmount(40.0, LoginSystem.Instance.AmountPointCount, LoginSystem.Instance.RountType1),
			PaymentType = "Cash"
		});
		return reportInvoice;
	}

	/// <summary>
	/// Returns a fixed quotation-style sample with the same contact block and three lines as the
	/// purchase sample, dated with the full current date and time.
	/// </summary>
	public static ReportInvoice GenerateQuotationPreviewData()
	{
		return new ReportInvoice
		{
			InvoiceDate = DateTime.Now.ToString(),
			ReferenceNumber = "P100020211103000001",
			EmployeeName = "John",
			InvoiceCustomer = 
			{
				CustomerName = "Renravel Technology W.L.L",
				CustomerPhone = "+1 555 0100",
				CustomerAddress = "Building 1, Flat 1, Road 100, Block 1. Sample City",
				CustomerMobile = "+1 555 0100",
				CustomerEmail = "info@renravel.example",
				VatNo = "1234567891131"
			},
			SubTotal = ConvertUtil.Instance.RoundAmount(8.0899999999999999, LoginSystem.Instance.AmountPointCount),
			Tax = ConvertUtil.Instance.RoundAmount(0.40999999999999998, LoginSystem.Instance.AmountPointCount),
			RoundOff = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			TotalAmount = ConvertUtil.Instance.RoundAmount(8.5, LoginSystem.Instance.AmountPointCount),
			Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount),
			InvoiceItems = 
			{
				new InvoiceLines
				{
					// Line numbers are given directly here, whereas the quotation conversion
					// produces them with its running counter.
					No = "1",
					Description = "Coca-Cola Diet Coke 2L",
					Barcode = "123456789",
					Qty = "1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.17, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(3.3300000000000001, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(3.5, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				},
				new InvoiceLines
				{
					No = "2",
					Description = "Nestle Coffee Mate French Vanilla Fat Free Powder",
					Barcode = "321684585",
					Qty = "1",
					TaxRate = "5",
					Tax = ConvertUtil.Instance.RoundAmount(0.23999999999999999, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(4.7599999999999998, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(5.0, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				},
				new InvoiceLines
				{
					No = "3",
					Description = "Powerade Mountain Blast",
					Barcode = "321684585",
					Qty = "6",
					TaxRate = "15",
					Tax = ConvertUtil.Instance.RoundAmount(0.45000000000000001, LoginSystem.Instance.AmountPointCount),
					UnitPrice = ConvertUtil.Instance.RoundAmount(0.5, LoginSystem.Instance.AmountPointCount),
					TotalAmount = ConvertUtil.Instance.RoundAmount(3.0, LoginSystem.Instance.AmountPointCount),
					Discount = ConvertUtil.Instance.RoundAmount(0.0, LoginSystem.Instance.AmountPointCount)
				}
			}
		};
	}
}
