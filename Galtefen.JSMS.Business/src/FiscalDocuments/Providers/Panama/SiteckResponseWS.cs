namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Panama
{
    /// <summary>
    /// CLASS_WS_SITECK_R
    /// Clase que contiene los elementos de la respuesta de nuestro servicio WEB CUFE
    /// Esta clase contiene todos los datos de la respuesta de un CUFE
    /// </summary>
    public class SiteckResponseWS
    {
        /// <summary>
        /// Indica si se obtuvo una autorizacion de uso
        /// </summary>
        public string AU { get; set; }

        /// <summary>
        /// Campo ID proceso
        /// </summary>
        public string dId { get; set; }

        /// <summary>
        /// Campo Saldo de creditos
        /// </summary>
        public string saldo { get; set; }

        /// <summary>
        /// Stored as text like every field in this class. Nothing here parses or checks it, so
        /// callers must convert it and handle null or empty values.
        /// </summary>
        public string iAmb { get; set; }

        /// <summary>
        /// Campo CUFE generado por la DGI-MEF
        /// </summary>
        public string CUFE { get; set; }

        /// <summary>
        /// Opcional si existe un error de CUFE este contendra la cadena de caracteres que genero el error, a fin de que el cliente pueda corregir
        /// </summary>
        public string CUFE_ERROR { get; set; }

        /// <summary>
        /// Campo que contiene el QR para el documento electronico
        /// </summary>
        public string QR { get; set; }

        /// <summary>
        /// Campo que contiene la autorizacion de uso
        /// </summary>
        public string xml_autorizacion_de_uso { get; set; }

        /// <summary>
        /// Indica si se ejecuto en produccion
        /// </summary>
        public string produccion { get; set; }

        /// <summary>
        /// Campo que contiene el codigo del proceso
        /// </summary>
        public string codigo_mf_numero { get; set; }

        /// <summary>
        /// Texto de respuesta o de error
        /// </summary>
        public string codigo_mf_texto { get; set; }

        /// <summary>
        /// Campo que contiene un codigo de resultado
        /// </summary>
        public string CodRes { get; set; }

        /// <summary>
        /// Text paired with CodRes. Both are kept as strings, so a code is compared exactly as it
        /// arrived, with any leading zeros intact.
        /// </summary>
        public string MsgRes { get; set; }

        /// <summary>
        /// Raw document text. No length limit or format check is applied here.
        /// </summary>
        public string xml { get; set; }

        /// <summary>
        /// Raw reply text, kept as received and separate from the parsed fields above.
        /// </summary>
        public string respuesta_ws { get; set; }

        public string ejecucion { get; set; }

        public string version_kit { get; set; }
    }
}
