/*
 * States whether an invoice must be fulfilled before fiscal generation.
 */
namespace Galtefen.JSMS.Business.FiscalDocuments.Model.Config
{
    public enum CharmInvoiceRequirementForGeneratingFiscalDocument
    {
        None = 0,
        MustBeFulfilled = 1,
    }
}
