/*
 * Carries the outcome of one gift card call back to its caller: Errored plus ErrorMessage on
 * failure, or the balance and message on success, every value except Errored being text.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Interface
{
    public class CRUltraTransactionResult
    {
        public bool Errored
        {
            set;
            get;
        }

        public string ErrorMessage
        {
            set;
            get;
        }

        public string ApprovalCode
        {
            set;
            get;
        }

        public string TransactionCode
        {
            set;
            get;
        }

        public string RemainingBalance
        {
            set;
            get;
        }

        public string Message
        {
            set;
            get;
        }

    }
}
