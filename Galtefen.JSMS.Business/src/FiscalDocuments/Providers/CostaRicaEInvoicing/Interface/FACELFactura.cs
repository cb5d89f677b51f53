/*
 * Wraps one FInvoice in a set of p-prefixed request values, and the FInvoice in turn holds a list
 * of FInvoiceDetail lines. FACELResponseINV is a separate flat shape made of obj, ok, msg and
 * total. The types hold data only: no member is computed from another and no attribute renames
 * anything. Member names, case included, are therefore the names a default serializer reads and
 * writes.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.CostaRicaEInvoicing.Interface
{
    public class FACELFactura
    {
        /// <summary>
        /// pCiaId is the only int among the wrapper values. pCiaIdentificacion and the other p
        /// members are strings, so they keep text such as leading zeros.
        /// </summary>
        public int pCiaId { get; set; }
        public string pCiaIdentificacion { get; set; }
        public string pTipoDocumento { get; set; }
        public string pSucursalId { get; set; }
        public string pTerminalId { get; set; }
        public string pSerieId { get; set; }
        public FInvoice pObjDocumento { get; set; }
        public string pFormato { get; set; }
        public class FInvoice
        {
            public string Compannia { get; set; }
            public int FacturaReferencia { get; set; }
            public string Sucursal { get; set; }
            public string Terminal { get; set; }
            public string MedioPago { get; set; }
            public int NumeroDocumento { get; set; }
            public string Fecha { get; set; }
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
            public int DiasCredito { get; set; }
            public string Observacion { get; set; }
            public decimal SubTotal { get; set; }
            public decimal Descuento { get; set; }
            public decimal Exento { get; set; }
            /// <summary>
            /// impuesto is a separate member from ImpuestoVentas, ImpuestoServicio and
            /// ImpuestoOtro. Nothing here derives any of them from the others or from the detail
            /// lines.
            /// </summary>
            public decimal impuesto { get; set; }
            public decimal ImpuestoVentas { get; set; }
            public decimal ImpuestoServicio { get; set; }
            public decimal ImpuestoOtro { get; set; }
            /// <summary>
            /// This is a public field rather than a property, so serializers that read only
            /// properties skip it. It stays null until a list is assigned.
            /// </summary>
            public IList<FInvoiceDetail> facturaEncabezadoDetalle;
        }
        public class FInvoiceDetail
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
            /// Cantidad is an int, so a fractional quantity such as 1.5 has no representation here,
            /// even though Precio is a decimal.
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
        public class FACELResponseINV
        {
            public string obj { get; set; }
            /// <summary>
            /// ok is a string, not a bool, so callers compare its text instead of testing a flag.
            /// total is an int and reads as 0 when the input omits it.
            /// </summary>
            public string ok { get; set; }
            public string msg { get; set; }
            public int total { get; set; }
        }
    }
}
