/*
 * Sends a request document to the portal over HTTP and returns the parsed reply. SendXml
 * serializes the document as the POST body to the URL in Settings, waits for the response, and
 * parses a 200 reply body into an XDocument. Redact produces masked copies of both documents for
 * trace logging. Settings must be assigned before SendXml, since a null _settings throws when
 * PortalUrl is read.
 */
using NLog;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Threading.Tasks;

namespace Galtefen.Verifone.PortalInterface.Network
{
    public class PortalNetworkInterface : IPortalNetworkInterface
    {
        /// <summary>
        /// No XML declaration is written, so the body begins directly with the TRANSACTION element.
        /// </summary>
        private static readonly XmlWriterSettings WriterSettings = new XmlWriterSettings
        {
            OmitXmlDeclaration = true,
            Encoding = Encoding.UTF8,
            IndentChars = "\t",
            Indent = true,
        };
        private static readonly XmlReaderSettings ReaderSettings = new XmlReaderSettings
        {
            CloseInput = false,
            IgnoreWhitespace = true,
            ConformanceLevel = ConformanceLevel.Fragment,
            Async = true,
        };

        /// <summary>
        /// Matched by exact, case-sensitive local name against leaf elements anywhere in the
        /// document.
        /// </summary>
        private static readonly string[] SensitiveElements = { "DEVICEKEY", "ACCT_NUM", "CVV2", "TRACK_DATA", "EXP_MONTH", "EXP_YEAR" };

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private IPortalInterfaceSettings _settings;

        public IPortalInterfaceSettings Settings
        {
            get
            {
                return _settings;
            }

            set
            {
                _settings = value;
            }
        }

        public async Task<XDocument> SendXml(XDocument requestDoc)
        {
            _logger.Trace($"Sending {Redact(requestDoc)}");

            var request = WebRequest.Create(_settings.PortalUrl);
            request.ContentType = "text/xml";
            request.Method = "POST";

            // Both usings close before GetResponseAsync, which flushes the writer and completes
            // the request body first.
            using (var requestStream = await request.GetRequestStreamAsync())
            using (var writer = XmlWriter.Create(requestStream, WriterSettings))
            {
                requestDoc.WriteTo(writer);
            }

            // Disposed on every return or throw, so the connection is freed also when the body
            // is left unread.
            using var response = (HttpWebResponse)await request.GetResponseAsync();

            // HttpWebRequest throws WebException for error statuses, so this check handles the
            // other non-200 codes.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responsetext = await new StreamReader(response.GetResponseStream()).ReadToEndAsync();
                var responsedoc = XDocument.Parse(responsetext);
                _logger.Trace($"Received {Redact(responsedoc)}");

                return responsedoc;
            }

            _logger.Trace($"Unexpected status {response.StatusCode}");
            throw new Exception($"Invalid response received {response.StatusCode}");
        }

        private static string Redact(XDocument doc)
        {
            // Works on a copy so the documents sent and returned stay unmasked. For example,
            // <CVV2>123</CVV2> is logged as <CVV2>***</CVV2>, while an empty CVV2 stays empty.
            var copy = new XDocument(doc);
            foreach (var element in copy.Descendants()
                .Where(e => !e.HasElements && e.Value.Length > 0 && SensitiveElements.Contains(e.Name.LocalName)))
            {
                element.Value = "***";
            }
            return copy.ToString();
        }
    }
}
