using System;
using System.Collections.Generic;

namespace Retail.Object
{
    /// <summary>
    /// 거래처 지급 헤더 (a payment to a vendor)
    /// </summary>
    [Serializable]
    public class POSAcountHeader
    {
        #region - Property -
        public string HNO { get; set; }
        /// <summary>
        /// 지급일자 (yyyyMMdd)
        /// </summary>
        public string HDATE { get; set; }
        public string Reg_Employee { get; set; }
        public string CurrencyAmountSum { get; set; }
        public string RemainingAmount { get; set; }
        public List<POSAcount> VendorPayments { get; set; } = new List<POSAcount>();
        #endregion
    }

    /// <summary>
    /// 거래처 지급 상세 (the part of a vendor payment paid against one invoice)
    /// </summary>
    [Serializable]
    public class POSAcount
    {
        #region - Property -
        public string SNO { get; set; }
        public string InvoiceNo { get; set; }
        /// <summary>
        /// 송장일자 (yyyyMMdd)
        /// </summary>
        public string InvoiceDate { get; set; }
        public decimal InvoiceAmount { get; set; }
        public decimal CurrencyAmount { get; set; }
        public decimal RemainingAmount { get; set; }
        public string ACCOUNTName { get; set; }
        #endregion
    }

    /// <summary>
    /// 고객 수금 헤더 (a payment from a customer)
    /// </summary>
    [Serializable]
    public class SalesPayment
    {
        #region - Property -
        public string HNO { get; set; }
        /// <summary>
        /// 수금일자 (yyyyMMdd)
        /// </summary>
        public string HDATE { get; set; }
        public string MemberName { get; set; }
        public decimal TotalAmount { get; set; }
        public Customer Customer { get; set; }
        public List<SalesPaymentDetails> SalesPaymentDetailList { get; set; } = new List<SalesPaymentDetails>();
        #endregion
    }

    /// <summary>
    /// 고객 수금 상세 (the part of a customer payment paid against one bill)
    /// </summary>
    [Serializable]
    public class SalesPaymentDetails
    {
        #region - Property -
        public string BillNumber { get; set; }
        /// <summary>
        /// 전표일자 (yyyyMMdd)
        /// </summary>
        public string BillDate { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal Amount { get; set; }
        public decimal RemainingAmount { get; set; }
        public string AccountName { get; set; }
        #endregion
    }

    /// <summary>
    /// 상품 (a row of the Item table)
    /// </summary>
    [Serializable]
    public class Item
    {
        #region - Property -
        public string ItemName { get; set; }
        #endregion
    }
}
