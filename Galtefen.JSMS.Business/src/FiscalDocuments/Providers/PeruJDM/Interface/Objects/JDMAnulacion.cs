/*
 * Carries the data of one cancellation request as plain settable properties, with no logic or
 * validation of its own.
 */
using DevExpress.Data.Async.Helpers;
using DevExpress.XtraGrid.Native;
using DevExpress.XtraReports.Serialization;
using MimeKit.Cryptography;
using NLog;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.PeruJDM.Interface.Objects
{
    /// <summary>
    /// Every value, including dates and numbers such as FecEnvio, FecEmision and Correlativo, is a
    /// string, so their format is set entirely by the code that fills the object.
    /// </summary>
    public class JDMAnulacion
    {
        //Estructura general para Anulaciones
        public string RUCEmisor { get; set; }
        public string SucEmisor { get; set; }
        public string Prefijo { get; set; }
        public string Correlativo { get; set; }
        public string FecEnvio { get; set; }
        public string TipoDoc { get; set; }
        public string VersionTXT { get; set; }
        public string VersionTXTCab { get; set; }
        public string IdDocumento { get; set; }
        public string TipoDocCab { get; set; }
        public string RUCEmisorCab { get; set; }
        public string SucEmisorCab { get; set; }
        public string FecEmision { get; set; }
        public string SerieDocRef { get; set; }
        public string NumDocRef { get; set; }
        public string UsuarioId { get; set; }
        public string MotivoAnulacion { get; set; }
    }
}
