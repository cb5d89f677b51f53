/*
 * Holds the settings and message shapes for a web-service exchange. wsOptionsWebService carries
 * URLs, NIT, User, Clave and two WsTokenResponse slots, Token and TokenConsultas. wsFileEmision
 * names a file by NitEmisor and Cuf, and the token, file and emission responses report failure
 * through CodigoError and MensajeRespuesta. Nothing here makes calls or checks values.
 */
using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Bolivia
{
    public class wsOptionsWebService
    {
        public string UrlLogin { get; set; }
        public string UrlLoginConsulta { get; set; }
        public string UrlAction { get; set; }
        public string UrlDocumentos { get; set; }
        public string NIT { get; set; }
        public string Url { get; set; }
        public string User { get; set; }
        public string Clave { get; set; }
        /// <summary>
        /// Token and TokenConsultas are kept apart so each can carry its own expiry; both are null
        /// until assigned.
        /// </summary>
        public WsTokenResponse Token { get; set; }
        public WsTokenResponse TokenConsultas { get; set; }
    }

    public class wsFileEmision
    {
        public string NitEmisor { get; set; }
        public string Cuf { get; set; }
        public int TipoArchivoEDOC { get; set; }
        public int SalidaArchivoEDOC { get; set; }
    }

    public class wsFileAppResult
    {
        public string Archivo { get; set; }
        public string CodigoError { get; set; }
        public string MensajeRespuesta { get; set; }
    }

    public class WsTokenResponse
    {
        public string Token { get; set; }
        /// <summary>
        /// Both dates are nullable, so an expiry check has to handle a response that lacks them.
        /// </summary>
        public DateTime? Expedido { get; set; }
        public DateTime? Expira { get; set; }
        public string CodigoError { get; set; }
        public string MensajeRespuesta { get; set; }
    }

    public class EmisionAppResultResponse
    {
        public string CodigoRecepcion { get; set; }
        public bool EstadoEmisionEDOC { get; set; }
        public string FechaEmision { get; set; }
        public string Cuf { get; set; }
        public string Cuis { get; set; }
        public string Cufd { get; set; }
        public string CodigoControl { get; set; }
        public string LinkCodigoQR { get; set; }
        public string CodigoError { get; set; }
        public string MensajeRespuesta { get; set; }
    }
}
