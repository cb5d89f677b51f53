/*
 * Builds an InvoiceManager on the same AppSession that it passes to the Manager base, and reads
 * that manager's current invoice through a private property.
 */
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;

namespace Galtefen.JSMS.Business.Services
{
    public class InvoiceServiceManager : Manager
    {
        InvoiceData _data;
        InvoiceManager _invoiceManager;

        /// <summary>
        /// Reads through to InvoiceManager on each access, so it always returns whatever invoice
        /// that manager holds at the time.
        /// </summary>
        private Invoice _invoice {
            get { return _invoiceManager.invoice; }
        }

        public InvoiceServiceManager(AppSession sess)
            : base(sess)
        {
            _invoiceManager = new InvoiceManager(sess);
        }

        public void saveInvoice(InvoiceDTO invoiceDTO)
        {
        }
    }
}
