/*
 * Voucher payment amount, balance and voucher code, with _refcur values for both amounts.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDVoucherPayment
    {
        
        public decimal VoucherPaymentAmount { get; set; }

        public decimal Balance { get; set; }

        public string VoucherPaymentCode { get; set; }

        public decimal VoucherPaymentAmount_refcur { get; set; }

        public decimal Balance_refcur { get; set; }
    }
}
