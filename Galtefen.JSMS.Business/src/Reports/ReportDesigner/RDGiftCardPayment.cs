/*
 * Gift card payment amount and balance with _refcur pairs; GiftCardBalance is a string kept apart
 * from the decimal Balance.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDGiftCardPayment
    {
        public decimal GiftCardPaymentAmount { get; set; }
        public string GiftCardBalance { get; set; }
        public decimal Balance { get; set; }
        public decimal GiftCardPaymentAmount_refcur { get; set; }
        public decimal Balance_refcur { get; set; }
    }
}
