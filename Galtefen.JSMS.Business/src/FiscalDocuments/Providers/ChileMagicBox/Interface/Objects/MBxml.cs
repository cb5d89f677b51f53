/*
 * Holds one XDocument in a settable property that starts out null.
 */
using System.Xml.Linq;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.ChileMagicBox.Interface.Objects
{
    public class MBxml
    {
        public XDocument XMLCreated { get; set; }
    }
}
