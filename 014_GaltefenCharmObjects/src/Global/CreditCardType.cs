namespace Galtefen.Charm.Objects.Global
{
    /// <summary>
    /// Unknown is 0, so an unset card type reads as Unknown.
    /// </summary>
    public enum CreditCardType
    {
        Unknown = 0,
        MasterCard = 1,
        Visa = 2,
        Amex = 3,
        Discover = 4,
        DinersClub = 5,
        Clave = 6
    }
}
