/*
 * Read-only lookups of web categories and their products, through WebData and ProductData, both
 * built from the app session.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Data;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Dynamic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Services;


namespace Galtefen.JSMS.Business.Services
{
    public class WebCategoryManager
    {
        private AppSession _appSession;
        private Session _session;
        private WebData _data;
        private ProductData _productData;

        public WebCategoryManager (AppSession s)
        {
            this._appSession = s;
            this._session = new Session(s.dataLayer);
            this._data = new WebData(s);
            this._productData = new ProductData(s);
        }

        public XPCollection<WebCategory> categories
        {
            get
            {
                return _data.getAllWebCategories();
            }
        }

        public string getCategoryDescription(int webCategoryId)
        {
            WebCategory r = _data.getWebCategoryByID(webCategoryId);
            if (r != null)
            {
                // Formats the path and name followed by the code in parentheses, e.g. pathAndName
                // "Rings/Gold" with code "RG" gives "Rings/Gold (RG)".
                return string.Format("{0} ({1})", r.pathAndName, r.code);
            }
            //Something isn't right
            return "";
        }

        public Object getProductsForCategory(int webCategoryID)
        {
            // The looked-up category, which is null for an unknown id, is passed on as is, and the
            // result reaches callers typed as Object.
            return _productData.getProductsInWebCategory(_data.getWebCategoryByID(webCategoryID));
        }

        public Object getProductsForCategoryByCode(string webCategoryCode)
        {
            // Same as the id version, but the category is looked up by its code.
            return _productData.getProductsInWebCategory(_data.getWebCategoryByCode(webCategoryCode));
        }
    }
}
