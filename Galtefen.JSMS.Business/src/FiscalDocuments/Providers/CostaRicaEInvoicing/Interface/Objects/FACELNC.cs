/*
 * Follows the FACELFactura shape: a p-prefixed wrapper around one FNotaCredito, which holds
 * reference ids and a list of FNCDetail lines, plus a flat FACELResponseNC. FNCDetail has the same
 * 22 members with the same types as FInvoiceDetail, and FACELResponseNC matches FACELResponseINV.
 * They share no base type, though, so a change to one is not carried to the other. Only data lives
 * here, and the names as written are the serialized names.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.CostaRicaEInvoicing.Interface.Objects
{
    public class FACELNC
    {
        public int pCiaId { get; set; }
        public string pCiaIdentificacion { get; set; }
        public string pTipoDocumento { get; set; }
        public string pSucursalId { get; set; }
        public string pTerminalId { get; set; }
        public string pSerieId { get; set; }
        public FNotaCredito pObjDocumento { get; set; }
        public string pFormato { get; set; }
        public class FNotaCredito
        {
            public string Compannia { get; set; }
            public string Sucursal { get; set; }
            public string Terminal { get; set; }
            public string MedioPago { get; set; }
            /// <summary>
            /// DocumentoReferencia and FacturaReferencia are ints, so an unset one reads as 0 and
            /// cannot be told apart from an explicit 0.
            /// </summary>
            public int DocumentoReferencia { get; set; }
            public int FacturaReferencia { get; set; }
            public int NumeroDocumento { get; set; }
            public string Fecha { get; set; }
            public string Tipo { get; set; }
            public int DiasCredito { get; set; }
            public string NombreCliente { get; set; }
            public string Cliente { get; set; }
            public string TipoIdentificacion { get; set; }
            public string CedulaCliente { get; set; }
            public string TelefonoCliente { get; set; }
            public string ClienteMovilSms { get; set; }
            public string ProvinciaCliente { get; set; }
            public string CantonCliente { get; set; }
            public string DistritoCliente { get; set; }
            public string DireccionCliente { get; set; }
            public string EmailCliente { get; set; }
            public string Moneda { get; set; }
            public decimal TipoCambio { get; set; }
            public string TipoFactura { get; set; }
            public string Observacion { get; set; }
            /// <summary>
            /// factura_sucursal_id, factura_terminal_id and facturaEncabezado_id are ints, while
            /// factura_serie_id and the wrapper's pSucursalId and pTerminalId are strings. Copying
            /// a value between them needs a parse or a format.
            /// </summary>
            public int factura_sucursal_id { get; set; }
            public int factura_terminal_id { get; set; }
            public string factura_serie_id { get; set; }
            public int facturaEncabezado_id { get; set; }
            public decimal SubTotal { get; set; }
            public decimal Descuento { get; set; }
            public decimal Exento { get; set; }
            /// <summary>
            /// Unlike FInvoice, there is no lowercase impuesto member here. The three tax amounts
            /// are set separately, and nothing checks them against the lines.
            /// </summary>
            public decimal ImpuestoVentas { get; set; }
            public decimal ImpuestoServicio { get; set; }
            public decimal ImpuestoOtro { get; set; }
            /// <summary>
            /// This is a property, while FInvoice carries its lines in a public field, so the two
            /// detail lists behave differently under serializers that read only properties. It is
            /// null until a list is assigned.
            /// </summary>
            public IList<FNCDetail> doc_documentoDetalle { get; set; }
        }
        public class FNCDetail
        {
            public decimal PorcCompraExoneracion { get; set; }
            public decimal ImpuestoExoneracion { get; set; }
            public string FechaExonneracion { get; set; }
            public string InstitucionExoneracion { get; set; }
            public string DocumentoExoneracion { get; set; }
            public string TipoExoneracion { get; set; }
            public string TipoProducto { get; set; }
            public int Tipo { get; set; }
            public int Consecutivo { get; set; }
            public string TipoDocumento { get; set; }
            public int NumeroDocumento { get; set; }
            public string Codigo { get; set; }
            public string Unidad { get; set; }
            public decimal Precio { get; set; }
            /// <summary>
            /// Cantidad is an int here too, as in FInvoiceDetail, so fractional quantities have no
            /// representation.
            /// </summary>
            public int Cantidad { get; set; }
            public string Descripcion1 { get; set; }
            public string Descripcion2 { get; set; }
            public decimal PorcentajeDescuento { get; set; }
            public decimal PorcentajeExoneracion { get; set; }
            public decimal ImpuestoVentas { get; set; }
            public decimal ImpuestoServicio { get; set; }
            public decimal ImpuestoOtro { get; set; }
        }
        public class FACELResponseNC
        {
            public string obj { get; set; }
            public string ok { get; set; }
            public string msg { get; set; }
            public int total { get; set; }
        }
    }
}
