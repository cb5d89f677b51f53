/*
 * Looks up product categories and vendors through XPO queries on a session supplied by the caller,
 * and can reload or save every category in that session. Each lookup returns the first match, or
 * null when none is found.
 */
using System.Collections.Generic;
using System.Linq;

using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Data
{
    public class CatData
    {
        private Session _session;

        public CatData(Session s)
        {
            this._session = s;
        }
        public XPQuery<ProductCategory> catStorage
        {
            get
            {
                return new XPQuery<ProductCategory>(this._session);
            }
        }
        public XPQuery<ProductVendor> productVendorStorage
        {
            get
            {
                return new XPQuery<ProductVendor>(this._session);
            }
        }

        public ProductCategory getCategoryById(int id)
        {
            return catStorage.FirstOrDefault(vnd => vnd.id == id);
        }

        public ProductCategory getCategoryByName(string name)
        {
            return catStorage.FirstOrDefault(vnd => vnd.name == name);
        }

        public ProductCategory getDepartementByCode(string code)
        {
            // Matches the category code; when codes repeat, the first match is returned.
            return catStorage.FirstOrDefault(vnd => vnd.code == code);
        }

        internal List<ProductCategory> getAllDepartments()
        {
            return catStorage.ToList<ProductCategory>();
        }

        internal void reload()
        {
            // Each category is reloaded through the same session, which refreshes its in-memory
            // values from the data store.
            foreach (ProductCategory pc in catStorage)
            {
                _session.Reload(pc);  
            }
        }

        internal void SaveAll()
        {
            // Save takes effect according to the session type: a UnitOfWork stores the changes
            // when it commits, while a plain Session stores them at once.
            foreach (ProductCategory productCategory in catStorage)
            {
                productCategory.Save();   
            }
        }

        internal ProductVendor getProductVendorById(int currentItem)
        {
            return productVendorStorage.FirstOrDefault(c => c.id == currentItem);
        }

        internal List<ProductVendor> getAllProductVendors()
        {
            return productVendorStorage.ToList();
        }
    }
}
