/*
 * Console check that the daily store performance report matches figures rebuilt from the invoice
 * list view. Test runs this single comparison and passes its result up. Report rows run from a
 * fixed start date to today, and fulfilled invoices are grouped by fulfilment day. Each such day
 * needs a report row whose combined ticket counts and totals equal that day's invoice count and
 * subtotal sum.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.ReportViews;
using System.Diagnostics;

namespace Galtefen.JSMS.Business.Database.Tests
{
    public class StoreDailyPerformanceProcTests
    {
        IDataLayer _dl;
        public StoreDailyPerformanceProcTests(IDataLayer dl)
        {
            _dl = dl;
        }

        public bool Test()
        {
            Console.WriteLine("Running StoreDailyPerformanceProc Tests");
            if (!CompareResultsWithRptInvoiceView()) { return false; }
            
            return true;
        }

        /// <summary>
        /// Checks the daily proc against the invoice list view for each fulfilled date. The method
        /// returns false when any date does not match, and the mismatches are written to the console.
        /// </summary>
        public bool CompareResultsWithRptInvoiceView()
        {
            Console.WriteLine("\tCompareWithRptInvoiceView");
            var provider = ServiceLocator.Resolve<SalesReportDataProvider>();
            provider.dataLayer = this._dl;
            Stopwatch sw = Stopwatch.StartNew();
            Console.WriteLine("\t\tQuerying proc");
            var repProc = provider.getStorePerformanceReportDaily(new DateTime(2010,1,1), DateTime.Now.Date);
            Console.WriteLine("\t\t{0} Recs in {1}ms", repProc.Count(), sw.ElapsedMilliseconds);

            var Fail = false; // Success if everything is false


            using (var unitOfWork = new UnitOfWork(this._dl))
            {
                Console.WriteLine("\t\tQuerying rpt view");
                sw.Restart();
                // Only invoices that have a fulfilled date and are in the Fulfilled state count.
                // Grouping on the Date part puts every time of one day together, so three invoices
                // on one day make a group whose count is 3.
                var invoices = unitOfWork.Query<RptInvoiceListView>().Where(r => r.fulfilledDate != null && r.state == (int)Invoice.InvoiceState.Fulfilled).GroupBy(r => r.fulfilledDate.Date).ToList();
                Console.WriteLine("\t\t{0} Recs in {1}ms", invoices.Count(), sw.ElapsedMilliseconds);
                sw.Restart();

                // Only days that have invoices are visited, so a report row with no matching
                // invoice day never causes a failure.
                foreach (var invoiceReport in invoices.OrderBy(r => r.Key))
                {
                    // Rows are matched on the date alone, and times are ignored.
                    var procReportRow = repProc.FirstOrDefault(rec => rec.ReportDate.Date == invoiceReport.Key.Date);
                    if (procReportRow == null) {
                        Fail = true;
                        Console.WriteLine("\t\tFail: Have report date {0} invoice list but not in proc", invoiceReport.Key.Date);
                        continue;
                    }
                    // The report splits each day into Tickets and nonRASTickets, and their sum
                    // must equal the invoice count. For example, 5 plus 2 against 7 invoices
                    // passes.
                    if (procReportRow.Tickets+procReportRow.nonRASTickets != invoiceReport.Count()) {
                        Fail = true;
                        Console.WriteLine("\t\tFail: ReportDate {0} Tickets Don't Match proc has {1} / {2} list has {3}", procReportRow.ReportDate, procReportRow.Tickets, procReportRow.nonRASTickets, invoiceReport.Count());

                    }
                    // Money follows the same rule: Total plus nonRASTotals must equal the sum of
                    // subTotal for that day.
                    if (procReportRow.Total+procReportRow.nonRASTotals != invoiceReport.Sum(x => x.subTotal))
                    {
                        Fail = true;
                        Console.WriteLine("\t\tFail: ReportDate {0} SubTotals Don't Match {1} / {2} list has {3}", procReportRow.ReportDate, procReportRow.Tickets, procReportRow.nonRASTickets, invoiceReport.Sum(x => x.subTotal));

                    }
                }
            }
            if (!Fail)
            {
                // The printed time covers only the comparison loop, because the stopwatch was
                // restarted after the view query.
                Console.WriteLine("\tAll Good in {0}ms", sw.ElapsedMilliseconds);

            }

            return !Fail;
        }
    }
}
