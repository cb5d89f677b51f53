/*
 * JSON shapes for submitting a credit note to Clarisa. NC is the request body, which links to an
 * invoice through numeroFacturaAsociada and nests a Cliente and Items. The Response reply returns
 * the note's number and cufe in Data. The shapes mirror FacturaClarisa, but this Cliente has no
 * responsabilidadesFiscales.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Colombia.RUA.Interface.Objects {
    public class NCClarisa {

        /// <summary>
        /// This Cliente has no responsabilidadesFiscales, so the key is absent from credit-note
        /// requests.
        /// </summary>
        public class Cliente {
            public string nombreRazonSocial { get; set; }
            public string tipoIdentificacion { get; set; }
            public string numIdentificacion { get; set; }
            public string naturaleza { get; set; }
            public string direccion { get; set; }
            public string ciudad { get; set; }
            public string telefono { get; set; }
            public string email { get; set; }
        }

        /// <summary>
        /// Items matches FacturaClarisa.Items field for field, so line data can be copied across
        /// property by property.
        /// </summary>
        public class Items {
            public string nombreItemVenta { get; set; }
            public double precioBaseUnitario { get; set; }
            public int cantidad { get; set; }
            public string codigo { get; set; }
            public decimal descuentoPorcentaje { get; set; }
            public double descuento { get; set; }
            public string observacion { get; set; }
            public string unidad { get; set; }
            public string impuesto { get; set; }
            public decimal precioReferencia { get; set; }
        }

        /// <summary>
        /// Beyond the invoice fields, NC adds numeroFacturaAsociada and tipo. Unlike Factura, it
        /// has no resolution number and no general discount.
        /// </summary>
        public class NC {
            public string nit { get; set; }
            public string numeroFacturaAsociada { get; set; }
            public string numeroDocumentoComercial { get; set; }
            public string tipo { get; set; }
            public DateTime fechaGeneracion { get; set; }
            public DateTime fechaVencimiento { get; set; }
            public string mediosPago { get; set; }
            public string observacion { get; set; }
            public string formaPago { get; set; }
            public Double total { get; set; }
            public Cliente cliente { get; set; }
            public IList<Items> items { get; set; }
            /// <summary>
            /// Only tipoDocumentoNC is left out of the JSON when null. Every other null property is
            /// still written as null.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
            public string tipoDocumentoNC { get; set; }
        }

        /// <summary>
        /// Data holds the number and cufe the service assigns to the credit note, filled only when
        /// the reply includes data.
        /// </summary>
        public class Data {
            public string numeroFactura { get; set; }
            public string cufe { get; set; }
        }

        public class Error {
            public string codError { get; set; }
            public string errorMessage { get; set; }
        }

        public class Errores {
            public int totalErrores { get; set; }
            public IList<Error> errores { get; set; }
        }

        /// <summary>
        /// Response uses the same envelope as the invoice reply, so the same handling of success,
        /// data and errores applies.
        /// </summary>
        public class Response {
            public bool success { get; set; }
            public string titleResponse { get; set; }
            public string textResponse { get; set; }
            public string lastAction { get; set; }
            public Data data { get; set; }
            public Errores errores { get; set; }
        }

    }
}
