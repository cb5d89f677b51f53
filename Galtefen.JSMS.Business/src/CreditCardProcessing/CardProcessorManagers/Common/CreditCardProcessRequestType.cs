/*
 * Four card request kinds, swiped or manual, each as a charge or a credit, numbered 101 to 104.
 */
namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Common
{
    public enum CreditCardProcessRequestType
    {
        SwipedCharge = 101,
        ManualCharge = 102,
        SwipedCredit = 103,
        ManualCredit = 104
    }
}
