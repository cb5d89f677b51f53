/*
 * Exposes the common fields of a payment reply by reading element paths under /RESPONSE through
 * ElementValue. ApprovedAmount is the one value parsed into a number, using invariant-culture
 * decimal rules.
 */
namespace Galtefen.Verifone.DeviceInterface.Responses
{
    /// <summary>
    /// Common fields for payment replies. Each string is null when its element is absent.
    /// </summary>
    public class TransactionResponse : PointResponse, ITransactionResponse
    {
        /// <summary>
        /// Each getter calls ElementValue again on every read, and nothing is stored in this class.
        /// </summary>
        public string TransSeqNumber => ElementValue("/RESPONSE/TRANS_SEQ_NUM");
        public string IntrnSeqNumber => ElementValue("/RESPONSE/INTRN_SEQ_NUM");
        public string TroutD => ElementValue("/RESPONSE/TROUTD");
        public string CTroutD => ElementValue("/RESPONSE/CTROUTD");
        public string LpToken => ElementValue("/RESPONSE/LPTOKEN");
        public string PaymentType => ElementValue("/RESPONSE/PAYMENT_TYPE");
        public string PaymentMedia => ElementValue("/RESPONSE/PAYMENT_MEDIA");
        public string AcctNum => ElementValue("/RESPONSE/ACCT_NUM");
        public string AuthCode => ElementValue("/RESPONSE/AUTH_CODE");
        public string CardEntryMode => ElementValue("/RESPONSE/CARD_ENTRY_MODE");
        public string CardExpMonth => ElementValue("/RESPONSE/CARD_EXP_MONTH");
        public string CardExpYear => ElementValue("/RESPONSE/CARD_EXP_YEAR");
        public string AvsCode => ElementValue("/RESPONSE/AVS_CODE");
        public string Cvv2Code => ElementValue("/RESPONSE/CVV2_CODE");
        public string SignatureData => ElementValue("/RESPONSE/SIGNATUREDATA");
        public string SiguatureMimeType => ElementValue("/RESPONSE/MIME_TYPE");
        public string CardHolder => ElementValue("/RESPONSE/CARDHOLDER");

        /// <summary>
        /// Returns 0 when APPROVED_AMOUNT is missing or cannot be parsed.
        /// </summary>
        public decimal ApprovedAmount
        {
            get
            {
                decimal result;
                // NumberStyles.Number with invariant culture accepts "12.50" as 12.50 and
                // "1,234.50" as 1234.50. A currency symbol, as in "$12", fails to parse.
                if (decimal.TryParse(ElementValue("/RESPONSE/APPROVED_AMOUNT"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out result))
                {
                    return result;
                }
                // A real approved amount of 0 looks the same as a missing or unreadable one, so
                // callers cannot tell them apart.
                return decimal.Zero;
            }
        }
    }
}
