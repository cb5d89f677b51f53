/*
 * Filters and reloads a server-side XPO list of ProductVendor rows by name. getVendorListSource
 * creates the source once on its own Session from the app session's data layer; searchText and
 * reload use the field directly, so the getter must run before either of them.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;


namespace Galtefen.JSMS.Business.Services
{
    public class VendorListManager
    {
        private Session _session;
        private XPServerCollectionSource _xpsVendor;
        private string _searchText = "";

        public VendorListManager(AppSession s)
        {
            _session = new Session(s.dataLayer);
        }

        public XPServerCollectionSource getVendorListSource()
        {
            if (_xpsVendor == null)
            {
                _xpsVendor = new XPServerCollectionSource(_session, typeof(ProductVendor));
            }
            return _xpsVendor;
        }

        public string searchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                // The text is passed as a parameter wrapped in % on both ends: "ab" becomes "%ab%"
                // and matches any name containing it, while an empty value matches every row.
                _xpsVendor.FixedFilterCriteria = CriteriaOperator.Parse("name LIKE ?", "%" + _searchText + "%");
            }
        }

        public void reload()
        {
            _xpsVendor.Reload();
        }
    }
}
