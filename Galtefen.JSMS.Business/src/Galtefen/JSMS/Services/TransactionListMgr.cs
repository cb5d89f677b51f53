/*
 * Serves a server-mode Invoice list as the transactions view, using its own XPO session over the
 * application's data layer. getTransactionsListSource must run before searchText or reload,
 * because both use the single source it lazily creates.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Services
{
    public class TransactionListMgr
    {
        private Session _session;
        private XPServerCollectionSource _xpsTransactions;
        private XPServerCollectionSource _xpsTransTypes;
        private string _searchText = "";


        public TransactionListMgr(AppSession s)
        {
            _session = new Session(s.dataLayer);

        }


        public XPServerCollectionSource getTransactionsListSource()
        {
            if (_xpsTransactions == null)
            {
                _xpsTransactions = new XPServerCollectionSource(_session, typeof(Invoice));
            }

            return _xpsTransactions;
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
                // Filters on id with a substring match, so "7" gives id LIKE '%7%'.
                _xpsTransactions.FixedFilterCriteria = CriteriaOperator.Parse("id LIKE ?", "%" + _searchText + "%");
            }
        }



        public void reload()
        {
            _xpsTransactions.Reload();
        }

        public XPServerCollectionSource getTransactionsListSource(int? p, bool? suspended)
        {
         // Hands back the same shared source as the parameterless overload, so the filter set by
         // searchText applies here too.
         return this.getTransactionsListSource();
        }
    }
}
