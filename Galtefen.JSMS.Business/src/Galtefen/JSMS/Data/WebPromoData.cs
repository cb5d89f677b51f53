/*
 * Looks up web sales promo contacts and promo types through an XPO session that it is given or
 * opens on an application session's data layer. Each lookup starts from a fresh XPQuery on that
 * session.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Data
{
    public class WebPromoData
    {
        /// <summary>
        /// Web promo data session
        /// </summary>
        Session _session;



        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="s"></param>
        public WebPromoData(Session s) { _session = s; }
        public WebPromoData(AppSession s) { _session = new Session(s.dataLayer); }

        /// <summary>
        /// Gets the promo contact query for accessing and manipulating
        /// </summary>
        public XPQuery<WebSalesPromoContact> promosStorageData { get { return new XPQuery<WebSalesPromoContact>(_session); } }
        public XPQuery<PromoType> promosTypeStorageData { get { return new XPQuery<PromoType>(_session); } }

        public WebSalesPromoContact getPromoContactById(int id)
        {
            // Yields null when no contact has this id.
            return this.promosStorageData.FirstOrDefault(c=>c.id == id);
        }

        internal IEnumerable<WebSalesPromoContact> getCustomerPromoContactsByCustomerId(int p)
        {
            // Returns the query unevaluated, so it runs against the session only when enumerated,
            // and again on each enumeration.
            return this.promosStorageData.Where(prm => prm.customer.id == p);
        }

        internal PromoType getPromoTypeByDesc(string p)
        {
            // Matches the description exactly; yields null when none matches, and with several
            // matches whichever the query returns first.
            return this.promosTypeStorageData.Where(prm => prm.description == p).FirstOrDefault();
        }
    }
}
