/*
 * Card transaction contract and its result types. Each operation, from swiped or keyed sale
 * through void, pre-authorization, return and batch settlement, returns an ITransactionResult.
 * That result carries the outcome, the codes, the card details and the raw response.
 */
using Galtefen.JSMS.Business.Helpers.Framework;

namespace Galtefen.JSMS.Business.CreditCardProcessing
{
    /// <summary>
    /// Starts at 1, so a default value of 0 matches none of the three outcomes.
    /// </summary>
    public enum TransactionResult
    {
        Errored = 1,
        Approved = 2,
        Declined = 3
    }

    public interface ITransactionResult
    {
        TransactionResult result { get; }
        string authCode { get; }
        string referenceNumber { get; }
        string troutD { get; }
        string rawResponse { get; }
        string errorMessage { get; }
        string cardNumber { get; }
        string cardMember { get; }
        CreditCardHelper.CreditCardType cardType { get; }
        string cardExpDate { get; }
        string avsCode { get; }
        string cvvCode { get; }
    }

    /// <summary>
    /// Unlike the other enums here, it starts at 0, so OK is also the default value.
    /// </summary>
    public enum QueueRequestResult
    {
        OK,
        terminalBusy,
        terminalUnknown,
        error
    }

    public enum CreditCardPresence
    {
        CardNotPresent = 1,
        CardPresent = 2,
        CardSwiped = 3,
        TransSentFromRFID = 4
    }

    public interface ICreditCardTrans
    {
        ITransactionResult ProcessCreditCardSaleSwipe(string trackdata, decimal amount, string transactionnumber);

        ITransactionResult ProcessCreditCardSaleManual(CreditCardHelper cc, decimal amount, string transactionId, string streetAddress, string zipCode,
            string customerName);

        /// <summary>
        /// Void, completion and return each refer back to an earlier transaction through its TroutD
        /// string.
        /// </summary>
        ITransactionResult ProcessCreditCardVoidSale(CreditCard cc, string TroutD);

        ITransactionResult ProcessCreditCardPreAuthorization(CreditCard cc, CreditCardPresence ccp, string trackdata, decimal amount, string transId);

        ITransactionResult ProcessCreditCardPreAuthorizationCompletion(string Troutd);

        ITransactionResult ProcessCreditCardReturn(string Troutd);

        ITransactionResult BatchSettlement();

        ITransactionResult ProcessTransaction(string xml);

        void ShowAdminDialog();
    }
}
