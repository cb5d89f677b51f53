/*
 * List manager for Product over ListManager<Product>; getProductList hands back
 * ProductData.getAllProducts from a ProductData built on the same app session.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Data;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services
{
    public class ProductListManager : ListManager<Product>
    {
        private ProductData _data;
        private string _searchText = "";

        /// <summary>
        /// {0} marks where the search text goes, once for the title and once for the style number,
        /// so a match on either column counts.
        /// </summary>
        public ProductListManager(AppSession s) : base(s,"TITLE LIKE '%{0}%' OR STYLENUMBER LIKE '%{0}%' ")
        {
            _data = new ProductData(s);
        }

        public List<Product>getProductList()
        {
            return _data.getAllProducts();
        }
    }
}
