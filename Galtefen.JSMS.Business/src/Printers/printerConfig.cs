/*
 * Holds one Windows printer name as an XML-serializable record; the parameterless constructor lets
 * XmlSerializer create instances, and the other sets the name directly.
 */
using System.Xml.Serialization;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Drawing.Printing;
using System.Web.UI;

namespace Galtefen.JSMS.Business.Printers
{
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class printerConfig
    {
        public printerConfig()
        {
        }

        public printerConfig(string name)
        {
            this.windowsPrinterName = name;
        }

        public string windowsPrinterName { get; set; }
    }
}
