/*
 * Copies persisted vendor, product and web category objects into flat DTOs for the web replication
 * service, with one static method per type and no shared state. Each method reads fields from the
 * model object and returns a new DTO. Gids of related objects, the product's vendor and the
 * category's parent, are sent as strings.
 */
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;


namespace Galtefen.JSMS.Business.Services.Replication
{
    public class ReplicationMapper
    {
        /// <summary>
        /// Field-for-field copy in a single initializer; the vendor's own Gid is copied as is, not
        /// converted to a string.
        /// </summary>
        public static VendorDTO mapToVendorDTO(ProductVendor vendor)
        {
            VendorDTO newVendor = new VendorDTO()
            {
                AvailableOnWeb = vendor.availableWeb,
                CallToOrder = vendor.callToOrder,
                Code = vendor.code,
                ContactFirstName = vendor.contactFirstName,
                ContactLastName = vendor.contactLastName,
                ContactMiddleName = vendor.contactMiddleName,
                Gid = vendor.gid,
                Keywords = vendor.keywords,
                Name = vendor.name
            };

            return newVendor;
        }

        /// <summary>
        /// Builds the DTO in two stages: description and gid in the initializer, then the remaining
        /// fields one by one below.
        /// </summary>
        public static ProductDTO mapToProductDTO(Product product)
        {
            ProductDTO prod = new ProductDTO()
            {
                description = product.description,
                gid = product.gid               

            };

            if (product.productImages.Count > 0)
            {
                var thumbPic = product.productImages.Where(pi => pi.type != null && pi.type.id == 2).FirstOrDefault();
                if (thumbPic != null)
                {
                    var thumbPicByteArray = thumbPic.image;
                }
            }

            if (product.productImages.Count > 0)
            {
                var webPic = product.productImages.Where(pi => pi.type != null && pi.type.id == 4).FirstOrDefault();
                if (webPic != null)
                {
                    var webPicByteArray = webPic.image;
                }
            }

            // Web quantity is the sum of qtyOnHand over the current inventory records, e.g.
            // records of 3 and 5 give 8; an empty collection gives 0.
            prod.webQuantity = product.currentProductInventory.Sum(i => i.qtyOnHand); 
            prod.styleNumber = product.styleNumber;
            prod.title = product.title;
            // The gid is read through product.vendor, so the product must have a vendor.
            prod.vendorGid = product.vendor.gid.ToString();
            prod.price = product.price;
            prod.webDescription = product.WebDescription;
            prod.webVisible = product.webVisible;
            prod.groupOptionName = product.groupOptionName;
            return prod;
        }

        internal static WebCategoryDTO mapToWebCategoryDTO(WebCategory c)
        {
            WebCategoryDTO cat = new WebCategoryDTO();

            cat.Code = c.code;
            cat.Gid = c.gid;
            cat.name = c.name;
            // A category without a parent leaves parentGid at the DTO's default.
            if (c.parentCategory != null)
                cat.parentGid = c.parentCategory.gid.ToString();

            cat.Url = c.url;
            cat.seoCategory = c.seo;

            return cat;
        }
    }
}
