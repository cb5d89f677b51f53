/*
 * Opens the retail invoice form in one of three modes: new sale, new return, or an existing
 * invoice by id, each time resolving the form from ServiceLocator and calling one start method.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Shared;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    public static class InvoiceScreensController
    {
        public static void showInvoiceNewSale(AppSession was)
        {
            var frm = ServiceLocator.Resolve<IInvoiceForm>();
            frm.createNew();

        }

        public static void showInvoiceNewReturn(AppSession was)
        {
            var frm = ServiceLocator.Resolve<IInvoiceForm>();
            // Resolves the same form type as a new sale; only this call differs, starting it as a
            // return.
            frm.createNewReturn();
        }

        public static void showInvoiceExisting(AppSession was, int id)
        {
            var frm = ServiceLocator.Resolve<IInvoiceForm>();
            // The id goes straight to loadExisting with no checks here.
            frm.loadExisting(id);

        }
    }
}
