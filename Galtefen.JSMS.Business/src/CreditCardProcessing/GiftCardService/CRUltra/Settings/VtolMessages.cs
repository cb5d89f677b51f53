using VtolClientLib;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Settings
{
    /// <summary>
    /// The VTOL fields a CRUltra gift card request is written to (VtolClientLib.FieldId numbers).
    /// </summary>
    public class VtolRequest
    {
        public int store { get; } = (int)FieldId.OriginatorFieldId;
        public int node { get; } = (int)FieldId.NodeFieldId;
        public int server { get; } = (int)FieldId.ServerFieldId;
        public int messageType { get; } = (int)FieldId.MessageTypeFieldId;
        public int cardNumber { get; } = (int)FieldId.CardNumberFieldId;
        public int trxType { get; } = (int)FieldId.TransactionTypeFieldId;
        public int amount { get; } = (int)FieldId.AmountFieldId;
        public int dateTime { get; } = (int)FieldId.DateTimeFieldId;
        public int checkPendingString { get; } = (int)FieldId.CheckPendingMsgFieldId;
    }

    /// <summary>
    /// A CRUltra gift card answer as read from the VTOL node's fields.
    /// </summary>
    public class VtolResponse
    {
        public string store { get; set; }
        public string node { get; set; }
        public string amount { get; set; }
        public string initialAmount { get; set; }
        public string creditAmount { get; set; }
        public string lastTrxId { get; set; }
        public string trxNumber { get; set; }
        public string dateTime { get; set; }
        public string isoCode { get; set; }
        public string responseMessage { get; set; }
        public string clientName { get; set; }
        public string clientLastName { get; set; }
    }
}
