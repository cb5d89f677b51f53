using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects
{
    /// <summary>The issuing store as the Factura 4.0 message carries it, from the Ultra 4.0 settings.</summary>
    public class UltraStore
    {
        public String RazonSocial { get; set; }
        public String RFC { get; set; }
        public String RegimenFiscal { get; set; }
        public String CodigoPostal { get; set; }
        public String IdTiendaCharm { get; set; }
        public String IdTiendaSAP { get; set; }
        public String IdCaja { get; set; }
        public String DireccionTienda { get; set; }
    }
}
