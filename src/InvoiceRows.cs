using System;

namespace Retail.Printing
{
    /// <summary>
    /// 송장 품목 행 (a line of a ReportInvoice)
    /// </summary>
    [Serializable]
    public class InvoiceLines
    {
        #region - Property -
        public string No { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public string Barcode { get; set; }
        public string Qty { get; set; }
        public string UnitName { get; set; }
        public string UnitPrice { get; set; }
        public string Discount { get; set; }
        public string TaxRate { get; set; }
        public string Tax { get; set; }
        public string TotalAmount { get; set; }
        public string SerialNumber { get; set; }
        #endregion
    }

    /// <summary>
    /// 송장 결제 행 (a payment of a ReportInvoice)
    /// </summary>
    [Serializable]
    public class InvoicePayments
    {
        #region - Property -
        public string PaymentType { get; set; }
        public string PaymentAmount { get; set; }
        #endregion
    }

    /// <summary>
    /// 송장 세금 요약 행 (a tax summary row of a ReportInvoice)
    /// </summary>
    [Serializable]
    public class InvoiceTaxSummary
    {
        #region - Property -
        public string TaxName { get; set; }
        public string TaxRate { get; set; }
        public string TaxableAmount { get; set; }
        public string Tax { get; set; }
        #endregion
    }

    /// <summary>
    /// 송장 고객 (the customer or vendor block of a ReportInvoice)
    /// </summary>
    [Serializable]
    public class InvoiceCustomer
    {
        #region - Property -
        public string CustomerName { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerEmail { get; set; }
        public string VatNo { get; set; }
        #endregion
    }

    /// <summary>
    /// 지급 행 (a bill paid by a vendor or customer payment receipt)
    /// </summary>
    [Serializable]
    public class PurchasePayment
    {
        #region - Property -
        public string No { get; set; }
        public string PurchaseDate { get; set; }
        public string PONumber { get; set; }
        public string PurchaseAmount { get; set; }
        public string PaidAmount { get; set; }
        public string RemainingAmount { get; set; }
        public string PaymentType { get; set; }
        #endregion
    }
}
