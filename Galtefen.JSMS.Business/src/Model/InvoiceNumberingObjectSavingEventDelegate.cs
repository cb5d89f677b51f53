/*
 * Runs after an object is saved and gives an invoice its number when the saved object is an
 * Invoice that still needs one. The invoice is then reloaded from its session when the numbering
 * service reports that it set a number. The saving hook does nothing.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.MultiCurrency;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;

namespace Galtefen.JSMS.Business.Model
{
    public class InvoiceNumberingObjectSavingEventDelegate : IObjectSavingEventDelegate
    {
        public void ObjectSaved(IAppSession sender, ObjectManipulationEventArgs e)
        {
            var invoice = e.Object as Invoice;
            if (invoice == null)
                return;

            if (!invoice.NeedsNumberAssigment())
                return;

            var numberingService = new InvoiceNumberingService(sender);
            // The reload happens only on a true result, so an invoice the service left alone keeps
            // its in-memory state.
            if (numberingService.SetNumberForInvoiceIfNeeded(invoice))
                e.Session.Reload(invoice);
        }
        public void ObjectSaving(IAppSession sender, ObjectManipulationEventArgs e)
        { }
    }
}
