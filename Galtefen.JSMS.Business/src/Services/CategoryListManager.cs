using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin;
using Galtefen.JSMS.Business.Model.Web;
using Galtefen.JSMS.Business.Services.Framework;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.ComponentModel.DataAnnotations;
using System.Net.Mail;
using System.Web;
using System.Web.Services;


namespace Galtefen.JSMS.Business.Services
{
    /// <summary>
    /// Wraps a server-side collection source of product categories so a list can be filtered by
    /// name without loading every row.
    /// </summary>
    public class CategoryListManager
    {
        private Session _session;
        private XPServerCollectionSource _xpsCats;
        private string _searchText = "";

        public CategoryListManager(AppSession s)
        {
            // Opens its own XPO session on the shared data layer, so the categories loaded here
            // belong to this manager and not to the caller's session.
            _session = new Session(s.dataLayer);
        }

        /// <summary>
        /// Builds the source on the first call and returns that same instance afterwards, so
        /// filters and reloads reach whatever the caller has bound to it.
        /// </summary>
        public XPServerCollectionSource getCategoryListSource()
        {
            if (_xpsCats == null)
            {
                _xpsCats = new XPServerCollectionSource(_session, typeof(ProductCategory));
            }
            return _xpsCats;
        }

        public string searchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                // The source is created on demand if getCategoryListSource has not run yet. The text
                // is wrapped in % on both ends, so "sil" matches any name containing it and an
                // empty string matches every row. It goes in as a parameter, not as part of the
                // criteria text.
                getCategoryListSource().FixedFilterCriteria = CriteriaOperator.Parse("name LIKE ?", "%" + _searchText + "%");
            }
        }

        public void reload()
        {
            getCategoryListSource().Reload();
        }
    }
}
