namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.EcuadorAZUR.Interface.Objects
{
    /// <summary>
    /// The status query EcuadorAzurEstadosService posts (as JSON) for one posted invoice: the API key
    /// and the document's access key.
    /// </summary>
    public class AzurEstadoFacturas
    {
        public string api_key { get; set; }
        public string claveacceso { get; set; }
    }

    /// <summary>
    /// The status service's answer: the document's state (4 is accepted) and its text.
    /// </summary>
    public class AzurEstadoFacturasResponse
    {
        public int estado { get; set; }
        public string estado_texto { get; set; }
    }
}
