/*
 * Runs queries over web categories and credit card types, and fetches products by delegating to
 * ProductData on the same session, so everything it returns shares one session's cache.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Web;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;


namespace Galtefen.JSMS.Business.Data
{
    /// <summary>
    /// Every query below runs on _session; the AppSession constructor begins a new one for it.
    /// </summary>
    public class WebData
    {
        /// <summary>
        /// Set only by the AppSession constructor; it stays null when a Session is passed in
        /// directly.
        /// </summary>
        AppSession _appSession;
        Session _session;

        public WebData(AppSession s)
        {
            _appSession = s;
            _session = _appSession.BeginNewSession();
        }

        public WebData(Session s)
        {
            _session = s;
        }

        public XPQuery<WebCategory> webCategoryStorage
        {
            get { return new XPQuery<WebCategory>(_session); }
        }

        public XPQuery<CreditCardType> creditCardTypeStorage
        {
            get { return new XPQuery<CreditCardType>(_session); }
        }

        public List<CreditCardType> getAllCreditCardTypes()
        {
            return this.creditCardTypeStorage.ToList();
        }

        /// <summary>
        /// Unlike the list methods, this returns an XPCollection over every web category in the
        /// session, which loads its objects when it is first accessed.
        /// </summary>
        public XPCollection<WebCategory> getAllWebCategories()
        {
            return new XPCollection<WebCategory>(_session);
        }

        public WebCategory getWebCategoryByID(int id)
        {
            return webCategoryStorage.Where(c => c.id == id).FirstOrDefault();
        }

        public WebCategory getWebCategoryByCode(string code)
        {
            // Both sides are lower-cased, so "Mens" and "MENS" find the same category.
            return webCategoryStorage.Where(c => c.code.ToLower() == code.ToLower() ).FirstOrDefault();
        }

        public Product getProductById(int id)
        {
            // ProductData is built on this same session, so the returned product belongs to it and
            // can be used with this class's other results.
            return new ProductData(_session).getProductById(id);
        }
    }
}
