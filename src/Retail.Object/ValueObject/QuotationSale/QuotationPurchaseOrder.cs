/*
 * Serializable data for a quotation and its lines. Amounts are mostly decimals, while TotalAmount,
 * OrderQuantity and TaxRate stay text. The line list starts empty, so a new quotation has zero
 * lines.
 */
using System;
using System.Collections.Generic;
using Retail.Object;

namespace Retail.Object.ValueObject.QuotationSale
{
    /// <summary>
    /// 견적 (a quotation)
    /// </summary>
    [Serializable]
    public class QuotationPurchaseOrder
    {
        #region - Property -
        public string PONumber { get; set; }
        public string FORMATE_PurchaseDate { get; set; }
        public string EmployeeName { get; set; }
        public decimal NetAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal Tax { get; set; }
        /// <summary>
        /// Text, unlike the decimal amounts above it. ConvertUtil.ToDecimal turns it into a number
        /// and gives 0 for blank.
        /// </summary>
        public string TotalAmount { get; set; }
        /// <summary>
        /// 고객, null when the quotation has none.
        /// </summary>
        public Customer customer { get; set; }
        public List<QuotationPurchaseOrderDetail> PurchaseOrderDetailList { get; set; } = new List<QuotationPurchaseOrderDetail>();
        #endregion
    }

    /// <summary>
    /// 견적 상세 (a line of a quotation)
    /// </summary>
    [Serializable]
    public class QuotationPurchaseOrderDetail
    {
        #region - Property -
        /// <summary>
        /// A line holds only the item code. DLItem.GetData takes such a code and returns the names
        /// of the matching Item rows, or an empty list when none match.
        /// </summary>
        public string Item_CODE { get; set; }
        public string Barcode { get; set; }
        public string OrderQuantity { get; set; }
        public string TaxRate { get; set; }
        public decimal Price { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal Tax { get; set; }
        public decimal Amount { get; set; }
        #endregion
    }
}
