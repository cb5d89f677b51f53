/*
 * Holds the data for a click-and-collect pickup receipt: a store and order header, customer and
 * client fields, and three item lists for picked-up, to-be-exchanged and refunded goods. Each list
 * has its own totals object. Each section's Total, Tax, SecondaryTax, SubTotal and TotalItems
 * properties are read-only getters over that object. Nothing here sums the items, so a caller
 * fills each list and its totals separately and must keep them in step.
 */
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Reports.ReportDesigner.Models
{
    public class RDClickAndCollectPickupReceipt
    {
        public int Id { get; set; }
        public string StoreName { get; set; }
        public string StoreFullCityStateZip { get; set; }
        public string StoreAddress1 { get; set; }
        public string StorePhoneNumber { get; set; }
        public string EComOrderNumber { get; set; }
        public DateTime OrderDate { get; set; }
        public DateTime PickupDate { get; set; }

        /// <summary>
        /// The class leaves this null; only the three totals objects get default instances.
        /// </summary>
        public List<RDClickAndCollectPickupReceiptDetail> PickedUpItems { get; set; }
        /// <summary>
        /// Reads PickedUpTotals on every call instead of storing a value. With the default instance
        /// it returns 0. If PickedUpTotals is set to null, each of these five getters throws
        /// NullReferenceException.
        /// </summary>
        public decimal PickedUpTotal
        {
            get { return PickedUpTotals.Total; }
        }
        public decimal PickedUpTax
        {
            get { return PickedUpTotals.Tax; }
        }
        public decimal PickedUpSecondaryTax
        {
            get { return PickedUpTotals.SecondaryTax; }
        }
        public decimal PickedUpSubTotal
        {
            get { return PickedUpTotals.SubTotal; }
        }
        public int PickedUpTotalItems
        {
            get { return PickedUpTotals.TotalItems; }
        }

        /// <summary>
        /// Uses the same pattern as the picked-up section, but its getters read
        /// ToBeExchangedTotals.
        /// </summary>
        public List<RDClickAndCollectPickupReceiptDetail> ToBeExchangedItems { get; set; }
        public decimal ToBeExchangedTotal
        {
            get { return ToBeExchangedTotals.Total; }
        }
        public decimal ToBeExchangedTax
        {
            get { return ToBeExchangedTotals.Tax; }
        }
        public decimal ToBeExchangedSecondaryTax
        {
            get { return ToBeExchangedTotals.SecondaryTax; }
        }
        public decimal ToBeExchangedSubTotal
        {
            get { return ToBeExchangedTotals.SubTotal; }
        }
        public int ToBeExchangedTotalItems
        {
            get { return ToBeExchangedTotals.TotalItems; }
        }

        /// <summary>
        /// Refund section; its getters read RefundTotals.
        /// </summary>
        public List<RDClickAndCollectPickupReceiptDetail> RefundItems { get; set; }
        public decimal RefundTotal
        {
            get { return RefundTotals.Total; }
        }
        public decimal RefundTax
        {
            get { return RefundTotals.Tax; }
        }
        public decimal RefundSecondaryTax
        {
            get { return RefundTotals.SecondaryTax; }
        }
        public decimal RefundSubTotal
        {
            get { return RefundTotals.SubTotal; }
        }
        /// <summary>
        /// TotalItems is an int and widens to decimal here, while the other two sections expose
        /// their counts as int.
        /// </summary>
        public decimal RefundTotalItems
        {
            get { return RefundTotals.TotalItems; }
        }

        public string CustomerFullName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerAddress1 { get; set; }
        public string CustomerAddress2 { get; set; }
        public string CustomerAddress3 { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerState { get; set; }
        public string CustomerPostalCode { get; set; }
        public string CustomerPhoneNumber { get; set; }

        public string ClientId { get; set; }
        public string SecondaryClientId { get; set; }
        public string ClientNationality { get; set; }

        /// <summary>
        /// Browsable(false) hides the nested totals from property browsers and designers. The
        /// default instance keeps the getters above from throwing before a caller assigns one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public RDClickAndCollectPickupReceiptTotals PickedUpTotals { get; set; } = new RDClickAndCollectPickupReceiptTotals();

        [System.ComponentModel.Browsable(false)]
        public RDClickAndCollectPickupReceiptTotals ToBeExchangedTotals { get; set; } = new RDClickAndCollectPickupReceiptTotals();

        [System.ComponentModel.Browsable(false)]
        public RDClickAndCollectPickupReceiptTotals RefundTotals { get; set; } = new RDClickAndCollectPickupReceiptTotals();
    }

    /// <summary>
    /// Holds one section's sums as plain settable values; nothing checks that Total equals SubTotal
    /// plus Tax and SecondaryTax.
    /// </summary>
    public class RDClickAndCollectPickupReceiptTotals
    {
        public decimal SubTotal { get; set; }
        public decimal Tax { get; set; }
        public decimal SecondaryTax { get; set; }
        public decimal Total { get; set; }
        public int TotalItems { get; set; }
    }

    /// <summary>
    /// One line item; Total and TotalWithTax are stored as given and are not derived from
    /// UnitPrice, UnitTax and Qty.
    /// </summary>
    public class RDClickAndCollectPickupReceiptDetail
    {
        public decimal UnitPrice { get; set; }
        public string ProductDescription { get; set; }
        public string ProductTitle { get; set; }
        public decimal UnitTax { get; set; }
        public decimal UnitSecondaryTax { get; set; }
        public decimal UnitPriceWithTax { get; set; }
        public int Qty { get; set; }
        public decimal Total { get; set; }
        public decimal TotalWithTax { get; set; }
        public string ProductStyleNumber { get; set; }
        public string ProductEan { get; set; }
    }
}
