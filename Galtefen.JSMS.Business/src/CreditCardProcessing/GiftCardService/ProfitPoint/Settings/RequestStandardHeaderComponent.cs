namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Settings
{
    /// <summary>
    /// The header every ProfitPoint request carries: who sends it (system, client, location and
    /// terminal ids).
    /// </summary>
    public class RequestStandardHeaderComponent
    {
        public string systemId { get; set; }
        public string clientId { get; set; }
        public string locationId { get; set; }
        public string terminalId { get; set; }
    }
}
