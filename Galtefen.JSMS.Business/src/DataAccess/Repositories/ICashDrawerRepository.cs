/*
 * Returns the cash drawers that can be controlled, as a sequence.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.DataAccess.Repositories
{
    public interface ICashDrawerRepository
    {
        IEnumerable<CashDrawer> GetControllableCashDrawers();

    }
}
