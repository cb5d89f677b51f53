/*
 * Gives read-only access to an invoice and the payment processing request built for it.
 */
namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments {
    using DevExpress.XtraWizard;
    using Galtefen.JSMS.Business.Model;
    using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;

    public interface IPaymentWizard {
        IInvoice Invoice { get; }
        InvoicePaymentProcessRequestDto Request { get; }
    }
}
