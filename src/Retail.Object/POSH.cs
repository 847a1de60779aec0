using System;
using System.Collections.Generic;

namespace Retail.Object
{
    /// <summary>
    /// 판매 헤더 (a sale)
    /// </summary>
    [Serializable]
    public class POSH
    {
        #region - Property -
        public string Reg_Date { get; set; }
        public string BillNumber { get; set; }
        public string Reg_EmployeeName { get; set; }
        public decimal Amount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal VoucherAmount { get; set; }
        public decimal StoreCreditPayment { get; set; }
        public decimal CreditAmount { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
        public Customer Customer { get; set; }
        public List<POSAC> POSACList { get; set; } = new List<POSAC>();
        public List<POSTaxGroup> POSTaxGroupList { get; set; } = new List<POSTaxGroup>();
        public List<POSD> POSDList { get; set; } = new List<POSD>();
        #endregion
    }

    /// <summary>
    /// 판매 결제 (a payment of a sale)
    /// </summary>
    [Serializable]
    public class POSAC
    {
        #region - Property -
        /// <summary>
        /// Base detail code of the payment type.
        /// </summary>
        public string PaymentType { get; set; }
        public string PaymentTypeName { get; set; }
        public decimal PayAmount { get; set; }
        #endregion
    }

    /// <summary>
    /// 판매 상세 (a line of a sale)
    /// </summary>
    [Serializable]
    public class POSD
    {
        #region - Property -
        public int SNO { get; set; }
        public string ItemName { get; set; }
        public string ItemName2 { get; set; }
        public string Barcode { get; set; }
        public string Quantity { get; set; }
        public string UnitName { get; set; }
        public decimal SalesPrice { get; set; }
        public decimal DiscountAmount { get; set; }
        public string TaxRate { get; set; }
        public decimal Tax { get; set; }
        public string SerialNo1 { get; set; }
        public string SerialNo2 { get; set; }
        public string SerialNo3 { get; set; }
        #endregion
    }

    /// <summary>
    /// 판매 세금 그룹 (a sale's tax by tax group)
    /// </summary>
    [Serializable]
    public class POSTaxGroup
    {
        #region - Property -
        public string TaxName { get; set; }
        public decimal Rate { get; set; }
        public decimal Tax { get; set; }
        public decimal ItemAmountSum { get; set; }
        #endregion
    }

    /// <summary>
    /// 고객 (the customer of a sale, a quotation or a sales payment)
    /// </summary>
    [Serializable]
    public class Customer
    {
        #region - Property -
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Mail { get; set; }
        public string Address { get; set; }
        public string Address1 { get; set; }
        public string TaxID { get; set; }
        #endregion
    }
}
