/*
 * Reads one month's goal performance from two stored procedures, one row for the store and one row
 * per employee. Each call opens and disposes its own Session on the injected data layer and sends
 * the fiscal-calendar flag as 1 or 0.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Goals
{
    public class GoalsRepository
    {
        IDataLayer _dataLayer;
        public Session XpoSession { get; set; }
        public GoalsRepository(IDataLayer dataLayer)
        {
            _dataLayer = dataLayer;
        }

        public StoreGoalPerformanceModel GetStoreResults(int month, int year, bool useFiscalCalendar)
        {
            using var session = new Session(_dataLayer);
            // Returns null when the procedure yields no row.
            return session.GetObjectsFromSproc<StoreGoalPerformanceModel>("GetStorePerformanceForMonthYear", month, year, useFiscalCalendar ? 1 : 0).FirstOrDefault();
        }

        public IEnumerable<EmployeePerformanceReport> GetEmployeeResults(int month, int year, bool useFiscalCalendar)
        {
            using var session = new Session(_dataLayer);
            // ToList reads every row before the session is disposed at method end; a lazy sequence
            // would be read after disposal.
            return session.GetObjectsFromSproc<EmployeePerformanceReport>("GetEmployeePerformanceForMonthYear", month, year, useFiscalCalendar ? 1 : 0).ToList();
        }
    }
}
