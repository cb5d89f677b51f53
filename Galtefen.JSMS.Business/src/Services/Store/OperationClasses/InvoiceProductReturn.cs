/*
 * Wraps an InvoiceManager for returning a product from an earlier invoice, with fields for the
 * invoice, product, quantity and whether stock goes back to inventory.
 */
using Galtefen.JSMS.Business.Model;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;


namespace Galtefen.JSMS.Business.Services.Store.OperationClasses
{
    public class InvoiceProductReturn
    {
        InvoiceManager _mgr;
        Invoice _originalInvoice;
        Product _product;
        int _qtyReturned;
        bool _returnToInventory;
        public InvoiceProductReturn(InvoiceManager mgr)
        {
            _mgr = mgr;
        }

    }
}
