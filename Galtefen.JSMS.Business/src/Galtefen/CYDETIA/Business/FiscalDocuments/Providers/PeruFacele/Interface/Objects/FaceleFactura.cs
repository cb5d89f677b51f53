/*
 * Plain data classes mirroring the Facele invoice structure. FaceleFactura holds one Factura in f,
 * and Factura gathers the emisor, adquiriente, condiciones, line items, totales and references as
 * nested types with public settable properties. CreateFaceleXML walks this tree and copies values
 * into elements of the same names. Strings pass through exactly as given, while numeric and date
 * members are value types that always carry a value. There is no validation and there are no
 * defaults beyond those of the types, so nested objects and lists stay null until a caller assigns
 * them.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CYDETIA.Business.FiscalDocuments.Providers.PeruFacele.Interface.Objects
{
    public class FaceleFactura
    {
        /// <summary>
        /// Root of the tree that CreateFaceleXML reads through f; it must be set before building
        /// XML.
        /// </summary>
        public Factura f { get; set; }

        /// <summary>
        /// Header fields plus one property per section. The XML builder dereferences emisor,
        /// adquiriente, condiciones, detalle, totales and referenciaComercial unconditionally, so
        /// each of these must be assigned.
        /// </summary>
        public class Factura
        {
            public string tipoComprobante { get; set; }
            public string serie { get; set; }
            /// <summary>
            /// An int, so it is written as plain digits with no padding: 42 becomes "42".
            /// </summary>
            public int correlativo { get; set; }
            public Emisor emisor { get; set; }
            public Adquiriente adquiriente { get; set; }
            public Condiciones condiciones { get; set; }
            /// <summary>
            /// Line items in output order. An empty list is accepted, but null is not.
            /// </summary>
            public List<Detalle> detalle { get; set; }
            public Totales totales { get; set; }
            public ReferenciaComercial referenciaComercial { get; set; }
            public Percepcion percepcion { get; set; }
            public Retencion retencion { get; set; }
            public Detraccion detraccion { get; set; }
            public ObservacionAdicional observacionAdicional { get; set; }
        }

        public class Emisor
        {
            public string ruc { get; set; }
            public string razonSocial { get; set; }
            public string nombreComercial { get; set; }
            public string codigoEstablecimientoSUNAT { get; set; }
            
            /// <summary>
            /// Must be assigned even when all its fields are empty, since the builder reads it
            /// unconditionally.
            /// </summary>
            public DomicilioFiscal domicilioFiscal { get; set; }

            public class DomicilioFiscal
            {
                public string ubigeo { get; set; }
                public string direccionCompleta { get; set; }
                public string urbanizacion { get; set; }
                public string provincia { get; set; }
                public string departamento { get; set; }
                public string distrito { get; set; }
            }
        }

        /// <summary>
        /// All strings. Any left null or empty are dropped from the XML, and the adquiriente
        /// element itself disappears if all five are.
        /// </summary>
        public class Adquiriente
        {
            public string tipoIdentificacion { get; set; }
            public string numeroIdentificacion { get; set; }
            public string nombre { get; set; }
            public string direccionFisica { get; set; }
            public string email { get; set; }
        }

        public class Condiciones
        {
            /// <summary>
            /// Dates and times are strings, so their format is whatever the caller puts here;
            /// nothing reformats them.
            /// </summary>
            public string fechaEmision { get; set; }
            public string horaEmision { get; set; }
            public string fechaVencimiento { get; set; }
            public string moneda { get; set; }
            public string tipoOperacion { get; set; }
            public string tipoOperacionInterno { get; set; }
            public string tipoLeyenda { get; set; }
            /// <summary>
            /// Must be assigned; its tipo decides whether a formaPago element is written at all.
            /// </summary>
            public FormaPago formaPago { get; set; }
            public DireccionEntrega direccionEntrega { get; set; }
            public string localEntrega { get; set; }
            public List<MedioPago> medioPago { get; set; }
            public string notaSustento { get; set; }
            public string terminosPago { get; set; }
            public string notaDebitoTipo { get; set; }
            public string notaCreditoTipo { get; set; }

            public class FormaPago
            {
                public string tipo { get; set; }
                /// <summary>
                /// Nullable, so a payment form can be sent with tipo only. Null yields no montoNeto
                /// element after pruning.
                /// </summary>
                public decimal? montoNeto { get; set; }
                public List<Cuota> cuota { get; set; }
                public class Cuota
                {
                    public string numero { get; set; }
                    public decimal montoCuota { get; set; }
                    public DateTime fechaVencimientoCuota { get; set; }
                    
                }
            }

            public class DireccionEntrega
            {
                public int ubigeo { get; set; }
                public string direccionCompleta { get; set; }
                public string urbanizacion { get; set; }
                public string provincia { get; set; }
                public string departamento { get; set; }
                public string distrito { get; set; }
            }

            public class MedioPago
            {
                public string codigo { get; set; }
                public decimal monto { get; set; }
                public DateTime fechaPago { get; set; }
            }
        }

        public class Detalle
        {
            public string unidadMedida { get; set; }
            public decimal cantidadUnidades { get; set; }
            public string codigo { get; set; }
            /// <summary>
            /// Being an int, codigoSUNAT is always written, so a line without a code still shows
            /// "0".
            /// </summary>
            public int codigoSUNAT { get; set; }
            public string codigoGS1 { get; set; }
            public string descripcion { get; set; }
            public decimal valorUnitario { get; set; }
            public decimal precioUnitario { get; set; }
            public decimal IgvMonto { get; set; }
            public string IgvTipo { get; set; }
            public string IgvTributo { get; set; }
            public decimal lscMonto { get; set; }
            public string lscTipo { get; set; }
            public decimal Iscfactor { get; set; }
            public decimal OthMonto { get; set; }
            public string OthTipo { get; set; }
            /// <summary>
            /// Optional. Null, a null codigo, or a build with isnc true all leave the line without
            /// a discount.
            /// </summary>
            public Descuento descuento { get; set; }
            public Recargo recargo { get; set; }
            public decimal valorItem { get; set; }

            /// <summary>
            /// Decimal members keep their scale when written and are formatted culture-invariantly
            /// by LINQ to XML: factor 0.18m becomes "0.18" and valor 10.50m becomes "10.50".
            /// </summary>
            public class Descuento
            {
                public string codigo { get; set; }
                public decimal montoBase { get; set; }
                public decimal factor { get; set; }
                public decimal valor { get; set; }
            }

            public class Recargo
            {
                public string codigo { get; set; }
                public decimal montoBase { get; set; }
                public decimal factor { get; set; }
                public decimal valor { get; set; }
            }
        }

        public class Totales
        {
            public decimal subTotal { get; set; }
            public DescuentoGlobal descuentoGlobal { get; set; }
            public RecargoGlobal recargoGlobal { get; set; }
            public decimal valorOperacionesExportadas { get; set; }
            public decimal valorOperacionesGravadas { get; set; }
            public decimal valorOperacionesExoneradas { get; set; }
            public decimal valorOperacionesInafectas { get; set; }
            public decimal valorOperacionesGratuitas { get; set; }
            public decimal valorTotalAnticipos { get; set; }
            /// <summary>
            /// Must be non-null with a non-null tipo, since tipo becomes an XML attribute.
            /// </summary>
            public SumatoriaImpuesto sumatoriaImpuesto { get; set; }
            public decimal valorICBPER { get; set; }
            public decimal propina { get; set; }
            public decimal valorRedondeo { get; set; }
            public decimal importeTotal { get; set; }

            public class DescuentoGlobal
            {
                public string codigo { get; set; }
                public decimal montoBase { get; set; }
                public decimal factor { get; set; }
                public decimal valor { get; set; }
            }
            public class RecargoGlobal
            {
                public string codigo { get; set; }
                public decimal montoBase { get; set; }
                public decimal factor { get; set; }
                public decimal valor { get; set; }
            }

            public class SumatoriaImpuesto
            {
                public string tipo { get; set; }
                public decimal montoBase { get; set; }
                public decimal factor { get; set; }
                public decimal valor { get; set; }

            }

        }

        /// <summary>
        /// tipoComprobante acts as the switch: null means no referenciaComercial element is
        /// written. numero, being an int, appears even when 0.
        /// </summary>
        public class ReferenciaComercial
        {
           
            public string tipoComprobante { get; set; }
            public string serie { get; set; }
            public int numero { get; set; }
            public DateTime fecha { get; set; }
            public decimal monto { get; set; }
        }

        public class Percepcion
        {
            public decimal baseImponiblePEN { get; set; }
            public decimal montoPercepcionPEN { get; set; }
            public decimal montoTotalCobradoPEN { get; set; } 
        }

        public class Retencion
        {
            public string tipo { get; set; }
            public decimal importeOperacion { get; set; }
            public decimal factor { get; set; }
            public decimal importe { get; set; }

        }

        public class Detraccion
        {
            public string tipo { get; set; }
            public string numeroCuentaBN { get; set; }
            public int codigoBienOServicio { get; set; }
            public decimal porcentaje { get; set; }
            public decimal monto { get; set; }

        }

        public class ObservacionAdicional
        {
            public string nombre { get; set; }
            public string contenido { get; set; }

        }
    }
}
