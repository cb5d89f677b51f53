/*
 * Gives LINQ lookups over an XPO Session for purchase orders, their detail lines and products.
 * Each storage property builds a query bound to the constructor's session, and each lookup method
 * filters one of them; single-result lookups return the first match or the default value when none
 * exists.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Data
{
    public class PurchaseOrderData
    {
        //---------- Attributes ----------
        Session _session;

        //----------- Constructor ----------
        public PurchaseOrderData(Session s){
            // Every query below runs against this session, so loaded objects belong to it.
            this._session = s;
        }

        //---------- Properties ----------
        public XPQuery<Business.Model.PurchaseOrder> purchaseOrderStorage
        {
            // A new XPQuery is built on each access; nothing is cached between calls.
            get { return new XPQuery<Business.Model.PurchaseOrder>(this._session); }
        }

        public XPQuery<Galtefen.JSMS.Business.Model.PurchaseOrderDetail> purchaseOrderDetailsStorage
        {
            get { return new XPQuery<Business.Model.PurchaseOrderDetail>(this._session); }
        }

        public XPQuery<Galtefen.JSMS.Business.Model.Product> productStorage
        {
            get { return new XPQuery<Galtefen.JSMS.Business.Model.Product>(this._session); }
        }

        //---------- Methods ---------
        public JSMS.Business.Model.PurchaseOrder getPOById(int id)
        {
            return (from po in purchaseOrderStorage
                    where po.id == id
                    select po).FirstOrDefault();
        }

        public JSMS.Business.Model.PurchaseOrder getPOByName(string name)
        {
            // There is no ordering, so if several orders share a name, which one is returned is
            // not defined.
            return (from po in purchaseOrderStorage
                    where po.name == name
                    select po).FirstOrDefault();
        }

        internal List<JSMS.Business.Model.PurchaseOrderDetail> getPurchaseOrderDetails(int p)
        {
            // Matches details through their purchaseOrder reference's id; an empty list, not null,
            // comes back when none match.
            return (from pod in purchaseOrderDetailsStorage
                    where pod.purchaseOrder.id == p
                    select pod).ToList();
        }

        internal JSMS.Business.Model.Product getProductById(int p)
        {
            return (from prd in productStorage
                    where prd.id == p
                    select prd).FirstOrDefault();
        }

        internal JSMS.Business.Model.Product getProductByStyleNumber(string p)
        {
            // As with names, duplicate style numbers yield an arbitrary first match.
            return (from prd in productStorage
                    where prd.styleNumber == p
                    select prd).FirstOrDefault();
        }
    }
}
