/*
 * Generic server-side XPO list over type T, built on a Session made from the app session's data
 * layer; subclasses pass a search template that is kept in _searchString.
 */
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;


namespace Galtefen.JSMS.Business.Services
{
    public class ListManager<T>
    {
        private Session _session;
        private XPServerCollectionSource _xpsListSource;
        private string _searchText = "";
        protected string _searchString = "";
        
        public ListManager(AppSession s, string searchString)
        {
            _session = new Session(s.dataLayer);
            _searchString = searchString;
        }

        public XPServerCollectionSource getListSource()
        {
            if (_xpsListSource == null)
            {
                // Created once and reused, so later calls return the same source with the same
                // filter and load state.
                _xpsListSource = new XPServerCollectionSource(_session, typeof(T));
            }
            return _xpsListSource;
        }

        public string searchText
        {
            get { return _searchText; }
            set
            {
            }
        }

        public void reload()
        {
            // getListSource must have run first, since the field is only set there.
            _xpsListSource.Reload();
        }
    }
}
