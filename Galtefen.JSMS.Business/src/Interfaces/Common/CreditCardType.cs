/*
 * Card brands numbered from zero, so an unset value reads as MasterCard.
 */
namespace Galtefen.JSMS.Business.Interfaces.Common
{
    public enum CreditCardType
    {
        MasterCard = 0,
        BankCard = 1,
        Visa = 2,
        AmericanExpress = 3,
        Discover = 4,
        DinersClub = 5,
        JCB = 6,
    }
}
