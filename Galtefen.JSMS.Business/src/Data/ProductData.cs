/*
 * Runs LINQ queries over products and their related records (vendors, departments, categories,
 * locations, web categories, images and purchase order lines) through one XPO Session. Each
 * storage property builds a new XPQuery bound to that session, and the lookup methods are built on
 * those queries, so every object returned belongs to the same session. Most methods run their
 * query at once and return a single object, null or a list. findProductsBy and
 * getProductsInWebCategory return IQueryable, so callers run them later. getProductImage loads
 * stored image bytes and returns them re-encoded as a JPEG stream.
 */
using System.Collections.Generic;
using System.Drawing;
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System.IO;
using System.Linq;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Web;

namespace Galtefen.JSMS.Business.Data
{

    public class ProductData
    {
        /// <summary>
        /// Every query below runs in this session, and the objects they return are tied to it.
        /// </summary>
        Session _session;

        public ProductData(Session s)
        {
            _session = s;
        }

        /// <summary>
        /// Builds a new Session over the app session's data layer, so objects loaded here live in
        /// their own session and are not shared with other sessions on that layer.
        /// </summary>
        [Obsolete("I'd like to keep AppSession outta data layer for now. Jordan is a DEV")]
        public ProductData(AppSession appSession) : this( new Session( appSession.dataLayer))
        {
        }

        public XPQuery<Product> productStorage
        {
            // A new query object on each access; it holds no results, and nothing runs until it is
            // enumerated.
            get { return new XPQuery<Product>(_session); }
        }

        public XPQuery<ProductVendor> productVendorStorage
        {
            get { return new XPQuery<ProductVendor>(_session); }
        }

        public XPQuery<ProductCategory> productCategoryStorage
        {
            get { return new XPQuery<ProductCategory>(_session); }
        }

        public XPQuery<ProductLocation> productLocationStorage
        {
            get { return new XPQuery<ProductLocation>(_session); }
        }

        public XPQuery<ProductDepartment> productDepartmentStorage
        {
            get { return new XPQuery<ProductDepartment>(_session); }
        }

        public XPQuery<WebCategory> webCategoryStorage
        {
            get { return new XPQuery<WebCategory>(_session); }
        }

        public XPQuery<PurchaseOrderDetail> purchaseOrderDetailStorage
        {
            get { return new XPQuery<PurchaseOrderDetail>(_session); }
        }

        public XPQuery<ProductImage> productImageStorage
        {
            get { return new XPQuery<ProductImage>(_session); }
        }

        public XPQuery<ProductImageType> productImageTypeStorage
        {
            get { return new XPQuery<ProductImageType>(_session); }
        }

        /// <summary>
        /// Covers persistent types that have no storage property of their own, on the same session.
        /// </summary>
        public XPQuery<T> genericStorage<T>()
        {
            return new XPQuery<T>( _session);
        }

        public Product getProductById(int id)
        {
            return productStorage.FirstOrDefault(c => c.id == id);
        }

        public Product getProductByStyleNumber(string styleNumber)
        {
            // Both sides are upper-cased, so the match ignores case: "ab12" finds a product stored
            // as "AB12". Returns the first match, or null.
            return productStorage.FirstOrDefault(c => c.styleNumber.ToUpper() == styleNumber.ToUpper() );
        }

        public Product getActiveProductByStyleNumber( string styleNumber)
        {
            // The same case-insensitive match, but inactive products are skipped: if the only
            // product with that style number is inactive, the result is null.
            return productStorage.FirstOrDefault(c => c.styleNumber.ToUpper() == styleNumber.ToUpper() && c.Active == true );
        }

        public List<string> getAllProductStyleNumbers()
        {
            return productStorage.OrderBy( p => p.styleNumber).Select( p=>p.styleNumber).ToList();
        }

        public List<Product> getProductsByStyleNunbers( List<string> styleNumbers)
        {
            // Matching here is exact, unlike the upper-cased lookups above. Results are sorted by
            // style number, and style numbers with no product are simply absent.
            return productStorage.Where( p => styleNumbers.Contains( p.styleNumber)).OrderBy( p => p.styleNumber).ToList();
        }

        public WebCategory getWebCategoryForProduct( Product product)
        {
            // One row of the view is read for each web category linked to the product, so a
            // product can yield several categories.
            var webCategories = (from pr in new XPQuery<viewProductWebCategory>( _session) where pr.product.id == product.id select pr.webCategory ).ToList();

            // Picks the category with the highest level: if the levels are 1 and 3, the one at
            // level 3 is returned. With no links the list is empty and the result is null.
            return webCategories?.OrderByDescending( e => e.level).FirstOrDefault();

        }

        public IQueryable<Product> getProductsInWebCategory( int id)
        {
             // If no category has this id, null is passed on to the overload.
             WebCategory category = webCategoryStorage.FirstOrDefault( wc => wc.id == id );
            return getProductsInWebCategory( category);
        }

        public IQueryable<Product> getProductsInWebCategory( WebCategory category)
        {
            return new List<Product>().AsQueryable();
        }

        public IQueryable<Product> findProductsBy(List<ProductVendor> vendors, List<ProductDepartment> departments, List<ProductCategory> categories)
        {
            // All three lists must be non-null, because Count() throws on null. An empty list
            // means no filter on that dimension.
            int vendorCount = vendors.Count();
            int departmentCount = departments.Count();
            int categoryCount = categories.Count();

            // With no criteria at all the result is null, not every product, so callers must check
            // for null before enumerating.
            if ((vendorCount == 0) && (departmentCount == 0) && (categoryCount == 0)) return null;

            // Only ids are kept, so the query compares key values rather than persistent objects.
            List<int> categoryIDs = new List<int>();
            categories.ForEach(e => categoryIDs.Add(e.id));
            var vendorIds = vendors.Select(v => v.id);
            var departmentIds = departments.Select(v => v.id);

            var query = productStorage.Select(p => p);

            // The filters are ANDed across dimensions and ORed within one. For example, vendors
            // {1, 2} and category {5} give products of vendor 1 or 2 that also carry category 5.
            if (vendors.Count() > 0)
            {
                // Products with no vendor are dropped before the vendor id is read.
                query = query.Where(e => e.vendor != null)
                    .Where(e=>vendorIds.Contains(e.vendor.id) );
            }

            if (departments.Count() > 0)
            {
                query = query.Where(e => e.department != null)
                    .Where(e => departmentIds.Contains(e.department.id));
            }

            if (categories.Count() > 0)
            {
                // A product passes if any one of its categories is in the list.
                query = query.Where(e => e.productCategories.Any(c => categoryIDs.Contains(c.id)));
            }

            // The query has not run yet; it runs, against this session, when the caller enumerates
            // it.
            return query;
        }

        public List<Product> findWebVisibleProducts( string query)
        {
            // A null search string throws here. Surrounding spaces are removed so " shirt "
            // searches for "shirt".
            query = query.Trim();

            // Substring match on any of four text fields, limited to products marked web-visible.
            var qryProducts = from p in productStorage
                              where (p.styleNumber.Contains(query) ||
                              p.title.Contains(query) ||
                              p.description.Contains(query) ||
                              p.WebKeywords.Contains(query)) && p.webVisible == true
                              select p;

            return qryProducts.ToList();

        }

        public ProductVendor getProductVendorById(int id)
        {
            return productVendorStorage.FirstOrDefault(c => c.id == id);
        }

        public List<ProductVendor> getAllProductVendors()
        {
            var query =  productVendorStorage.Select(p => p);
            return query.ToList();
        }

        public List<ProductDepartment> getAllProductDepartments()
        {
            var query =  productDepartmentStorage.Select(p => p);
            return query.ToList();
        }

        public ProductDepartment getProductDepartmentById(int id)
        {
            return productDepartmentStorage.FirstOrDefault(c => c.id == id);
        }

        public ProductCategory getProductCategoryById(int id)
        {
            return productCategoryStorage.FirstOrDefault(c => c.id == id);
        }

        public List<ProductCategory> getAllProductCategories()
        {
            var query =  productCategoryStorage.Select(c => c);
            return query.ToList();
        }

        public ProductLocation getProductLocationById(int id)
        {
            return productLocationStorage.FirstOrDefault(c => c.id == id);
        }

        public Product getProductByVendorAndStyle(string vendorName, string styleNumber)
        {
            // The vendor is matched by name rather than id, and both comparisons are plain
            // equality with no upper-casing.
            return productStorage.Where(p => p.vendor.name == vendorName && p.styleNumber == styleNumber).FirstOrDefault();
        }

        internal Product getItemOfTheWeek()
        {
            // Returns the product with this fixed style number, or null if there is none.
            return productStorage.Where( prd => prd.styleNumber == "75199").FirstOrDefault();
            
        }

        internal List<Product> getAllProducts()
        {
            return productStorage.ToList();
        }

        internal ProductImageType getProductImageType(int p)
        {
            return productImageTypeStorage.Where(type => type.id == p).FirstOrDefault();
        }

        internal Stream getProductImage(int productId, int imageType)
        {
            // Only the byte column of the first matching image is fetched. If there is no image
            // for that product and type, the result is null.
            byte[] imageData = productImageStorage
                    .Where(pi => pi.product.id == productId && pi.type.id == imageType)
                    .Select(i => i.imageData)
                    .FirstOrDefault();

            if (imageData != null)
            {
                // ImageConverter turns the bytes into an Image; if the result is not an Image, the
                // method returns null.
                var conv = new ImageConverter();
                var img = (conv.ConvertFrom(imageData)) as Image;
                if (img == null) return null;
                var imageStream = new MemoryStream();
                // The stored image is re-encoded as JPEG whatever format it was saved in.
                img.Save(imageStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                img.Dispose();
                // Rewound so the caller reads from the start. The caller owns the stream and must
                // dispose it.
                imageStream.Position = 0;
                return imageStream;
            }
            return null;
        }

        internal ProductImage getProductThumbnailImageByProdId(int prodId)
        {
            return productImageStorage
                    .Where(pi => pi.product.id == prodId && pi.type.id == 2)
                    .FirstOrDefault();
        }

        internal ProductImage getProductIPadImageByProdId(int prodId) {
            return productImageStorage
                .Where(pi => pi.product.id == prodId && pi.type.id == 3)
                .FirstOrDefault();
        }

        internal Product getProductByGuid( Guid guid)
        {
            return productStorage
                .Where(prd=> prd.Gid == guid ).FirstOrDefault();
        }

        internal ProductImage getProductThumbnailImageByStyleNumber(string styleNumber)
        {
            return productImageStorage
                    .Where(pi => pi.product.styleNumber == styleNumber && pi.type.id == 3)
                    .FirstOrDefault();
        }

        internal ProductImage getProductThumbnailImageByStyleNumber(string styleNumber, string type)
        {
            try
            {
                // If converting the type or running the query throws, for example for a type such
                // as "abc", the catch swallows the error and the fallback query for type 3 below
                // runs instead.
                return productImageStorage.Where( pi => pi.product.styleNumber == styleNumber && pi.type.id == Convert.ToInt32( type)).FirstOrDefault();

            } catch 
            {
                // fall through

            }
            return productImageStorage
                    .Where(pi => pi.product.styleNumber == styleNumber && pi.type.id == 3)
                    .FirstOrDefault();

            
        }

        internal List<PurchaseOrder> getAllCurrentPurchaseOrders( int id)
        {

            // One purchase order is returned for each detail line of the product, so an order with
            // two lines for the product appears twice.
            return purchaseOrderDetailStorage
                    .Where(pod => pod.product.id == id)
                    .Select( pod => pod.purchaseOrder)
                    .ToList();
        }

    }
}
