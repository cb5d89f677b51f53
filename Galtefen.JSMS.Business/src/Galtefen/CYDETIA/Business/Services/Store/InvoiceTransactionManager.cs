/*
 * Binds an invoice transaction to this manager's XPO session, checks the invoice's lines against
 * its inventory adjustments, and marks the transaction and those adjustments as posted. The
 * constructor picks the session copy of the transaction, and every later method reads or changes
 * that copy.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business;
using System.Linq;
using Galtefen.Framework.Business.Model.Base;
using Galtefen.Framework.Business.Services;
using Galtefen.JSMS.Business.Model;


namespace Galtefen.CYDETIA.Business.Services.Store {
	public class InvoiceTransactionManager : TransactionalManager {

		#region datamembers

		private InvoiceTransaction _tran;

		#endregion

		#region properties

		public InvoiceTransaction invoiceDetail {
			get {
				return _tran;
			}
		}

		#endregion


		#region constructors

		public InvoiceTransactionManager(InvoiceTransaction tran, AppSession appSess, Session s,  bool createNestedSession)
			: base(appSess, s, createNestedSession) {
			// When the transaction belongs to a different session, the manager's session is cast
			// to NestedUnitOfWork, and the cast throws if it is any other session type.
			if(tran.Session == this.xpoSession)
				_tran = tran;
			else {
				_tran = ((NestedUnitOfWork)this.xpoSession).GetNestedObject<InvoiceTransaction>(tran);
			}

		}

		#endregion


		#region methods

		public virtual ValidationErrors validate() {

			var errs = new ValidationErrors();
            //vallidate qty on hand and qty on invoice
            foreach(InvoiceDetail id in _tran.invoice.details) {
                // Each product's adjustment quantities are summed and negated, so -3 and -2 give
                // 5, which must equal the line's qty or ITM0001 is added.
                if (_tran.invoice.inventoryAdjustments.Where(a => a.product.id == id.product.id).Sum(a => a.qtyOnHand) * -1 != id.qty) {
                    errs.Add("ITM0001", "Qty on hand != qty in invoice taskDetails", "");
                    
                }
            }
            return errs;
        }


		public virtual void  addedInvoiceDetail(InvoiceDetail id) {
            id.transaction = _tran;
            _tran.details.Add(id);
		}
		#endregion

        /// <summary>
        /// Only sets the posted flags and always returns true; nothing is saved here.
        /// </summary>
        public bool setupForPosting()
        {
            _tran.posted = true;
            foreach(var pl in _tran.invoice.inventoryAdjustments)
            {
                pl.posted = true;

            }
            
            return true;
        }
	}
}
