/*
 * Reads the details of the last transaction from a reply. Each property reads one element as raw
 * text. The amount and the timestamp are parsed, and a missing or badly formed value falls back to
 * a default instead of throwing.
 */
using System;

namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class LastTransactionResponse : PointResponse
    {
        public string IntrnSeqNumber => ElementValue("/RESPONSE/INTRN_SEQ_NUM");
        public string TroutD => ElementValue("/RESPONSE/TROUTD");
        public string CTroutD => ElementValue("/RESPONSE/CTROUTD");
        public string PaymentType => ElementValue("/RESPONSE/PAYMENT_TYPE");
        public string PaymentMedia => ElementValue("/RESPONSE/PAYMENT_MEDIA");
        public string AcctNum => ElementValue("/RESPONSE/ACCT_NUM");
        public string AuthCode => ElementValue("/RESPONSE/AUTH_CODE");
        public string CardHolder => ElementValue("/RESPONSE/CARDHOLDER");
        public string Invoice => ElementValue("/RESPONSE/INVOICE");
        public string StatusCode => ElementValue("/RESPONSE/STATUS_CODE");

        /// <summary>
        /// TryParse leaves result at zero on failure, so a missing or malformed TRANS_AMOUNT reads
        /// as 0. The invariant culture means "12.50" is read as twelve and a half whatever the
        /// local settings are.
        /// </summary>
        public decimal TransactionAmount
        {
            get
            {
                decimal result;
                decimal.TryParse(ElementValue("/RESPONSE/TRANS_AMOUNT"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out result);
                return result;
            }
        }

        /// <summary>
        /// Joins date and time with a space and parses with the current culture. If both are
        /// missing, only " " remains and null is returned. If only the time is missing, the date
        /// alone may parse as midnight.
        /// </summary>
        public DateTime? TransactionDate
        {
            get
            {
                DateTime result;
                if (DateTime.TryParse(string.Format("{0} {1}", ElementValue("/RESPONSE/TRANS_DATE"), ElementValue("/RESPONSE/TRANS_TIME")), out result))
                    return result;
                return null;
            }
        }
    }
}
