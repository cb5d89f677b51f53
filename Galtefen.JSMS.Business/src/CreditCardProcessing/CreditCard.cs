namespace Galtefen.JSMS.Business.CreditCardProcessing
{
    /// <summary>
    /// A card keyed in or read: its number, expiry month and year, and security code, as the
    /// card processors send them. Number / ExpirationMonth / ExpirationYear are the same values
    /// under the names the terminal transactions use.
    /// </summary>
    public class CreditCard
    {
        public string ccNumber { get; set; }
        public string ccExpMonth { get; set; }
        public string ccExpYear { get; set; }
        public string ccCVV2 { get; set; }

        public string Number
        {
            get { return ccNumber; }
            set { ccNumber = value; }
        }

        public string ExpirationMonth
        {
            get { return ccExpMonth; }
            set { ccExpMonth = value; }
        }

        public string ExpirationYear
        {
            get { return ccExpYear; }
            set { ccExpYear = value; }
        }
    }
}
