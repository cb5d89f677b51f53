/*
 * Credit-note payment amount, remaining balance and note number, with separate _refcur values for
 * both amounts.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDCreditNotePayment
    {
        public decimal CreditNotePaymentAmount { get; set; }

        public decimal Balance { get; set; }

        public string CreditNoteNumber { get; set; }

        public decimal CreditNotePaymentAMount_refcur { get; set; }

        public decimal Balance_refcur { get; set; }
    }
}
