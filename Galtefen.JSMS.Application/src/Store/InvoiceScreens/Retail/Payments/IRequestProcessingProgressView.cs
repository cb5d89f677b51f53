/*
 * Lets a view be told when a request begins, when it completes, and what its current status
 * message is.
 */
namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments {
    internal interface IRequestProcessingProgressView {
        void RequestBegan();
        void RequestCompleted();
        void UpdateStatus(string message);
    }
}
