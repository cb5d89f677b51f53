namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Interface
{
    /// <summary>
    /// The answer of ProfitPoint to a gift card transaction: whether it failed and why, its
    /// message, the approval and transaction codes and the card's remaining balance (as sent).
    /// </summary>
    public class ProfitPlusTransactionResult
    {
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
        public string Message { get; set; }
        public string ApprovalCode { get; set; }
        public string TransactionCode { get; set; }
        public string RemainingBalance { get; set; }
    }
}
