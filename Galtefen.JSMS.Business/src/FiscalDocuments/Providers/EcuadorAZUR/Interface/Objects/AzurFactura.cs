using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.EcuadorAZUR.Interface.Objects {
    /// <summary>
    /// Property and field names are lower-case with underscores because they serialize verbatim as
    /// the JSON keys; renaming any member changes the key sent.
    /// </summary>
    public class AzurFactura {
        public string api_key { get; set; }
        public String codigoDoc{ get; set; }
        public classemisor emisor { get; set; }
        public classcomprador comprador { get; set; }
        /// <summary>
        /// Declared as a public field, not a property; Newtonsoft.Json serializes public fields by
        /// default, so this still appears in the JSON under this exact name.
        /// </summary>
        public IList<item> items;

        public IList<pago> pagos;

        /// <summary>
        /// Left null when not set, which Newtonsoft.Json writes as null unless the serializer
        /// settings ignore nulls.
        /// </summary>
        public docmod documento_modificado;

        public IList<infoad> informacion_adicional; // OPTIONAL

        public class classemisor {
            public String manejo_interno_secuencia { get; set; } //INTERNAL AZUR-PAC
            public String secuencial { get; set; } //INTERNAL AZUR-PAC
            public String fecha_emision { get; set; } //		String(10) o DateTime			FECHA DE EMISIÓN DECOMPROBANTE. ‘dd/mm/yyyy’.
        }

        public class classcomprador {
            public String tipo_identificacion { get; set; } //	String(1)						R	TIPO DE IDENTIFICACIÓN DEL COMPRADOR: 
            public String identificacion { get; set; } //		String(20)						R	IDENTIFICACION SEGUN REPRESENTACION, R, OBLIGATORIO PARAFACTURAS.
            public String razon_social { get; set; } //			String(300)						R	MAXIMO 300 CARACTERES. RAZÓN SOCIAL.
            public string direccion { get; set; } //				String(300)						R	MAXIMO 300 CARACTERES. DIRECCIÓN DEL COMPRADOR.
            public String telefono { get; set; } //				String(20)						R	TELEFONO DE CONTACTO COMPRADOR.
            public String celular { get; set; } //				String(20)						R	TELEFONO DE CONTACTO COMPRADOR COMPLETO +593.
            public string correo { get; set; } //				String(100)						O	EMAIL DE CONTACTO COMPRADOR.
        }

        public class item {
            public string codigo_principal { get; set; } //		String(25)						R	ID PRODUCTO
            public string codigoauxiliar { get; set; } //		String(25)						R	ID PRODUCTO 2
            public string descripcion { get; set; } //			String(300)						R	DESCRIPCION PRODUCTO
            public int tipoproducto { get; set; } //			INT(10)							R	1 Productos, 2 Servicios
            public int tipo_iva { get; set; } //				Refer Catalogo					R						
            public decimal precio_unitario { get; set; } //		Decimal(14,2)					R	PRECIO, 6 decimales.
            /// <summary>
            /// Whole units only; fractional quantities cannot be expressed with this type.
            /// </summary>
            public int cantidad { get; set; }
            public decimal descuento { get; set; } //			Decimal(14,2)					R	DESCUENTO, VALOR UNITARIO_
            public int tipo_ice { get; set; }
            public decimal valor_ice { get; set; }
            public int tarifa_ice { get; set; }
        }

        public class pago {
            public String tipo { get; set; }
            /// <summary>
            /// Held as a string, so the amount's format (decimal separator, number of places) is
            /// whatever the caller writes into it.
            /// </summary>
            public string total { get; set; }
        }

        public class docmod {
            public String codigo_documento_sustento { get; set; }
            public String numero_documento_sustento { get; set; }
            public String fecha_documento_sustento { get; set; }
            public String motivo { get; set; }
            /// <summary>
            /// Stored as text, so the value goes out as the literal string assigned here.
            /// </summary>
            public String anula_comprobante { get; set; } //SI / NO
        }

        public class infoad {
            public string nombre { get; set; } //		Text 100 Maximo
            public string detalle { get; set; } //		Text 300 Maximo
        }

        public class RespuestaFactura {
            public bool creado { get; set; }
            /// <summary>
            /// The access key returned for the created document.
            /// </summary>
            public String claveacceso { get; set; }
        }
    }
}
