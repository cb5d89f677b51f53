/*
 * Looks up the report template for each receipt kind, with one synchronous getter per kind. It
 * also checks asynchronously whether a template exists for a given ReceiptReportType.
 */
using Galtefen.JSMS.Business.Model;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.DataAccess.Repositories
{
    public interface IReportTemplateRepository
    {
        ReportTemplate GetStoreGiftReceiptTemplate();
        ReportTemplate GetGiftCardReceiptTemplate();
        ReportTemplate GetVoidReceiptTemplate();
        ReportTemplate GetStoreReceiptTemplate();
        ReportTemplate GetReturnReceiptTemplate();
        ReportTemplate GetVoucherReceiptTemplate();
        ReportTemplate GetPaymentReceiptTemplate();
        ReportTemplate GetEComClickAndCollectPickupReceiptTemplate();
        ReportTemplate GetGiftCardPurchaseReceiptTemplate();
        Task<bool> TemplateForReportTypeExists(ReceiptReportType rptType);
    }
}
