/*
 * Collects the sold product lines a customer could return and hands them to an InvoiceManager for
 * the return invoice. loadItemsToReturn rebuilds the candidate list whenever the previous invoice
 * or customer changes, and filters fulfilled sale lines by those two choices. With an
 * InvoiceManager, it also counts how much of each line the current invoice already returns. The
 * lookup setters assign the customer to the current invoice, so they need the InvoiceManager
 * constructor, because the session-only constructor leaves the manager null.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using System.Linq;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Services.ProductManagers;
using Galtefen.JSMS.Business.Services.Store.OperationClasses;


namespace Galtefen.JSMS.Business.Services.Store
{
    /// <summary>
    ///  This manager handles the return of items from Sales Invoices.
    /// </summary>
    public class InvoiceReturnManager : TransactionalManager
    {
        /// <summary>
        /// When null, loadItemsToReturn lists every candidate with an already-returned count of
        /// zero.
        /// </summary>
        private InvoiceManager _invoiceManager;
        /// <summary>
        /// A null _prevInvoice and a _prevCustomerId of 0 each mean that filter is not applied in
        /// the query.
        /// </summary>
        private Invoice _prevInvoice=null;
        private int _prevCustomerId = 0;
        /// <summary>
        /// Set only by the InvoiceManager constructor.
        /// </summary>
        private ProductLocation _returnBin;

        /// <summary>
        /// Null until a load runs; hasItemsToReturn tests only for null, so an empty loaded list
        /// still reports true.
        /// </summary>
        private List<InvoiceProductReturnItem> _itemsToReturn = null;

        public InvoiceReturnManager(InvoiceManager m) : base(m.appSession, m.xpoSession, false)
        {
            _invoiceManager = m;
            _returnBin = LocationHelper.getReturnBin(xpoSession);
            // Check for customer...
            if (_invoiceManager.invoice.customer != null)
            {
                // We can get from associated.
                _prevCustomerId = _invoiceManager.invoice.customer.id;
                // Loads only when the current invoice already has a customer; otherwise the list
                // stays null.
                loadItemsToReturn();   
                    
            }

        }

        public InvoiceReturnManager(AppSession sess) : base(sess)
        {
            _invoiceManager = null;
        }

        public InvoiceManager InvoiceManager
        {
            get
            {
                return _invoiceManager;
            }
        }

        public List<InvoiceProductReturnItem> itemsToReturn
        {
            get
            {
                return _itemsToReturn;
            }
        }

        public bool hasItemsToReturn
        {
            get
            {
                return (_itemsToReturn != null);
            }
        }

        public ProductLocation returnBin
        {
            get
            {
                return _returnBin;
            }
        }

        public bool checkInvoiceNumber(String s)
        {
            // Numbers shorter than 14 characters are rejected without a query; a null string
            // throws.
            if (s.Length < 14)
                return false;
   
            Invoice res = storage<Invoice>().Where<Invoice>(i => i.invoiceNumber == s).FirstOrDefault();
            if (res != null)
            {
                _prevInvoice = res;
                if (res.customer != null)
                {
                    _invoiceManager.assignCustomerToInvoice(res.customer.id);
                    _prevCustomerId = res.customer.id;
                }
                loadItemsToReturn();      
                  
                return true;
            }
            // On a miss the invoice filter is cleared, but the customer filter and the last loaded
            // list stay as they were.
            _prevInvoice = null;
            return false;
        }

        public bool setPreviousInvoice(int id)
        {
            Invoice res = storage<Invoice>().Where<Invoice>(i => i.id == id).FirstOrDefault();
            if (res != null)
            {
                _prevInvoice = res;
                if (res.customer != null)
                {
                    // Copies the previous invoice's customer onto the current invoice and into the
                    // filter before reloading.
                    _invoiceManager.assignCustomerToInvoice(res.customer.id);
                    _prevCustomerId = res.customer.id;
                }
                loadItemsToReturn();
                return true;
            }
            _prevInvoice = null;
            return false;
        }

        public void setPreviousCustomer(int cId)
        {
            _invoiceManager.assignCustomerToInvoice(cId);
            _prevCustomerId = cId;
            loadItemsToReturn();
        }

        public List<InvoiceProductReturnItem> getItemsToReturnForCustomer(Guid custGid)
        {
            // First throws if no customer has this gid; any previous-invoice filter still applies
            // to the reload.
            Customer cust = storage<Customer>().Where(c => c.Gid == custGid).First();
            _prevCustomerId = cust.id;
            loadItemsToReturn();
            return _itemsToReturn;
        }

        private void loadItemsToReturn()
        {
            // Keeps only product lines of type Sale or ReserveAndSale on fulfilled invoices,
            // narrowed by the customer and previous-invoice filters when they are set.
            var query = storage<InvoiceDetail>().Where(o => o.Invoice.state ==
                Invoice.InvoiceState.Fulfilled
                && (o.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale || o.invoiceDetailType==InvoiceDetail.InvoiceDetailType.ReserveAndSale)
                && ( _prevCustomerId == 0 || o.Invoice.customer.id == _prevCustomerId)
                && (_prevInvoice == null || o.Invoice.id == _prevInvoice.id) // Only allow one level of associated
                && o.widgetType == InvoiceDetail.WidgetType.Product); // Check Fulfilled Invoices Only

            _itemsToReturn = new List<InvoiceProductReturnItem>();
            if (_invoiceManager != null)
            {
                foreach (InvoiceDetail returnItem in query)
                {
                    int ct = 0;
                    if (returnItem.widgetType == InvoiceDetail.WidgetType.Product)
                    {
                        // Count the quantity already being returned for this item on the current invoice
                        ct = _invoiceManager.invoice.details.Where(det => det.refInvoiceDetail.idOrZero() == returnItem.id)
                            .Where(det => det.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return).Sum(det => det.qty);
                        _itemsToReturn.Add(new InvoiceProductReturnItem(returnItem, ct));
                    }
                    
                }
            }
            else
            {
                foreach (InvoiceDetail returnItem in query)
                {
                    _itemsToReturn.Add(new InvoiceProductReturnItem(returnItem,0));
                }
            }
            
        }

        /// <summary>
        /// Adds the items being returned to the invoice.
        /// </summary>
        public AddItemsBeingReturnedResults AddItemsBeingReturned()
        {
            // Passes the whole candidate list, including the counts already being returned, to the
            // InvoiceManager.
            return _invoiceManager.AddItemsBeingReturned(_itemsToReturn);
        }

        public InvoiceDetailManager postManualReturn(int productId)
        {
            return _invoiceManager.addManualReturnAndGetDetailManager(productId);
        }
    }
}
