namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO
{
    /// <summary>
    /// What a payment request does to the invoice: takes a payment (Capture) or gives money back
    /// (Credit), or nothing yet.
    /// </summary>
    public enum RequestTypeEnum
    {
        None,
        Capture,
        Credit,

        // The same requests under the names the desktop client's payment screens use.
        Refund = Credit,
        rtcNone = None,
        rtcPayment = Capture,
        rtcRefund = Credit
    }

    /// <summary>
    /// How a payment is processed: inside Charm (cash, gift card, store credit ...), on a card
    /// terminal, with a card keyed in, or against an earlier payment.
    /// </summary>
    public enum ProcessMethodTypeEnum
    {
        Internal,
        Terminal,
        ManualCard,
        RefPayment
    }
}
