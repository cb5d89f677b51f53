/*
 * Repository that reads cash drawers through the shared lazy session of the base Repository.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.DataAccess.Repositories
{
    public class CashDrawerRepository : Repository, ICashDrawerRepository
    {
        public CashDrawerRepository(IDataLayer dataLayer) : base(dataLayer)
        {

        }

        /// <summary>
        /// Returns a deferred query, so the IsControllable filter runs only when the caller
        /// enumerates it.
        /// </summary>
        public IEnumerable<CashDrawer> GetControllableCashDrawers()
        {
            return XpoSession.Query<CashDrawer>().Where(d => d.IsControllable == true);
        }

        
    }
}
