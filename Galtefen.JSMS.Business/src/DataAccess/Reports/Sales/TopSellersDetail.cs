/*
 * Simple report rows: top-selling product lines with vendor, quantity and title, gift card
 * activity entries, a gift card purchase and payment summary, and a plain id-and-name user list.
 */
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public class TopSellersDetail
    {
        public int productId { get; set; }
        public string styleNumber { get; set; }
        public string vendorName { get; set; }
        public int qty { get; set; }
        public string itemTitle { get; set; }
        /// <summary>
        /// Revenue and profit are held as text, so no arithmetic is possible on them without
        /// parsing them back.
        /// </summary>
        public string totalRevenue { get; set; }
        public string totalProfit { get; set; }
    }

    public class GiftCardActivity
    {
        public DateTime TimeStamp { get; set; }
        public string Description { get; set; }
        public Decimal Amount { get; set; }
    }

    public class GiftCardSummary
    {
        public Decimal TotalNewPurchase { get; set; }
        public Decimal TotalPaymentAmount { get; set; }
        public Decimal GiftCardBalanceDelta { get; set; }
    }

    //Report server will not accept User, as we only need the id and name, we'll use this instead
    public class UserList
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
