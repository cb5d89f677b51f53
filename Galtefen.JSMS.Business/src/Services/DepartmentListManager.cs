/*
 * Filters and reloads a server-side XPO list of ProductDepartment rows by name.
 * getDepartmentListSource creates the source once on its own Session from the app session's data
 * layer; searchText and reload use the field directly, so the getter must run before either of
 * them.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;


namespace Galtefen.JSMS.Business.Services
{
    public class DepartmentListManager
    {
        private Session _session;
        private XPServerCollectionSource _xpsDept;
        private string _searchText = "";

        public DepartmentListManager(AppSession s)
        {
            _session = new Session(s.dataLayer);
        }

        public XPServerCollectionSource getDepartmentListSource()
        {
            if (_xpsDept == null)
            {
                _xpsDept = new XPServerCollectionSource(_session, typeof(ProductDepartment));
            }
            return _xpsDept;
        }

        public string searchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                // The text is passed as a parameter wrapped in % on both ends: "mo" becomes "%mo%"
                // and matches any name containing it, while an empty value matches every row.
                _xpsDept.FixedFilterCriteria = CriteriaOperator.Parse("name LIKE ?", "%" + _searchText + "%");
            }
        }

        public void reload()
        {
            _xpsDept.Reload();
        }
    }
}
