/*
 * Contract for three gift card calls, a balance check, a sale and a purchase, each keyed by card
 * number and returning a CRUltraTransactionResult.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Interface
{
    public interface ICRUltraInterface
    {
        CRUltraTransactionResult ProcessGiftCardCheckBalance(string giftCardNumber);

        CRUltraTransactionResult ProcessGiftCardSale(string giftCardNumber, decimal amount);

        CRUltraTransactionResult ProcessGiftCardPurchase(string giftCardNumber, decimal amount);
    }
}
