/*
 * Plain data for purchase orders with their vendor and lines, and for purchase bills with their
 * lines. Every type is marked Serializable, which the BinaryFormatter in ObjectUtil.CopyObject
 * requires of each object in a copied graph. Each list starts empty, so a new order or bill
 * enumerates as zero lines rather than null.
 */
using System;
using System.Collections.Generic;

namespace Retail.Object
{
    /// <summary>
    /// 발주 (a purchase order)
    /// </summary>
    [Serializable]
    public class PurchaseOrder
    {
        #region - Property -
        public string PONumber { get; set; }
        public string FORMATE_PurchaseDate { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// Amounts here are text. ConvertUtil.ToDecimal reads them in the invariant culture, so
        /// "8.50" gives 8.50 and a null or blank value gives 0.
        /// </summary>
        public string TotalAmount { get; set; }
        public string Tax { get; set; }
        /// <summary>
        /// Not initialized, so it stays null until a vendor is assigned.
        /// </summary>
        public Vendor Vendor { get; set; }
        public List<PurchaseOrderDetail> PurchaseOrderDetailList { get; set; } = new List<PurchaseOrderDetail>();
        #endregion
    }

    /// <summary>
    /// 발주 상세 (a line of a purchase order)
    /// </summary>
    [Serializable]
    public class PurchaseOrderDetail
    {
        #region - Property -
        public string INO { get; set; }
        public string ItemName { get; set; }
        public string Barcode { get; set; }
        public string OrderQuantity { get; set; }
        public string TaxRate { get; set; }
        public string Tax { get; set; }
        public string Price { get; set; }
        public string Amount { get; set; }
        #endregion
    }

    /// <summary>
    /// 거래처 (a vendor)
    /// </summary>
    [Serializable]
    public class Vendor
    {
        #region - Property -
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Mail { get; set; }
        public string Address { get; set; }
        public string Address1 { get; set; }
        public string TaxID { get; set; }
        #endregion
    }

    /// <summary>
    /// 매입 전표 (a purchase bill: receiving or purchase return)
    /// </summary>
    [Serializable]
    public class PurchaseBill
    {
        #region - Property -
        /// <summary>
        /// HDATE below is yyyyMMdd text. BizUtil.ConvertBillDate parses it with ParseExact, so text
        /// in any other layout makes it throw a FormatException.
        /// </summary>
        public string HNO { get; set; }
        /// <summary>
        /// 전표일자 (yyyyMMdd)
        /// </summary>
        public string HDATE { get; set; }
        /// <summary>
        /// "0" prints the ordered-in quantity, "1" the received quantity.
        /// </summary>
        public string Bill_Type { get; set; }
        public string EmployeeName { get; set; }
        public string TotalAmount { get; set; }
        public string Tax { get; set; }
        /// <summary>
        /// The customer block is held flat on the bill. Its names match InvoiceCustomer's fields
        /// except CustomerVatNo, which is VatNo there.
        /// </summary>
        public string CustomerName { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerVatNo { get; set; }
        public List<PurchaseBillDetail> PurchaseBillDetailList { get; set; } = new List<PurchaseBillDetail>();
        #endregion
    }

    /// <summary>
    /// 매입 전표 상세 (a line of a purchase bill)
    /// </summary>
    [Serializable]
    public class PurchaseBillDetail
    {
        #region - Property -
        public string INO { get; set; }
        public string ItemName { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// Kept next to InQty so one bill line carries both quantities, and Bill_Type chooses which
        /// of them is printed.
        /// </summary>
        public string OrderInQty { get; set; }
        public string InQty { get; set; }
        public string TaxRate { get; set; }
        public string Tax { get; set; }
        public string Price { get; set; }
        public string Amount { get; set; }
        #endregion
    }
}
