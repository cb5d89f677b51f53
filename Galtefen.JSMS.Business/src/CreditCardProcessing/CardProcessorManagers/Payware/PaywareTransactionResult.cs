/*
 * Turns a card processor's XML reply into the ICardProcessResponse fields and decides whether it
 * succeeded. The string and XmlDocument constructors both lead to loadFromXml(XmlDocument). That
 * method reads each /RESPONSE child into private fields, with missing tags becoming empty strings,
 * turns AVS and CVV letter codes into readable text and keeps the raw XML. It then calls
 * processResult, which sets Errored from the termination status, result code and result string.
 * Only on success are the private values copied to the public properties; otherwise ErrorMessage
 * takes the response text. The card type is mapped from the payment media in both cases.
 */
using System;
using System.Xml;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Common;
using Galtefen.JSMS.Business.Interfaces.Common;

namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware
{
    public class PaywareTransactionResult : ICardProcessResponse
    {
        /// <summary>
        /// These raw or translated values stay private until processResult copies them to the
        /// public properties on success.
        /// </summary>
        private string _paywareAuthCode;
        private string _paywareAvsCode;
        private string _paywareCvvCode;
        private string _paywareNetId;
        private string _paywarePaymentMedia;
        private string _paywareReference;
        private string _paywareResponseText;
        private string _paywareResultCode;
        private string _paywareResultString;
        private string _paywareTerminationStatus;
        private string _paywareTraceCode;
        private string _paywareTroutD;
        /// <summary>
        /// Only isResultCodeApproved sets this; codes it does not list leave the previous value,
        /// which is the enum default on a new instance.
        /// </summary>
        private PaywareResultCode _resultCodeType;

        public PaywareTransactionResult(string xml)
        {
            // XmlDocument.LoadXml throws on malformed text, so a bad string makes the constructor
            // throw instead of setting Errored.
            loadFromXml(xml);
        }

        public PaywareTransactionResult(XmlDocument doc)
        {
            // A null document does not throw; it takes the "Invalid XML?" branch of loadFromXml.
            loadFromXml(doc);
        }

        /// <summary>
        /// Nothing is parsed here, so every field keeps its default until a caller sets it or calls
        /// processResult.
        /// </summary>
        public PaywareTransactionResult()
        {
        }

        public PaywareResultCode ResultCodeType { 
            get
            {
                return _resultCodeType;
            }
            set
            {
                _resultCodeType = value;
            }
        }

        public string CardNumber { get; set; }
        public string CardMember { get; set; }
        public string CardExpirationYear { get; set; }
        public string CardExpirationMonth { get; set; }
        public string AuthorizationCode { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionRoutingId { get; set; }
        public string AvsCheckCode { get; set; }
        public string CvvCheckCode { get; set; }
        public CreditCardType? CreditCardType { get; set; }
        public string ResponseRawData { get; set; }

        /// <summary>
        /// Errored and ErrorMessage are set during parsing, but processResult recomputes Errored
        /// and may overwrite ErrorMessage.
        /// </summary>
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
        public string NetworkId { get; set; }
        public string TraceCode { get; set; }

        private void loadFromXml(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            loadFromXml(doc);
        }

        private void loadFromXml(XmlDocument doc)
        {
            if (doc != null)
            {
                // These XPath expressions are absolute, so the root element must be RESPONSE. With
                // any other root, every field reads as an empty string and the missing termination
                // status makes the result errored.
                _paywareResultString = getXmlTag(doc, "/RESPONSE/RESULT");
                _paywareResultCode = getXmlTag(doc, "/RESPONSE/RESULT_CODE");
                _paywareTroutD = getXmlTag(doc, "/RESPONSE/TROUTD");
                _paywareAuthCode = getXmlTag(doc, "/RESPONSE/AUTH_CODE");
                _paywareTerminationStatus = getXmlTag(doc, "/RESPONSE/TERMINATION_STATUS");
                var _paywareAvsCodeRaw = getXmlTag(doc, "/RESPONSE/AVS_CODE");
                // getXmlTag never returns null, so ToUpper is safe even when the tag is absent.
                // Matching is case-insensitive, so "y" becomes "Exact Match (5 digit zip)".
                switch (_paywareAvsCodeRaw.ToUpper())
                {
                    case "S":
                        _paywareAvsCode = "Service not supported";
                        break;
                    case "E":
                        _paywareAvsCode = "Not a mail/phone order";
                        break;
                    case "R":
                        _paywareAvsCode = "Issuer System Not Available";
                        break;
                    case "U":
                        _paywareAvsCode = "Address Not Available";
                        break;
                    case "N":
                        _paywareAvsCode = "No Address or zip match";
                        break;
                    case "Z":
                        _paywareAvsCode = "5 digit zip match";
                        break;
                    case "W":
                        _paywareAvsCode = "9 digit zip match";
                        break;
                    case "A":
                        _paywareAvsCode = "Address Match";
                        break;
                    case "Y":
                        _paywareAvsCode = "Exact Match (5 digit zip)";
                        break;
                    case "X":
                        _paywareAvsCode = "Exact match (9 digit zip)";
                        break;
                    default:
                        // Unknown or empty codes are read again and kept as they are, in their
                        // original case. For example, "g" stays "g".
                        _paywareAvsCode = getXmlTag(doc, "/RESPONSE/AVS_CODE");
                        break;
                }

                var _paywareCvvCodeRaw = getXmlTag(doc, "/RESPONSE/CVV2_CODE");
                // The CVV code follows the same rule: the listed letters become text in any case,
                // and anything else passes through unchanged.
                switch (_paywareCvvCodeRaw.ToUpper())
                {
                    case "U":
                        _paywareCvvCode = "Issuer not certified";
                        break;
                    case "S":
                        _paywareCvvCode = "Not present on card";
                        break;
                    case "P":
                        _paywareCvvCode = "Not Processed";
                        break;
                    case "N":
                        _paywareCvvCode = "CVV No Match";
                        break;
                    case "M":
                        _paywareCvvCode = "CVV Match";
                        break;
                    default:
                        _paywareCvvCode = getXmlTag(doc, "/RESPONSE/CVV2_CODE");
                        break;
                }

                _paywarePaymentMedia = getXmlTag(doc, "/RESPONSE/PAYMENT_MEDIA");
                _paywareResponseText = getXmlTag(doc, "/RESPONSE/RESPONSE_TEXT");
                _paywareReference = getXmlTag(doc, "/RESPONSE/REFERENCE");
                var _paywarePaymentType = getXmlTag(doc, "/RESPONSE/PAYMENT_TYPE");
                _paywareNetId = getXmlTag(doc, "/RESPONSE/NET_ID");
                _paywareTraceCode = getXmlTag(doc, "/RESPONSE/TRACE_CODE");

                // The raw XML is saved before the success check, so it is also there for failed
                // replies.
                ResponseRawData = doc.OuterXml;

                // Any status other than exactly "SUCCESS" (case-sensitive), including a missing
                // tag, sets this error, and processResult below keeps Errored set for such a
                // status.
                if (_paywareTerminationStatus != "SUCCESS")
                {
                    Errored = true;
                    ErrorMessage = "Termination Status != SUCCESS";
                }

                // When processResult finds the reply errored, it replaces the message set just
                // above with the reply's RESPONSE_TEXT.
                processResult();
            }
            else
            {
                Errored = true;
                ErrorMessage = "Invalid XML?";
            }
        }

        /// <summary>
        /// InnerText joins all text beneath the node. A missing node gives an empty string, never
        /// null, and the parsing code depends on that.
        /// </summary>
        private string getXmlTag(XmlDocument doc, string tag)
        {
            var el = doc.SelectSingleNode(tag);
            if (el != null)
            {
                return el.InnerText;
            }
            return string.Empty;
        }

        /// <summary>
        /// Errored is true unless the termination status is "SUCCESS" and both the numeric result
        /// code and the result string are approved;
        /// e.g. code "5" with string "APPROVED" passes, while code "5" with string "DECLINED"
        /// fails.
        /// </summary>
        public bool processResult()
        {
            // isResultCodeApproved runs first and always, so it sets ResultCodeType even when the
            // status check fails. If the result code is not approved, the && skips
            // isResultStringApproved, so a null result string from the parameterless constructor
            // is never trimmed. Example: code "-1", string "SUCCESS", status "SUCCESS" gives
            // Errored = false.
            Errored = !(isResultCodeApproved() && isResultStringApproved()) || _paywareTerminationStatus != "SUCCESS";
            if (!Errored)
            {
                Errored = false;
                // The auth code, reference, routing id, AVS, CVV, trace and network values are
                // published only here. On failure they keep whatever they held before.
                AuthorizationCode = _paywareAuthCode;
                ReferenceNumber = _paywareReference;
                TransactionRoutingId = _paywareTroutD;
                AvsCheckCode = _paywareAvsCode;
                CvvCheckCode = _paywareCvvCode;
                TraceCode = _paywareTraceCode;
                NetworkId = _paywareNetId;
            }
            else
            {
                // On a parameterless instance this sets ErrorMessage to null, because the private
                // fields were never filled.
                ErrorMessage = _paywareResponseText;
            }

            // This runs for both approved and errored replies. Input is trimmed and uppercased, so
            // "mc " maps to MasterCard. Any other value sets CreditCardType to null and clears an
            // earlier value. A null media skips the switch and leaves the property unchanged.
            if (_paywarePaymentMedia != null) switch (_paywarePaymentMedia.ToUpper().Trim())
                {
                    case "VISA":
                        CreditCardType = Interfaces.Common.CreditCardType.Visa;
                        break;
                    case "MC":
                        CreditCardType = Interfaces.Common.CreditCardType.MasterCard;
                        break;
                    case "AMEX":
                        CreditCardType = Interfaces.Common.CreditCardType.AmericanExpress;
                        break;
                    case "DISC":
                        CreditCardType = Interfaces.Common.CreditCardType.Discover;
                        break;
                    case "DCCB":
                        CreditCardType = Interfaces.Common.CreditCardType.DinersClub;
                        break;
                    default:
                        CreditCardType = null;
                        break;
                }
            // The return value is always true; the outcome is in Errored.
            return true;
        }

        /// <summary>
        /// This returns true for a blank string or for "UNKNOWN" or "ERROR" in any case and
        /// spacing. Other text, including "DECLINED", counts as not errored.
        /// </summary>
        private bool isResultStringErrored()
        {
            if (string.IsNullOrWhiteSpace(_paywareResultString))
                return true;
            var ResultUp = _paywareResultString.Trim().ToUpper();
            switch (ResultUp)
            {
                case "UNKNOWN":
                case "ERROR":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// This matches exact strings with no trimming. It lists the rejecting codes that have a
        /// named type in isResultCodeApproved, except "6" (Declined).
        /// </summary>
        private bool isResultCodeErrored()
        {
            switch (_paywareResultCode)
            {
                case "-2":
                case "93":
                case "97":
                case "55":
                case "0":
                case "1010":
                case "3100":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// This is reached only after an approved result code, which can only come from parsing, so
        /// the string is non-null. Spacing and case are ignored: " approved " matches.
        /// </summary>
        private bool isResultStringApproved()
        {
            var ResultUp = _paywareResultString.Trim().ToUpper();
            switch (ResultUp)
            {
                case "SUCCESS":
                case "SETTLED":
                case "CAPTURED":
                case "APPROVED":
                case "VOIDED":
                case "DEFERRED":
                case "PARTCOMP":
                case "COMPLETED":
                case "TIP MODIFIED":
                    return true;
                default:
                    return false;
            }
        }

        private bool isResultCodeApproved()
        {
            // Codes are compared as exact strings, so " 5" or "05" fall to the default. The
            // approving codes are -1, 2, 4, 5, 7, 10, 16, 17 and 21.
            switch (_paywareResultCode)
            {
                case "-2":
                    _resultCodeType = PaywareResultCode.XmlFormatIncorrect;
                    return false;
                case "-1":
                    _resultCodeType = PaywareResultCode.Success;
                    return true;
                case "0":
                    _resultCodeType = PaywareResultCode.Unknown;
                    return false;
                case "2":
                    _resultCodeType = PaywareResultCode.Settled;
                    return true;
                case "4":
                    _resultCodeType = PaywareResultCode.Captured;
                    return true;
                case "5":
                    _resultCodeType = PaywareResultCode.Approved;
                    return true;
                case "6":
                    _resultCodeType = PaywareResultCode.Declined;
                    return false;
                case "7":
                    _resultCodeType = PaywareResultCode.Voided;
                    return true;
                case "10":
                    _resultCodeType = PaywareResultCode.Completed;
                    return true;
                case "16":
                    _resultCodeType = PaywareResultCode.PartiallyCompleted;
                    return true;
                case "17":
                    _resultCodeType = PaywareResultCode.TipModified;
                    return true;
                case "21":
                    _resultCodeType = PaywareResultCode.SettlementScheduled;
                    return true;
                case "93":
                    _resultCodeType = PaywareResultCode.InvalidCardNumber;
                    return false;
                case "97":
                    _resultCodeType = PaywareResultCode.InvalidExpirationDate;
                    return false;
                case "1010":
                    _resultCodeType = PaywareResultCode.InvalidAmount;
                    return false;
                case "55":
                case "3100":
                    _resultCodeType = PaywareResultCode.IncorrectUserIDorUserPassword;
                    return false;
                // An unlisted code is rejected and ResultCodeType keeps its previous value.
                default:
                    return false;
            }
        }
    }
}
