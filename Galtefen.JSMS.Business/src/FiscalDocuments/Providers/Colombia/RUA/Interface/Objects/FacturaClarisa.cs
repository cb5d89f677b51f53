/*
 * JSON shapes for submitting an invoice to Clarisa. Factura is the request body, which nests one
 * Cliente and a list of Items. Response is the reply, and its Data returns the assigned invoice
 * number and cufe. The property names are the wire keys, so renaming any property changes the
 * JSON.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Colombia.RUA.Interface.Objects {
    public class FacturaClarisa {

        /// <summary>
        /// The buyer block of the invoice. It carries responsabilidadesFiscales, which the credit
        /// note's Cliente does not have.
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
            public string responsabilidadesFiscales { get; set; }

        }

        /// <summary>
        /// A single line of the invoice. The prices and discounts mix double and decimal, so values
        /// moved between them must be converted explicitly.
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
            /// <summary>
            /// The tax is sent as a string, not as a number.
            /// </summary>
            public string impuesto {get;set;} 
            public decimal precioReferencia { get; set; } 
        }
        /// <summary>
        /// Null values are written as JSON null because no NullValueHandling is set here. A Factura
        /// without cliente or items therefore sends those keys with null.
        /// </summary>
        public class Factura {
            public string nit { get; set; }
            public string numeroResolucion { get; set; }
            public string numeroDocumentoComercial { get; set; }
            /// <summary>
            /// Both DateTime values are serialized by Newtonsoft in its default ISO 8601 form.
            /// </summary>
            public DateTime fechaGeneracion { get; set; }
            public DateTime fechaVencimiento { get; set; }
            public string mediosPago { get; set; }
            public string observacion { get; set; }
            public string formaPago { get; set; }
            public Double total { get; set; }
            public Cliente cliente { get; set; }
            public string codigoDescuento { get; set; }
            /// <summary>
            /// Because porcentajeDescuentoGeneral is an int, the general discount can only be a
            /// whole percentage; a value such as 12.5 cannot be represented.
            /// </summary>
            public int porcentajeDescuentoGeneral { get; set; }
            public IList<Items> items { get; set; }
        }

        /// <summary>
        /// Data holds the invoice number and cufe assigned by the service, filled only when the
        /// reply includes data.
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
        /// Response uses the same envelope as the login and status replies: a success flag, title
        /// and text messages, lastAction, data, and errores.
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
