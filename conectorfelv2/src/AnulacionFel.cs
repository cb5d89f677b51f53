namespace conectorfelv2
{
    /// <summary>
    /// The cancellation of a certified document; GenerarXml turns it into the GTAnulacionDocumento.
    /// </summary>
    internal class AnulacionFel{
        public string FechaHoraAnulacion {get; set;}
        public string FechaEmisionDocumentoAnular {get; set;}
        public string IDReceptor {get; set;}
        public string NITEmisor {get; set;}
        public string MotivoAnulacion {get; set;}
        public string NumeroDocumentoAAnular {get; set;}
    }
}
