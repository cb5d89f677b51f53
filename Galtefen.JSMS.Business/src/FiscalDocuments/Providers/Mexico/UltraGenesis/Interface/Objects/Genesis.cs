/*
 * Holds one invoice as plain data sections: a root object groups the header, issuer, customer,
 * line items, per-line taxes, tax totals, a summary and a response section. Every value is a
 * string, so amounts, dates and codes must already be formatted before they are assigned; nothing
 * here validates or converts them. The classes have no behavior and share no state, so the code
 * that fills or reads them decides which properties are required and in what order.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraGenesis.Interface.Objects
{
    /// <summary>
    /// Each section property is null until assigned, so readers must handle a missing section.
    /// </summary>
    public class GenesisFactura
    {
        public Comprobante COM { get; set; }
        public Emisor EMI { get; set; }
        public Receptor REC { get; set; }
        /// <summary>
        /// Both lists start out null rather than empty, so a caller must assign them before adding
        /// lines.
        /// </summary>
        public List<Concepto> CON { get; set; }
        public List<ImpuestosTrasladadosConcepto> ITC { get; set; }
        public List<TotalImpuestosTrasladados> TRA { get; set; }
        public Sumario SUM { get; set; }
        public Respuesta RES { get; set; }
    }
    public class Comprobante
    {
        public string Serie { get; set; }
        public string Folio { get; set; }
        /// <summary>
        /// The date is kept as text, so whoever fills it chooses the format.
        /// </summary>
        public string FechaCFDI { get; set; }
        public string FormaPago { get; set; }
        public string CondicionesPago { get; set; }
        public string Moneda { get; set; }
        public string TipoDeCambio { get; set; }
        public string TipoComprobante { get; set; }
        public string MetodoDePago { get; set; }
        public string LugarExpedicion { get; set; }
        public string Confirmacion { get; set; }
        public string Observacion1 { get; set; }
        public string Observacion2 { get; set; }
        public string TipoRelacion { get; set; }
        public string UUIDRelacion { get; set; }
    }
    public class Emisor
    {
        public string RazonSocialEmisor { get; set; }
        public string RFC { get; set; }
        public string RegimenFiscal { get; set; }
    }
    /// <summary>
    /// The customer section (REC): name, tax id (RFC), the CFDI use, e-mail and the address parts
    /// the text file carries.
    /// </summary>
    public class Receptor
    {
        public string RazonSocial { get; set; }
        public string RFC { get; set; }
        public string UsoCFDI { get; set; }
        public string CorreoReceptor { get; set; }
        public string Pais { get; set; }
        public string Calle { get; set; }
        public string NoExterior { get; set; }
        public string NoInterior { get; set; }
        public string Colonia { get; set; }
        public string Municipio { get; set; }
        public string Estado { get; set; }
        public string CodigoPostal { get; set; }
    }
    /// <summary>
    /// One invoice line (CON), amounts already formatted as text.
    /// </summary>
    public class Concepto
    {
        public string ClaveProdServ { get; set; }
        public string NoIdentificacion { get; set; }
        public string Cantidad { get; set; }
        public string ClaveUnidad { get; set; }
        public string Unidad { get; set; }
        public string Descripcion { get; set; }
        public string ValorUnitario { get; set; }
        public string Importe { get; set; }
        /// <summary>
        /// A line-level discount as text, separate from the document-level Descuento in Sumario.
        /// </summary>
        public string Descuento { get; set; }
        public string NumeroPedimento { get; set; }
        public string CuentaPredial { get; set; }
    }
    /// <summary>
    /// The tax carried by one line (ITC), in the same order as the lines.
    /// </summary>
    public class ImpuestosTrasladadosConcepto
    {
        public string Base { get; set; }
        public string Impuesto { get; set; }
        public string TipoFactor { get; set; }
        public string TasaoCuota { get; set; }
        public string Importe { get; set; }
    }
    /// <summary>
    /// The root keeps a list of these in TRA, one entry per total tax.
    /// </summary>
    public class TotalImpuestosTrasladados
    {
        public string Impuesto { get; set; }
        public string TipoFactor { get; set; }
        public string TasaoCuota { get; set; }
        public string Importe { get; set; }
    }
    public class Sumario
    {
        public string Subtotal { get; set; }
        public string Descuento { get; set; }
        public string Total { get; set; }
        /// <summary>
        /// This is a single string total; it shares only its name with the
        /// TotalImpuestosTrasladados class.
        /// </summary>
        public string TotalImpuestosTrasladados { get; set; }
        public string TotalImpuestosRetenidos { get; set; }
    }
    /// <summary>
    /// Its lowercase property names differ from the other sections; renaming any of them changes
    /// what name-based serializers read or write.
    /// </summary>
    public class Respuesta
    {
        public string codigo { get; set; }
        public string mensaje { get; set; }
        public string xml { get; set; }
        public string pdf { get; set; }
        public string vigenciaTimbraXML { get; set; }
    }
}
