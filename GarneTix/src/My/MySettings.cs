// The application settings that the Visual Basic-style code reads and writes through
// My.MySettingsProperty.Settings. Every folder defaults to one under C:\Alrevan, the folder the
// parameterless Alrevan constructor works in; Alrevan(rutaCarpeta) moves them all under its folder.
namespace GarneTix.My
{
    internal sealed class MySettings
    {
        public string rutaLog { get; set; } = "C:\\Alrevan\\log";

        public string rutaQueue { get; set; } = "C:\\Alrevan\\xml\\procesados\\queue";

        public string rutaXML { get; set; } = "C:\\Alrevan\\xml";

        public string rutaProcesados { get; set; } = "C:\\Alrevan\\xml\\procesados";

        public string rutaError { get; set; } = "C:\\Alrevan\\xml\\procesados\\error";

        public string rutaConvertido { get; set; } = "C:\\Alrevan\\xml\\procesados\\convertido";

        public string rutaPuntoVenta { get; set; } = "C:\\Alrevan\\pv";

        public string rutaPDF { get; set; } = "C:\\Alrevan\\pdf";

        // True takes the folio files issued for production (IDK 300); false takes those of the
        // certification environment (IDK 100).
        public bool CAFProduccion { get; set; } = true;
    }

    internal static class MySettingsProperty
    {
        internal static MySettings Settings { get; } = new MySettings();
    }
}
