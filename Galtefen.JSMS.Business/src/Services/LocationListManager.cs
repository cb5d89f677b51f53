/*
 * Serves a server-mode list of product locations and filters it by a name search. The list runs
 * over a Session of its own, opened on the application's data layer. Call getLocationListSource
 * before setting searchText or calling reload, because only that method creates the source, which
 * is then reused.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model.Base;
using Galtefen.Framework.Business.Services;
using Galtefen.Framework.Business.Model;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services
{
    public class LocationListManager
    {
        Session _session;
        
        XPServerCollectionSource _xpsCats;


        string _searchText = "";


        public LocationListManager(AppSession s)
        {
            _session = new Session(s.dataLayer);
            
            

        }

        public XPServerCollectionSource getLocationListSource()
        {

            if (_xpsCats == null)
            {
                _xpsCats = new XPServerCollectionSource(this._session, typeof(ProductLocation));
                
            }



            return _xpsCats;

        }

        public string searchText
        {
            get { return _searchText; }
            // Wraps the text in wildcards, so "dock" becomes "%dock%" and matches any name that
            // contains it.
            set { _searchText = value; _xpsCats.FixedFilterCriteria = CriteriaOperator.Parse("name LIKE ?", "%" + _searchText + "%"); }
        }


        public void reload()
        {
            _xpsCats.Reload();
        }
    }
}
