/*
 * JSON payload shapes for the Facele service, serialized with Newtonsoft.Json. envioJson carries a
 * document to send. consultaJson and the consultaParametros pair describe a lookup by issuer,
 * document type, serie and correlativo, and the remaining classes model the replies. Every
 * identifier here is a string, including serie and correlativo, unlike the int correlativo in
 * FaceleFactura.
 */
namespace Galtefen.CYDETIA.Business.FiscalDocuments.Providers.PeruFacele.Interface.Objects
{
    public  class FaceleJson
    {
        public class envioJson
        {
            public string rucEmisor { get; set; }
            public string tipoDocumento { get; set; }
            public string formato { get; set; }
            public string documento { get; set; }
        }

        public class consultaJson
        {
            public string rucEmisor { get; set; }
            public string tipoDocumento { get; set; }
            public string serie { get; set; }
            public string correlativo { get; set; }
            public string formato { get; set; }
              
        }

        public class respJson
        {
            public string serieComprobante { get; set; }
            public string hashComprobante { get; set; }
            public string correlativoComprobante { get; set; }
            public Respuesta respuesta { get; set; }

            public class Respuesta
            {
                public string descripcion { get; set; }
                public string estado { get; set; }         
            }
        }


        public class consultaParametros
        {
            public string rucEmisor { get; set; }
            public string tipoDocumento { get; set; }
            public string serie { get; set; }
            public string correlativo { get; set; }
        }

        public class consultaParametros2 : consultaParametros
        {
            /// <summary>
            /// Leaves all five properties null.
            /// </summary>
            public consultaParametros2()
            {

            }

            /// <summary>
            /// Copies the four shared lookup fields from an existing consultaParametros and leaves
            /// formato null for the caller to set. A null param throws NullReferenceException.
            /// </summary>
            public consultaParametros2( consultaParametros param)
            {
                rucEmisor = param.rucEmisor;
                tipoDocumento = param.tipoDocumento;
                serie = param.serie;
                correlativo = param.correlativo;
            }
            public string formato { get; set; }
        }

        public class consultaRegistro
        {
            /// <summary>
            /// JsonProperty maps the JSON key "return" onto the field Return, since return is a C#
            /// keyword and cannot be used as a field name.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("return")]
            public consultaDocumento Return;
            public consultaRegistroFormato Formato;
            /// <summary>
            /// IsOk and IsSendFirstTime carry no JsonProperty, so Newtonsoft uses their own names
            /// for them.
            /// </summary>
            public bool IsOk;
            public bool IsSendFirstTime;
        }

        public class consultaRegistroFormato
        {
            /// <summary>
            /// Same "return" mapping, here onto the format result with its XML, PDF and HASH
            /// strings.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("return")]
            public consultaDocumentoFormato Return;
        }

        public class consultaDocumento
        {
            public consultaDocumentoRegistro[] registros { get; set; }
            public Respuesta2 respuesta { get; set; }

        }

        public class consultaDocumentoFormato
        {
            public string XML { get; set; }
            public string PDF { get; set; }
            public string HASH { get; set; }
            public Respuesta2 respuesta { get; set; }
        }

        public class consultaDocumentoRegistro
        {
            public string correlativo { get; set; }
            public string descripcionSUNAT { get; set; }
            public string estadoSUNAT { get; set; }
            public consultaFechaEmision fechaEmision { get; set; }
            public string montoTotal { get; set; }
            public string numeroIdentificacionReceptor { get; set; }
            public string razonSocialReceptor { get; set; }
            public string serie { get; set; }
            public string tipoDocumento { get; set; }
            public string tipoIdentificacionReceptor { get; set; }
            
        }

        /// <summary>
        /// Every date part arrives as a separate string, so building a DateTime from it is left to
        /// whoever reads the record.
        /// </summary>
        public class consultaFechaEmision
        {
            public string day { get; set; }
            public string eonAndYear { get; set; }
            public string fractionalSecond { get; set; }
            public string hour { get; set; }
            public string millisecond { get; set; }
            public string minute { get; set; }
            public string month { get; set; }
            public string second { get; set; }
            public string timezone { get; set; }
            public string valid { get; set; }
            public string year { get; set; }
        }

        /// <summary>
        /// Same two fields as respJson.Respuesta, but a separate type, so the two are not
        /// interchangeable.
        /// </summary>
        public class Respuesta2
        {
            public string descripcion { get; set; }
            public string estado { get; set; }
            
        }
    }
}
