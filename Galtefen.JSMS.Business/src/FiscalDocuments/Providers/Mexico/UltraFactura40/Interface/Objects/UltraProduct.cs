using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects
{
    /// <summary>The product of an invoice line in the Factura 4.0 message.</summary>
    public class UltraProduct
    {
        public int id { get; set; }
        public String description { get; set; }
        public String title { get; set; }
        public String styleNumber { get; set; }
        public String ean { get; set; }
        public String ExternalItemNumber { get; set; }
    }
}
