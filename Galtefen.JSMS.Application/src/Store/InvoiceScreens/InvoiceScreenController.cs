/*
 * Opens the invoice form in one of four modes. Each method gets a fresh InvoiceForm from the
 * ServiceLocator, calls one mode method on it, and disposes the form when that call returns, so
 * the form lives only for that call.
 */
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail;
using Galtefen.JSMS.Business;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens
{
    public static class InvoiceScreenController
    {
        /// <summary>
        /// The id goes straight to the form's loadExisting without being checked here.
        /// </summary>
        public static void LoadExisting(int id)
        {
            using (var frm = ServiceLocator.Resolve<InvoiceForm>())
            {
                frm.loadExisting(id);
            }
        }

        public static void CreateNew()
        {
            using (var frm = ServiceLocator.Resolve<InvoiceForm>())
            {
                frm.createNew();
            }
        }

        public static void CreateNewReturn()
        {
            using (var frm = ServiceLocator.Resolve<InvoiceForm>())
            {
                frm.createNewReturn();
            }
        }

        public static void CreateNewPreselect()
        {
            using (var frm = ServiceLocator.Resolve<InvoiceForm>())
            {
                frm.createNewPreselect();
            }
        }
    }
}
