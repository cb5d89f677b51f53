namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Settings
{
    /// <summary>
    /// Where the CRUltra gift cards' VTOL node is reached (host and port of the chosen
    /// environment, POS number) and its timeouts, as the mall-interface system settings hold them.
    /// </summary>
    public class VtolSettings
    {
        public string POS { get; set; }
        public string Host { get; set; }
        public string Puerto { get; set; }
        public string CompTimeout { get; set; }
        public string ResTimeout { get; set; }
    }
}
