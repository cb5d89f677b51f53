/*
 * Pairs a tipo string with an archivo string; both stay null until set.
 */
namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Panama
{
    public class SiteckConsultaWS
    {
        public string tipo { get; set; }
        public string archivo { get; set; }
    }
}
