/*
 * Serves a server-mode PurchaseOrder list with its own XPO session over the application's data
 * layer, filtered by a substring search. getPOListSource must be called before searchText or
 * reload, since both use the source it lazily creates.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Services
{
    public class PurchaseOrderListMgr
    {
        private Session _session;
        private XPServerCollectionSource _xpsPO;
        private string _searchText = "";


        public PurchaseOrderListMgr(AppSession s)
        {
            _session = new Session(s.dataLayer);

        }


        public XPServerCollectionSource getPOListSource()
        {
            if (_xpsPO == null)
            {
                _xpsPO = new XPServerCollectionSource(_session, typeof(PurchaseOrder));
            }

            return _xpsPO;
        }


        public void connectXPCollection(XPCollection x)
        {
            x.Session = _session;
            x.LoadingEnabled = true;
            x.Load();
        }

      

        public string searchText
        {
            get{ return _searchText; }
            set
            {
                _searchText = value;
                // The text goes in as a parameter, so "12" becomes id LIKE '%12%' and matches any
                // id containing 12.
                _xpsPO.FixedFilterCriteria = CriteriaOperator.Parse("id LIKE ?", "%" + _searchText + "%");
            }
        }



        public void reload()
        {
            _xpsPO.Reload();
        }
    }
}
