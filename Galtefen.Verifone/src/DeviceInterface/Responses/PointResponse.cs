/*
 * Base wrapper for a device reply document. LoadDocument must be called first. After that, each
 * property runs an XPath lookup under RESPONSE, and Success applies the default status rule that
 * subclasses may replace.
 */
using System.Xml.Linq;
using System.Xml.XPath;

namespace Galtefen.Verifone.DeviceInterface.Responses
{
    public class PointResponse : IPointResponse
    {
        public string TerminationStatus => ElementValue("/RESPONSE/TERMINATION_STATUS");
        public string ResultCode => ElementValue("/RESPONSE/RESULT_CODE");
        public string Result => ElementValue("/RESPONSE/RESULT");
        public string ResponseText => ElementValue("/RESPONSE/RESPONSE_TEXT");
        public string Counter => ElementValue("/RESPONSE/COUNTER");
        /// <summary>
        /// This throws if LoadDocument has not yet supplied a document.
        /// </summary>
        public string SourceData => SourceDocument.ToString();
        public XDocument SourceDocument { get; private set; }

        public virtual void LoadDocument(XDocument doc)
        {
            SourceDocument = doc;
        }

        protected string ElementValue(string element)
        {
            // The XPath is absolute from the document root. It returns the first matching
            // element's text, or null when nothing matches.
            return SourceDocument.XPathSelectElement(element)?.Value;
        }

        /// <summary>
        /// Both TERMINATION_STATUS "SUCCESS" and RESULT_CODE "-1" are required. A missing element
        /// is null and counts as failure.
        /// </summary>
        public virtual bool Success()
        {
            if (TerminationStatus != "SUCCESS") return false;
            if (ResultCode != "-1") return false;
            return true;
        }
    }
}
