/*
 * Looks up product vendors by id, name, code or Gid, and finds purchase orders that hold a
 * vendor's products, all through one XPO session given at construction. Purchase orders are
 * reached through their detail lines: the query walks from each detail to its product's vendor.
 */
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Data
{
    public class VendorData
    {
        private Session _session;

        public VendorData(Session s)
        {
            _session = s;
        }

        /**************************************/
        /******* Basic Data Functions *********/
        /**************************************/
        public XPQuery<ProductVendor> vendorStorage
        {
            get { return new XPQuery<ProductVendor>(_session); }
        }

        public XPQuery<PurchaseOrderDetail> purchaseOrderDetailStorage
        {
            get { return new XPQuery<PurchaseOrderDetail>(_session); }
        }


        public ProductVendor getVendorById(int id)
        {
            return vendorStorage.FirstOrDefault(vnd => vnd.id == id);
        }

        public ProductVendor getVendorByName(string name)
        {
            return vendorStorage.FirstOrDefault(vnd => vnd.name == name);
        }

        public ProductVendor getVendorByCode(string code)
        {
            return vendorStorage.FirstOrDefault(vnd => vnd.code == code);
        }

        internal List<PurchaseOrder> getAllPurchaseOrdersForVendor(int p)
        {
            // An order is listed once per matching detail line, so an order with two of the
            // vendor's products appears twice, and an empty list means no detail matches.
            return purchaseOrderDetailStorage.Where(pod => pod.product.vendor.id == p).Select(pod => pod.purchaseOrder).ToList();
        }

        internal ProductVendor getVendorByGid(Guid gid)
        {
            return vendorStorage.FirstOrDefault(vnd => vnd.Gid == gid);
        }
    }
}
