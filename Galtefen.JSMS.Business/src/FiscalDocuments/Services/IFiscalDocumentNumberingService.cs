/*
 * Issues invoice numbers per code, optionally within a caller's XPO UnitOfWork, or peeks ahead.
 */
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.FiscalDocuments.Services
{
    public interface IFiscalDocumentNumberingService
    {
        string GetNextInvoiceNumber(string code);

        string GetNextInvoiceNumberFor(string code, UnitOfWork uow);

        string PeekNextInvoiceNumber(string code);
    }
}
