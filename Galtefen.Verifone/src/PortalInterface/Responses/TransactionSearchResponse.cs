/*
 * Reads a transaction search reply: the common fields through the base class, the record count,
 * and a sequence of records that each wrap one RECORD element and read their column values on
 * demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using static System.Xml.XPath.Extensions;

namespace Galtefen.Verifone.PortalInterface.Responses
{
    public class TransactionSearchResponse : PortalResponse
    {
        public int NumRecordsFound { get; set; }
        public IEnumerable<TransactionSearchResponseRecord> Records { get; private set; }

        public override void LoadDocument(XDocument sourceDocument)
        {
            base.LoadDocument(sourceDocument);

            int recsfound;
            // NumRecordsFound stays 0 when the element is missing or is not an integer.
            if (int.TryParse(ElementValue("/RESPONSE/NUM_RECORDS_FOUND"), out recsfound))
            {
                NumRecordsFound = recsfound;
            }

            // This is a lazy query, so each enumeration builds new record objects from the source
            // document. A reply with no RECORD elements gives an empty sequence rather than null.
            Records = sourceDocument
                .XPathSelectElements("/RESPONSE/RECORDS/RECORD")
                .Select(rec => new TransactionSearchResponseRecord(rec));
        }
    }

    public class TransactionSearchResponseRecord
    {
        private readonly XElement _sourceElement;

        public string IntrnSeqNum => GetValue("INTRN_SEQ_NUM");
        public string ProcessorId => GetValue("PROCESSOR_ID");
        public string BatchSeqNum => GetValue("BATCH_SEQ_NUM");
        public string TransSeqNum => GetValue("TRANS_SEQ_NUM");
        public string Invoice => GetValue("INVOICE");
        public string Command => GetValue("COMMAND");
        public string AcctNum => GetValue("ACCT_NUM");
        public string ExpMonth => GetValue("EXP_MONTH");
        public string ExpYear => GetValue("EXP_YEAR");
        public string CardHolder => GetValue("CARDHOLDER");
        public string OrigSeqNum => GetValue("ORIG_SEQ_NUM");
        public string StatusCode => GetValue("STATUS_CODE");
        public string TroutD => GetValue("TROUTD");
        public string CTroutD => GetValue("CTROUTD");
        public string PaymentType => GetValue("PAYMENT_TYPE");
        public string PaymentMedia => GetValue("PAYMENT_MEDIA");
        public string ResultCode => GetValue("RESULT_CODE");
        public string TraceCode => GetValue("TRACE_CODE");
        public string AvsCode => GetValue("AVS_CODE");
        public string Cvv2Code => GetValue("CVV2_CODE");
        public string UserId => GetValue("USERID");
        public string ResponseReference => GetValue("RESPONSE_REFERENCE");
        public string RAuthCode => GetValue("R_AUTH_CODE");
        public string AuthCode => GetValue("AUTH_CODE");
        public string Reference => GetValue("REFERENCE");
        public decimal TransactionAmount
        {
            get
            {
                decimal value;
                // A missing or unparsable value yields 0, since TryParse sets the out value to
                // zero on failure. NumberStyles.Number accepts group separators, so "1,234.50"
                // gives 1234.50.
                decimal.TryParse(GetValue("TRANS_AMOUNT"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value);
                return value;
            }
        }

        public DateTime? TransactionDate
        {
            get
            {
                DateTime val;
                // Date and time are joined with a space and parsed with the current culture. With
                // both missing the text is a single space, which fails and gives null, while a
                // parseable date with no time gives midnight.
                if (DateTime.TryParse($"{GetValue("TRANS_DATE")} {GetValue("TRANS_TIME")}", out val))
                {
                    return val;
                }
                return null;
            }
        }

        public TransactionSearchResponseRecord(XElement element)
        {
            _sourceElement = element;
        }

        private string GetValue(string element)
        {
            // The name is a relative path, so only a direct child of this RECORD matches, and a
            // missing child gives null.
            return _sourceElement.XPathSelectElement(element)?.Value;
        }
    }
}
