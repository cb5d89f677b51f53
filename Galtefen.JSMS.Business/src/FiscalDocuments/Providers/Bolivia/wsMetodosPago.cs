/*
 * A payment method entry: a code and a description, both strings.
 */
namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Bolivia
{
    public class wsMetodosPago
    {
        public string codigo { get; set; }
        public string descripcion { get; set; }
    }
}
