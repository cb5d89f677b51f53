/*
 * Product lookups: products matching lists of vendors, departments and categories, and web
 * categories for one vendor, one department and a list of categories.
 */
using Galtefen.JSMS.Business.Model;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.DataAccess
{
    public interface IProductDataProvider
    {
        List<Product> findProductsBy(List<ProductVendor> vendors, List<ProductDepartment> departments,
            List<ProductCategory> categories);

        List<WebCategory> findWebCategoriesFor(ProductVendor vendor, ProductDepartment department, List<ProductCategory> categories);
    }
}
