/*
 * Holds one row of invoice totals and cash-payment data, keyed by id. InPurgatory is computed from
 * PurgatoryGid, and setting it writes both PurgatoryGid and PurgatoryAmount.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    // This is a query class, not a DB model class!
    public class CashInvoice : XPLiteObject
    {
        public CashInvoice(Session s) : base(s) { }

        [Key]
        public int id {get; set;}
        public DateTime modifiedTime { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
        public string fullName { get; set; }
        public string invoiceNumber { get; set; }
        public DateTime fulfilledDate { get; set; }
        public Guid gid { get; set; }
        public decimal CashPaymentAmount { get; set; }
        public int PaymentType { get; set; }
        public DateTime PaymentPostedDate { get; set; }
        public Guid PurgatoryGid { get; set; }
        public decimal PurgatoryAmount { get; set; }

        [NonPersistent]
        public bool InPurgatory
        {
            // Reading the flag also rewrites PurgatoryAmount. It copies CashPaymentAmount when
            // PurgatoryGid is non-empty and sets it to 0.00 otherwise, so the first read replaces
            // any PurgatoryAmount that came from the query.
            get
            {
                if (PurgatoryGid != Guid.Empty)
                {
                    PurgatoryAmount = CashPaymentAmount;
                    return true;
                }
                PurgatoryAmount = 0.00m;
                return false;
            }
            // Setting true marks the row with its own gid and the current cash amount, so
            // CashPaymentAmount 20.00 gives PurgatoryAmount 20.00. Setting false resets them to
            // Guid.Empty and 0.00.
            set
            {
                if (value)
                {
                    PurgatoryAmount = CashPaymentAmount;
                    PurgatoryGid = gid;
                }
                else
                {
                    PurgatoryAmount = 0.00m;
                    PurgatoryGid = Guid.Empty;
                }
            }
        }
    }
}
