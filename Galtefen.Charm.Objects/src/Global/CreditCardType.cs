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
        Clave = 6,

        // The names of CreditCardHelper.CreditCardType, which has the same members in the same
        // order; InvoicePayment converts between the two case by case.
        unknown = Unknown,
        masterCard = MasterCard,
        visa = Visa,
        amex = Amex,
        discover = Discover,
        dinersClub = DinersClub,
        clave = Clave
    }
}
