/*
 * Posts ProfitPoint gift card operations as SOAP envelopes over HTTP and turns each answer into a
 * ProfitPlusTransactionResult. Each public method builds only its own operation elements and hands
 * them to Send. Send reads the settings, puts the standard header with auth and password first,
 * wraps the request in Envelope and Body, and posts it. Parse then finds result elements by local
 * name anywhere in the answer. An exception while posting, reading or parsing comes back as an
 * errored result instead of being thrown.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Settings;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.Interface
{
    /// <summary>
    /// Client of the ProfitPoint gift card service (its SOAP transaction service, whose address is
    /// the application setting Galtefen_JSMS_Business_com_profitpointinc_api_SparkbaseTransactionWsdlImplService).
    /// Each call posts one operation with the standard header and the credentials of the
    /// ProfitPoint system settings, and reads the result elements of the answer; a transport
    /// failure or a SOAP fault is an errored result.
    /// </summary>
    public class ProfitPlusInterface : IProfitPlusInterface
    {
        /// <summary>
        /// Qualifies only the operation element, because its children are built without a
        /// namespace. It also forms the SOAPAction value, namespace plus "/" plus operation.
        /// </summary>
        private const string ServiceNamespace = "http://api.profitpointinc.com/v4/transaction";
        private readonly ISettingsProvider _settingsProvider;

        public ProfitPlusInterface(ISettingsProvider settingsProvider)
        {
            _settingsProvider = settingsProvider;
        }

        /// <summary>
        /// The amount is formatted with the invariant culture and two decimals, so 12.5m is sent as
        /// "12.50" on any machine culture. A null PIN is sent as an empty pin element.
        /// </summary>
        public ProfitPlusTransactionResult ProcessGiftCardPurchase(string accountId, string PIN, decimal amount, int requestId)
        {
            return Send("giftPurchase", new XElement("accountId", accountId), new XElement("pin", PIN ?? ""),
                new XElement("amount", amount.ToString("0.00", CultureInfo.InvariantCulture)), new XElement("requestId", requestId));
        }

        /// <summary>
        /// Funding sends only the account and amount, with no PIN or request id.
        /// </summary>
        public ProfitPlusTransactionResult ProcessGiftCardFunding(string accountId, decimal amount)
        {
            return Send("giftFunding", new XElement("accountId", accountId),
                new XElement("amount", amount.ToString("0.00", CultureInfo.InvariantCulture)));
        }

        public ProfitPlusTransactionResult ProcessGiftCardInquiry(string accountId)
        {
            return Send("giftInquiry", new XElement("accountId", accountId));
        }

        public ProfitPlusTransactionResult ProcessGiftCardHistory(string accountId)
        {
            // Parse keeps the first element of each name, so a history answer is read into the
            // same single-valued fields as the other operations.
            return Send("giftHistory", new XElement("accountId", accountId));
        }

        private ProfitPlusTransactionResult Send(string operation, params XElement[] body)
        {
            var settings = _settingsProvider.GetSettings();
            var header = settings.GetStandardHeader();
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace ns = ServiceNamespace;

            // Element order is the standard header first, then the body elements in the order the
            // caller passed them.
            var request = new XElement(ns + operation,
                new XElement("standardHeader",
                    new XElement("systemId", header.systemId),
                    new XElement("clientId", header.clientId),
                    new XElement("locationId", header.locationId),
                    new XElement("terminalId", header.terminalId),
                    new XElement("auth", settings.Auth),
                    new XElement("password", settings.Password)),
                body);
            var envelope = new XDocument(new XElement(soap + "Envelope", new XElement(soap + "Body", request)));

            try
            {
                // The 60-second timeout surfaces as an exception, which the catch below turns into
                // an errored result.
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
                using (var content = new StringContent(envelope.ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "text/xml"))
                {
                    content.Headers.Add("SOAPAction", "\"" + ServiceNamespace + "/" + operation + "\"");
                    // The status code is not checked. A non-success answer whose body holds a SOAP
                    // fault still reaches Parse, which reports its faultstring.
                    var response = client.PostAsync(Properties.Settings.Default.Galtefen_JSMS_Business_com_profitpointinc_api_SparkbaseTransactionWsdlImplService, content).Result;
                    var text = response.Content.ReadAsStringAsync().Result;
                    // An answer that is not XML throws here and is caught below.
                    return Parse(XDocument.Parse(text));
                }
            }
            catch (Exception ex)
            {
                // Blocking on .Result wraps failures in AggregateException. Unwrapping it gives
                // the underlying message, such as a timeout, rather than the generic aggregate
                // text.
                var inner = ex is AggregateException agg ? agg.GetBaseException() : ex;
                return new ProfitPlusTransactionResult { Errored = true, ErrorMessage = inner.Message };
            }
        }

        private static ProfitPlusTransactionResult Parse(XDocument answer)
        {
            // Matches on local name only, so the answer's namespaces and nesting don't matter.
            // Returns null when no such element exists.
            string Value(string name) => answer.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value;

            // A fault is checked first and wins over any result fields in the same answer.
            var fault = Value("faultstring");
            if (fault != null)
                return new ProfitPlusTransactionResult { Errored = true, ErrorMessage = fault };

            var errorCode = Value("errorCode");
            // A missing or empty code counts as success, and so does "0". A code of "105" marks
            // the result errored.
            var errored = !string.IsNullOrEmpty(errorCode) && errorCode != "0";
            return new ProfitPlusTransactionResult
            {
                Errored = errored,
                ErrorMessage = errored ? (Value("errorMessage") ?? errorCode) : null,
                Message = Value("message"),
                ApprovalCode = Value("approvalCode"),
                TransactionCode = Value("transactionCode"),
                RemainingBalance = Value("remainingBalance")
            };
        }
    }
}
