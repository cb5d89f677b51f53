using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.ProductManagers;



namespace Galtefen.JSMS.Business.Services.Store
{
    /// <summary>
    /// Processes an invoice within its own nested unit of work.
    /// </summary>
    public class InvoiceProcessor : TransactionalManager
    {
        /// <summary>
        /// The Invoice Being Processed.  It is a nested object via the base classes constructor..
        /// </summary>
        private Invoice _invoice;

        public InvoiceProcessor(Invoice inv, Manager m)
            : this(inv,m.appSession){
        }

        /// <summary>
        /// The base class builds the nested unit of work from the invoice's own session, and the
        /// invoice is then fetched into it.
        /// </summary>
        public InvoiceProcessor(Invoice inv, AppSession s)
            : base(s,inv.Session)
        {
            _invoice = _nuow.GetNestedObject<Invoice>(inv);
        }

        /// <summary>
        /// Expose Invoice
        /// </summary>
        public Invoice invoice
        {
            get
            {
                return _invoice;
            }
        }

     
        /// <summary>
        /// Main entry point to process invoices; only sale invoices are processed
        /// </summary>
        /// <returns>True of false based on everything worked</returns>
        public bool processInvoice()
        {
          
             return _invoice.invoiceType == Invoice.InvoiceType.Sale && processSaleInvoice();
          
        }

        /// <summary>
        /// Processes a sale invoice
        /// </summary>
        /// <returns>True or False based on if we can</returns>
        public bool processSaleInvoice()
        {
            
            return true;
        }

  
        /// <summary>
        /// Process one of these details...
        /// </summary>
        /// <param name="id">The Detail to Process</param>
        /// <returns></returns>
        public bool processSaleInvoiceDetail(InvoiceDetail id)
        {
            return false;
        }
    }



    




}
