/*
 * Models a nested batch. GTIFactura holds NumCuenta and a list of docs, and each docs groups an
 * encab with its recep, Linea entries with Descuento and Impuesto lists, a Refe, a tot and an
 * otros. RespuestaFinal and Respuesta form a separate shape made of codes, error text and a list
 * of entries. No member carries a serialization attribute, so the names as written are the ones a
 * default serializer uses, and renaming a member changes that shape.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.CostaRicaEInvoicing.GTI.Interface.Objects
{
    public class GTIFactura
    {
        public int NumCuenta { get; set; }
        public IList<docs> Documentos { get; set; }

        public class docs
        {
            public encab Encabezado { get; set; }
            /// <summary>
            /// This is a public field, not a property. Serializers that read only properties skip
            /// it, for example System.Text.Json without IncludeFields, while XmlSerializer and
            /// Newtonsoft.Json include it. The same holds for the other list fields in this file.
            /// </summary>
            public IList<Linea> Lineas;
            public Refe Referencia { get; set; }
            public tot Totales { get; set; }
            public otros Otros { get; set; }
        }

        public class Refe
        {
            public int TipoDocRef { get; set; }
            public string NumeroRef { get; set; }
            public DateTime FechaRef { get; set; }
            public int AccionRef { get; set; }
            public string RazonNota { get; set; }
        }

        public class tot
        {
            /// <summary>
            /// Each total is set on its own: nothing here sums the lines or checks one total
            /// against another, so the caller must keep them consistent.
            /// </summary>
            public decimal TotalServGravado { get; set; }
            public decimal TotalServExento { get; set; }
            public decimal TotalServExonerado { get; set; }
            public decimal TotalMercaGravada { get; set; }
            public decimal TotalMercaExenta { get; set; }
            public decimal TotalMercaExonerada { get; set; }
            public decimal TotalGravado { get; set; }
            public decimal TotalExento { get; set; }
            public decimal TotalExonerado { get; set; }
            public decimal TotalIVADevuelto { get; set; }
            public decimal TotalVenta { get; set; }
            public decimal TotalDescuento { get; set; }
            public decimal TotalVentaNeta { get; set; }
            public decimal TotalImpuesto { get; set; }
            public decimal TotalComprobante { get; set; }
        }

        public class otros
        {
            public string Notas { get; set; }
        }

        public class Linea
        {
            public string Codigo { get; set; }
            public decimal Cantidad { get; set; }
            public int UnidadMedida { get; set; }
            public string Descripcion { get; set; }
            public decimal PrecioUnitario { get; set; }
            /// <summary>
            /// CodTipo and CodProdServ are separate list fields, and nothing ties their lengths or
            /// order together. Each CodTipo element is a byte, so it holds only 0 to 255.
            /// </summary>
            public List<byte> CodTipo;
            public List<string> CodProdServ;
            public IList<Descuento> Descuentos;
            public IList<Impuesto> Impuestos;
        }

        public class Descuento
        {
            public decimal MontoDescuento { get; set; }
            public string DetalleDescuento { get; set; }
        }

        public class Impuesto
        {
            /// <summary>
            /// A new Impuesto starts with CodigoImp 1 instead of 0. A deserializer that builds the
            /// object and then sets the members it finds leaves it at 1 when the input carries no
            /// value.
            /// </summary>
            public int CodigoImp { get; set; } = 1;
            public byte CodigoTarifa { get; set; }
            public decimal MontoImp { get; set; }
        }

        public class encab
        {
            public DateTime FechaFactura { get; set; }
            public decimal TipoCambio { get; set; }
            public int TipoDoc { get; set; }
            public int SituacionEnvio { get; set; }
            public int CantDeci { get; set; }
            public int Sucursal { get; set; }
            public int CodigoActividad { get; set; }
            public int Terminal { get; set; }
            public int Moneda { get; set; }
            public int CondicionVenta { get; set; }
            public recep Receptor { get; set; }
            public IList<int> MedioPago;
        }

        public class recep
        {
            public string Nombre { get; set; }
            public int TipoIdent { get; set; }
            public string Identificacion { get; set; }
            public string NombComercial { get; set; }
            public string Direccion { get; set; }
            /// <summary>
            /// Phone and fax parts are ints, so leading zeros are lost and values above 2147483647
            /// cannot be held. For example, 0506 is stored as 506. Identificacion is a string and
            /// keeps its digits as given.
            /// </summary>
            public int AreaTelefono { get; set; }
            public int NumTelefono { get; set; }
            public int AreaFax { get; set; }
            public int NumFax { get; set; }
            public string Correo { get; set; }
            public string Copia { get; set; }
            public string Destinatario { get; set; }
            public string CodInterno { get; set; }
            public int Provincia { get; set; }
            public int Canton { get; set; }
            public int Distrito { get; set; }
            public int Barrio { get; set; }
        }

        public class RespuestaFinal
        {
            public int NumCarga { get; set; }
            public int Estado { get; set; }
            public string Error { get; set; }
            public DateTime Fecha { get; set; }
            public IList<Respuesta> Respuestas;
        }

        public class Respuesta
        {
            public int Codigo { get; set; }
            /// <summary>
            /// NumDoc is a decimal while NumInterno, Consecutivo and ClaveNumerica are strings, so
            /// only NumDoc drops leading zeros.
            /// </summary>
            public decimal NumDoc { get; set; }
            public string NumInterno { get; set; }
            public string Consecutivo { get; set; }
            public string ClaveNumerica { get; set; }
            public string Error { get; set; }
            public string Detalle { get; set; }
        }

    }
}
