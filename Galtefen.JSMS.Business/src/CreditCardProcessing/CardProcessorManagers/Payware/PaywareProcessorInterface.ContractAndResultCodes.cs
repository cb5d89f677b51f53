/*
 * Result codes and operations for one card processor. Each sale or credit, whether swiped, debit
 * or keyed, returns the same transaction result type.
 */
using Galtefen.JSMS.Business.Helpers.Framework;

namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware
{
    /// <summary>
    /// The codes are not contiguous, so casting an arbitrary int can yield a value with no name.
    /// Unknown is 0, the enum's default, so an unset code reads as Unknown.
    /// </summary>
    public enum PaywareResultCode
    {
        XmlFormatIncorrect = -2,
        Success = -1,
        Unknown = 0,
        Settled = 2,
        Captured = 4,
        Approved = 5,
        Declined = 6,
        Voided = 7,
        Completed = 10,
        PartiallyCompleted = 16,
        TipModified = 17,
        SettlementScheduled = 21,
        InvalidCardNumber = 93,
        InvalidExpirationDate = 97,
        InvalidAmount = 1010,
        IncorrectUserIDorUserPassword = 3100,
    }

    public interface IPaywareProcessorInterface
    {
        /// <summary>
        /// Swiped operations take raw track data plus the model and serial of the reading device.
        /// </summary>
        PaywareTransactionResult ProcessCreditCardSaleSwipe(string trackdata, decimal amount, string transactionnumber, string deviceModel,
            string deviceSerial, string cardholder);

        /// <summary>
        /// Adds ksn and pinblock to the inputs of the swiped credit sale.
        /// </summary>
        PaywareTransactionResult ProcessDebitCardSaleSwipe(string trackdata, string ksn, string pinblock, decimal amount, string transactionNumber,
            string deviceModel, string deviceSerial, string cardholder);

        /// <summary>
        /// Keyed operations take a CreditCardHelper in place of track data; only the keyed sale
        /// also takes street address, zip code and customer name.
        /// </summary>
        PaywareTransactionResult ProcessCreditCardSaleManual(CreditCardHelper cc, decimal amount, string transactionId, string streetAddress,
            string zipCode, string customerName);

        PaywareTransactionResult ProcessCreditCardCreditManual(CreditCardHelper cc, decimal amount, string transactionId);

        PaywareTransactionResult ProcessCreditCardCreditSwiped(string trackdata, decimal amount, string transactionnumber, string deviceModel,
            string deviceSerial, string cardholder);
    }
}
