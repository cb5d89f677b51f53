/*
 * Product lookups over XPO. An instance is obtained through one of the two getInstance factories,
 * which decide whether it carries a data layer, a session, or both. getProducts runs a stored
 * procedure through a short-lived UnitOfWork on the data layer. findProductsBy and
 * findWebCategoriesFor build LINQ queries on the held session, which the database runs when ToList
 * is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Data.Filtering;

namespace Galtefen.JSMS.Business.DataAccess
{
    public class ProductDataProvider : IProductDataProvider
    {
        public IDataLayer dataLayer { get; set; }

        public Session xpoSession { get; set; }

        /// <summary>
        /// Private so that instances come only from the getInstance factories.
        /// </summary>
        private ProductDataProvider()
        {

        }

        /// <summary>
        /// Sets both members: the AppSession's data layer for getProducts, and a new Session on
        /// that same layer for the query methods.
        /// </summary>
        public static ProductDataProvider getInstance(AppSession sess)
        {
            return new ProductDataProvider { dataLayer = sess.dataLayer, xpoSession = new Session(sess.dataLayer) };
        }

        /// <summary>
        /// Wraps an existing session and leaves dataLayer unset. findProductsBy and
        /// findWebCategoriesFor query through xpoSession only.
        /// </summary>
        public static ProductDataProvider getInstance(Session sess)
        {
            return new ProductDataProvider { xpoSession = sess };
        }

        /// <summary>
        /// Opens its own UnitOfWork on dataLayer and passes the four filters to the procedure by
        /// position, so their order must match the procedure's parameters. A null filter is sent as
        /// DBNull, which the database sees as SQL NULL. ToList reads all rows before the unit of
        /// work is disposed.
        /// </summary>
        public List<ProductProductLocation> getProducts(int? vendorId, int? locationId, int? sheetId, int? inventoryRunId)
        {
            using (var unitOfWork = new UnitOfWork(dataLayer))
            {
                var spDef = "spGetProductLocationsWithProduct";
                OperandValue[] ops = new OperandValue[]
                {
                    new OperandValue((vendorId == null) ? DBNull.Value : (object) vendorId),
                    new OperandValue((locationId == null) ? DBNull.Value : (object) locationId),
                    new OperandValue((sheetId == null) ? DBNull.Value : (object) sheetId),
                    new OperandValue((inventoryRunId == null) ? DBNull.Value : (object) inventoryRunId)
                };
                var data = unitOfWork.GetObjectsFromSproc<ProductProductLocation>(spDef, ops);
                return data.ToList();
            }
        }

        /// <summary>
        /// If all three lists are empty, the result is an empty list and not every product. Each
        /// non-empty list adds an AND condition, and within one list a product matches any of the
        /// ids. For example, vendors [3], no departments and categories [7, 9] give the products
        /// whose vendor id is 3 and that have a category with id 7 or 9. Passing a null list throws
        /// at Count.
        /// </summary>
        public List<Model.Product> findProductsBy(List<ProductVendor> vendors, List<ProductDepartment> departments, List<ProductCategory> categories)
        {
            int vendorCount = vendors.Count();
            int departmentCount = departments.Count();
            int categoryCount = categories.Count();

            if ((vendors.Count() == 0) && (departments.Count() == 0) && (categories.Count() == 0))
            {
                return new List<Model.Product>();
            }

            var categoryIDs = new List<int>();
            categories.ForEach(e => { categoryIDs.Add(e.id); });
            var vendorIds = vendors.Select(v => v.id);
            var departmentIds = departments.Select(v => v.id);
            
            
            IQueryable<Model.Product> products = (new XPQuery<Model.Product>(xpoSession)).Select(p => p);

            if (vendors.Count() > 0)
            {
                // The null check drops products that have no vendor before the id test reads
                // vendor.id; departments are handled the same way below.
                products = products.Where(e => e.vendor != null).Where(e => vendorIds.Contains(e.vendor.id));
            }
            if (departments.Count() > 0)
            {
                products = products.Where(e => e.department != null).Where(e => departmentIds.Contains(e.department.id));
            }
            if (categories.Count() > 0)
            {
                products = products.Where(e => e.productCategories.Any(c => categoryIDs.Contains(c.id)));
            }

            return products.ToList();
        }

        /// <summary>
        /// A null vendor or department gives an empty list. Otherwise the vendor plays no part in
        /// the query. A web category matches when its department set contains the department or is
        /// empty, and its category set shares an id with the given categories or is empty. With an
        /// empty categories list, only web categories that have no categories match.
        /// </summary>
        public List<Model.WebCategory> findWebCategoriesFor(ProductVendor vendor, ProductDepartment department, List<ProductCategory> categories)
        {

            if (vendor == null)
                return new List<Model.WebCategory>();

            if (department == null)
                return new List<Model.WebCategory>();

            var categoryIDs = new List<int>();
            categories.ForEach(e => { categoryIDs.Add(e.id); });
            


            return (new XPQuery<Model.WebCategory>(xpoSession)).Where(wc =>
                (wc.productDepartments.Contains(department) || 
                 wc.productDepartments == null || 
                 wc.productDepartments.Count == 0) 
                &&
                (wc.productCategories.Any(c=> categoryIDs.Contains(c.id)) 
                ||
                 wc.productCategories == null || 
                 wc.productCategories.Count == 0)).ToList();
        }
    }
}
