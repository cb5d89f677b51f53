/*
 * Returns the current ProfitPointSettings in a single call.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Settings
{
    public interface ISettingsProvider
    {
        ProfitPointSettings GetSettings();
    }
}
