/*
 * Plain data holder for the customer on an Argentine printer ticket: name, document number and
 * type, VAT status, address and three free extra lines. It has no logic or validation, so any
 * value, including null strings, passes through as given.
 */
using solrorix.argentina;

namespace Galtefen.Charm.PrinterInterface.Argentina.Objects
{
    public class ArPrinterClientData
    {
        public string RazonSocial { get; set; }
        public string NumeroDocument { get; set; }
        public ArPrinterClientDocumentType TipoDocumento { get; set; }
        public ArPrinterResponsabilidadIVA ResponsabilidadIVA { get; set; }
        public string Domicilio { get; set; }
        public string DatosAdicionales1 { get; set; }
        public string DatosAdicionales2 { get; set; }
        public string DatosAdicionales3 { get; set; }
    }
}
