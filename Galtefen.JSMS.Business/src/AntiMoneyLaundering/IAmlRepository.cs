/*
 * Supplies, by invoice id, the invoice state that trigger definitions are tested against.
 */
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.AntiMoneyLaundering
{
    public interface IAmlRepository
    {
        Task<AmlInvoiceCheckInvoiceState> GetInvoiceCheckState(int invoiceId);
    }
}
