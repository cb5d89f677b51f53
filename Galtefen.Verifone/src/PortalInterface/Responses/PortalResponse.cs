/*
 * Base reply type that keeps the parsed portal document and reads the common RESPONSE fields from
 * it; subclasses call LoadDocument first and then read their own fields.
 */
using System.Xml.Linq;

using static System.Xml.XPath.Extensions;

namespace Galtefen.Verifone.PortalInterface.Responses
{
    public class PortalResponse
    {
        public string ResponseText { get; private set; }
        public string Result { get; private set; }
        public string ResultCode { get; set; }
        public string TerminationStatus { get; private set; }

        public XDocument SourceDocument { get; private set; }

        public virtual void LoadDocument(XDocument sourceDocument)
        {
            SourceDocument = sourceDocument;

            ResponseText = ElementValue("/RESPONSE/RESPONSE_TEXT");
            Result = ElementValue("/RESPONSE/RESULT");
            ResultCode = ElementValue("/RESPONSE/RESULT_CODE");
            TerminationStatus = ElementValue("/RESPONSE/TERMINATION_STATUS");
        }

        /// <summary>
        /// Takes an absolute XPath and returns null when no element matches. SourceDocument is null
        /// until LoadDocument runs, so calling this any earlier throws.
        /// </summary>
        protected string ElementValue(string element)
        {
            return SourceDocument.XPathSelectElement(element)?.Value;
        }
    }
}
