/*
 * Contract for account-based gift card calls: a purchase with PIN and a caller-supplied request
 * id, funding, inquiry and history, each returning a ProfitPlusTransactionResult.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Interface
{
    public interface IProfitPlusInterface
    {
        ProfitPlusTransactionResult ProcessGiftCardPurchase(string accountId, string PIN, decimal amount, int requestId);

        ProfitPlusTransactionResult ProcessGiftCardFunding(string accountId, decimal amount);

        ProfitPlusTransactionResult ProcessGiftCardInquiry(string accountId);

        ProfitPlusTransactionResult ProcessGiftCardHistory(string accountId);
    }
}
