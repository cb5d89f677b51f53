namespace Galtefen.CYDETIA.Business
{
    /// <summary>
    /// The card number a Bolivian fiscal document carries for a card payment (BoliviaComprobante's
    /// NumeroTarjeta): only the first four and last four digits are kept, and the eight digits
    /// between them are zeros, e.g. 4797 and 7896 give 4797000000007896.
    /// </summary>
    public static class BoliviaGeneratingService
    {
        public static string GetNumerCard(string firstFourDigits, string lastFourDigits)
        {
            return firstFourDigits + "00000000" + lastFourDigits;
        }
    }
}
