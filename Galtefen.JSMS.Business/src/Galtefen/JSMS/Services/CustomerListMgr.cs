/*
 * Serves a server-mode Customer list for a UI grid, with its own XPO session over the
 * application's data layer. getCustomerListSource must run before searchText is set or reload is
 * called, since both act on the source it creates.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Services
{
    public class CustomerListMgr
    {
        private Session _session;
        private XPServerCollectionSource _xpsCustomer;
        private string _searchText = "";


        public CustomerListMgr(AppSession s)
        {
            _session = new Session(s.dataLayer);

        }


        public XPServerCollectionSource getCustomerListSource()
        {
            // Created once and reused, so a filter set through searchText stays on the source
            // every caller gets.
            if (_xpsCustomer == null)
            {
                _xpsCustomer = new XPServerCollectionSource(_session, typeof(Customer));
            }

            return _xpsCustomer;
        }


        public void connectXPCollection(XPCollection x)
        {
            x.Session = _session;
            x.LoadingEnabled = true;
            x.Load();
        }



        public string searchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                // Matches any first name containing the text, so "ann" gives firstName LIKE
                // '%ann%' and an empty string gives '%%'.
                _xpsCustomer.FixedFilterCriteria = CriteriaOperator.Parse("firstName LIKE ?", "%" + _searchText + "%");
            }
        }



        public void reload()
        {
            _xpsCustomer.Reload();
        }
    }
}
