/*
 * Console check that the employee performance report is consistent with itself and with the daily
 * store report. A provider from the service locator is pointed at the given data layer, and both
 * reports cover the same range from a fixed start to today. Each employee's commission total must
 * equal regular plus split sales. The summed daily store totals are then compared with the summed
 * regular and split sales.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System.Diagnostics;

namespace Galtefen.JSMS.Business.Database.Tests
{

    public class EmployeePerformanceReportTests
    {
        IDataLayer _dl;
        public EmployeePerformanceReportTests(IDataLayer dl)
        {
            _dl = dl;
        }

        public bool Test()
        {
            Console.WriteLine("Running EmployeePerformanceReports Tests");
            if (!TotalsAddUp()) { return false; }
            return true;
        }

        public bool TotalsAddUp()
        {
            Console.WriteLine("\tTotalsAddUp");
            var provider = ServiceLocator.Resolve<SalesReportDataProvider>();
            // The data layer is set before any query, so the provider reads through the test's
            // data layer.
            provider.dataLayer = this._dl;
            Stopwatch sw = Stopwatch.StartNew();
            Console.WriteLine("\t\tQuerying proc");
            var rept = provider.getEmployeePerformanceReport(new DateTime(2010,1,1), DateTime.Now.Date, false, false);
            Console.WriteLine("\t\t{0} Recs in {1}ms", rept.Count(), sw.ElapsedMilliseconds);

            Boolean Fail = false; // Success if everything is false
            foreach (var p in rept)
            {
                if (p.CommissionTotal != (p.RegularSales + p.SplitSales)) {
                    Console.WriteLine("\t\tFail: {0} doesn't match ", p.Name);
                    Fail = true;
                }
            }

            // A mismatch here is written to the console but leaves Fail unchanged, so it does not
            // change the return value.
            if (provider.getStorePerformanceReportDaily(new DateTime(2010, 1, 1), DateTime.Now.Date).Sum(s => s.Total) != rept.Sum(s => s.RegularSales + s.SplitSales)) {
                Console.WriteLine("\t\tFail: Totals don't match up");
            }

            if (Fail) { return false; } 
            Console.WriteLine("\tAllGood");
            return true;
        }
    }
}
