/*
 * Holds a flat, mutable invoice record made of header, buyer, seller, amount and free-text
 * properties, with line items kept as a list of the nested DETALLE type. Neither type has logic:
 * callers fill the properties and read them back. Every DateTime and most decimal properties come
 * with a companion bool ending in Specified. These value types can't be null and default to
 * DateTime.MinValue or zero, so the flag is the only record of whether a value was actually set.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Guatemala.BriviNex.Interface.Objects
{
    /// <summary>
    /// There is no constructor, so every string and the deta list start as null, every decimal as
    /// zero and every DateTime as DateTime.MinValue until a caller assigns them.
    /// </summary>
    public class Factura
    {
        public string codigoEstablecimiento { get; set; }
        public string idDispositivo { get; set; }
        public string serieAutorizada { get; set; }
        public string numeroResolucion { get; set; }
        public DateTime fechaResolucion { get; set; }
        /// <summary>
        /// Nothing links this flag to fechaResolucion: assigning the date leaves the flag false, so
        /// callers must set both. The same holds for every Specified property in both types.
        /// </summary>
        public bool fechaResolucionSpecified { get; set; }
        public string tipoDocumento { get; set; }
        public string serieDocumento { get; set; }
        public string nitGFACE { get; set; }
        public string numeroDocumento { get; set; }
        public DateTime fechaDocumento { get; set; }
        public bool fechaDocumentoSpecified { get; set; }
        public DateTime fechaAnulacion { get; set; }
        public bool fechaAnulacionSpecified { get; set; }
        public string estadoDocumento { get; set; }
        public string codigoMoneda { get; set; }
        public decimal tipoCambio { get; set; }
        public bool tipoCambioSpecified { get; set; }
        public string nitComprador { get; set; }
        public string nombreComercialComprador { get; set; }
        public string direccionComercialComprador { get; set; }
        public string telefonoComprador { get; set; }
        public string correoComprador { get; set; }
        /// <summary>
        /// regimen2989 is a plain bool with no flag, so false and never-assigned can't be told
        /// apart.
        /// </summary>
        public bool regimen2989 { get; set; }
        public string municipioComprador { get; set; }
        public string departamentoComprador { get; set; }
        /// <summary>
        /// Each amount from importeBruto to importeOtrosImpuestos has its own flag, so a zero
        /// amount counts as a real value only when its flag is true.
        /// </summary>
        public decimal importeBruto { get; set; }
        public bool importeBrutoSpecified { get; set; }
        public decimal detalleImpuestosIva { get; set; }
        public bool detalleImpuestosIvaSpecified { get; set; }
        public decimal importeNetoGravado { get; set; }
        public bool importeNetoGravadoSpecified { get; set; }
        public decimal importeDescuento { get; set; }
        public bool importeDescuentoSpecified { get; set; }
        public decimal importeTotalExento { get; set; }
        public bool importeTotalExentoSpecified { get; set; }
        public decimal importeOtrosImpuestos { get; set; }
        public bool importeOtrosImpuestosSpecified { get; set; }
        /// <summary>
        /// montoTotalOperacion has no Specified flag, so an unassigned total reads as zero and
        /// nothing marks it as unset.
        /// </summary>
        public decimal montoTotalOperacion { get; set; }
        public string descripcionOtroImpuesto { get; set; }
        public string nitVendedor { get; set; }
        public string nombreComercialRazonSocialVendedor { get; set; }
        public string nombreCompletoVendedor { get; set; }
        public string direccionComercialVendedor { get; set; }
        public string municipioVendedor { get; set; }
        public string departamentoVendedor { get; set; }
        public string observaciones { get; set; }
        public string regimenISR { get; set; }
        /// <summary>
        /// The twenty personalizado_ strings are open slots; no type, length or format is enforced
        /// on them here.
        /// </summary>
        public string personalizado_01 { get; set; }
        public string personalizado_02 { get; set; }
        public string personalizado_03 { get; set; }
        public string personalizado_04 { get; set; }
        public string personalizado_05 { get; set; }
        public string personalizado_06 { get; set; }
        public string personalizado_07 { get; set; }
        public string personalizado_08 { get; set; }
        public string personalizado_09 { get; set; }
        public string personalizado_10 { get; set; }
        public string personalizado_11 { get; set; }
        public string personalizado_12 { get; set; }
        public string personalizado_13 { get; set; }
        public string personalizado_14 { get; set; }
        public string personalizado_15 { get; set; }
        public string personalizado_16 { get; set; }
        public string personalizado_17 { get; set; }
        public string personalizado_18 { get; set; }
        public string personalizado_19 { get; set; }
        public string personalizado_20 { get; set; }
        /// <summary>
        /// The class never creates this list; it stays null until a caller assigns one, so code
        /// that adds lines must create it first.
        /// </summary>
        public List<DETALLE> deta { get; set; }

        /// <summary>
        /// Because it is nested, this type is distinct from FacturaFEL.DETALLE despite the shared
        /// name, and outside code refers to it as Factura.DETALLE.
        /// </summary>
        public class DETALLE
        {
            /// <summary>
            /// All eight decimal amounts on a line, from cantidad to importeTotalOperacion, carry
            /// their own flag, unlike the header's montoTotalOperacion.
            /// </summary>
            public decimal cantidad { get; set; }
            public bool cantidadSpecified { get; set; }
            public string codigoProducto { get; set; }
            public string descripcionProducto { get; set; }
            public decimal precioUnitario { get; set; }
            public bool precioUnitarioSpecified { get; set; }
            public decimal montoBruto { get; set; }
            public bool montoBrutoSpecified { get; set; }
            public decimal detalleImpuestosIva { get; set; }
            public bool detalleImpuestosIvaSpecified { get; set; }
            public decimal importeNetoGravado { get; set; }
            public bool importeNetoGravadoSpecified { get; set; }
            public decimal montoDescuento { get; set; }
            public bool montoDescuentoSpecified { get; set; }
            public decimal importeExento { get; set; }
            public bool importeExentoSpecified { get; set; }
            public decimal importeOtrosImpuestos { get; set; }
            public bool importeOtrosImpuestosSpecified { get; set; }
            public decimal importeTotalOperacion { get; set; }
            public bool importeTotalOperacionSpecified { get; set; }
            public string unidadMedida { get; set; }
            public string tipoProducto { get; set; }
            /// <summary>
            /// A line item gets six personalizado_ slots, against the header's twenty.
            /// </summary>
            public string personalizado_01 { get; set; }
            public string personalizado_02 { get; set; }
            public string personalizado_03 { get; set; }
            public string personalizado_04 { get; set; }
            public string personalizado_05 { get; set; }
            public string personalizado_06 { get; set; }
        }
    }
}
