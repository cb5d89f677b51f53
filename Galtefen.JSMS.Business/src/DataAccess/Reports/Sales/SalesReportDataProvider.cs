/*
 * Supplies sales report data by opening a short-lived XPO UnitOfWork over dataLayer for each call
 * and returning lists or values built from it. Most methods filter invoices or the RptIxmezoKPI
 * view by a date range, then project rows into report objects. Some shaping happens in memory
 * after ToList or ToArray: alphanumeric ordering, grouping by seller and category, and excluding
 * one billing state. Instances made through getInstance take their data layer from the session.
 * getTop3SalesAssociates builds on getSalesByEmployee for the current day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Model.ReportViews;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using static Galtefen.JSMS.Business.Helpers.EmailHelper;
using ImpuestosBolivianos;
using static Galtefen.JSMS.Business.Model.Invoice;
using Galtefen.JSMS.Business.Model.Admin.Security;
using NLog;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    /// <summary>
    /// This class provides data for report objects in the sales subsystem.
    /// </summary>
    public partial class SalesReportDataProvider :
        ReportDataProvider, ISalesReportDataProvider
    {
        private readonly IAppSession _appSession;

        #region Reports
        #region Factory method.

        /// <summary>
        /// Sets dataLayer from the session after construction, because the constructor only stores
        /// the session and every query here opens its UnitOfWork on dataLayer.
        /// </summary>
        public static SalesReportDataProvider getInstance(AppSession sess)
        {
            return new SalesReportDataProvider(sess) { dataLayer = sess.dataLayer };
        }

        #endregion
        #region Ctor

        public SalesReportDataProvider(IAppSession appSession)
        {
            _appSession = appSession;
        }

        #endregion
        #region Public methods.
        /// <summary>
        /// Returns the rates of a TaxTable flagged defaultRate, or (0, 0) when none is flagged. If
        /// several rows are flagged, FirstOrDefault picks one with no ordering applied.
        /// </summary>
        public (decimal taxRate, decimal secondaryTaxRate) GetDefaultTaxRates()
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                var taxTable = uow.Query<TaxTable>().FirstOrDefault(tt => tt.defaultRate);

                return taxTable != null ? (taxTable.rate, taxTable.SecondaryTaxRate) : (0, 0);
            }
        }
        /// <summary>
        /// Compares only the date parts, so both ends are whole days. A _toDate late in the morning
        /// still includes rows fulfilled that evening.
        /// </summary>
        public List<KPI> getIxmezoSalesKPI(DateTime _fromDate, DateTime _toDate)
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                var xPQuery = new XPQuery<RptIxmezoKPI>(uow);

                var rp = xPQuery
                   .Where(kpi => kpi.fulfilledDate.Date >= _fromDate.Date && kpi.fulfilledDate.Date <= _toDate.Date)
                   .Select(kpi => new KPI{
                       name = kpi.name,
                       fulfilledDate = kpi.fulfilledDate,
                       total = kpi.total,
                       qty = kpi.qty,
                   }).ToList();

                return rp;
            }
        }

        /// <summary>
        /// Only invoices with FinalNumberAssigned count. The numbers are loaded with ToList so that
        /// AlphanumComparator orders them in memory rather than the database's string ordering.
        /// Returns null when no invoice matches.
        /// </summary>
        public string GetFirstInvoiceNumber(DateTime fromDate, DateTime toDate)
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                var result = uow.Query<Invoice>().Where(i => i.createdTime.Date >= fromDate.Date)
                    .Where(i => i.createdTime.Date <= toDate.Date).Where(i => i.FinalNumberAssigned)
                    .Select(i => i.invoiceNumber).ToList().OrderBy(i => i, new AlphanumComparator()).FirstOrDefault();

                return result;
            }
        }

        /// <summary>
        /// Uses the same date-part filter and final-number rule as GetFirstInvoiceNumber, but sorts
        /// descending so that the greatest number by AlphanumComparator is returned. Returns null
        /// when nothing matches.
        /// </summary>
        public string GetLastInvoiceNumber(DateTime fromDate, DateTime toDate)
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                var result = uow.Query<Invoice>().Where(i => i.createdTime.Date <= toDate.Date)
                    .Where(i => i.createdTime.Date >= fromDate.Date).Where(i => i.FinalNumberAssigned)
                    .Select(i => i.invoiceNumber).ToList().OrderByDescending(i => i, new AlphanumComparator()).FirstOrDefault();

                return result;
            }
        }


        /// <summary>
        /// Unlike getIxmezoSalesKPI, this compares full timestamps, so a _toDate at midnight leaves
        /// out the rest of that day. Matching rows are loaded with ToArray and grouped in memory.
        /// Each distinct soldBy value, including null, yields one KPIBreakDown.
        /// </summary>
        public IList<KPIBreakDown> getIxmezoSalesKPIByEmployee(DateTime _fromDate, DateTime _toDate)
        {
            IList<KPIBreakDown> ixmezoKPIBreakDown = new List<KPIBreakDown>();

            using (var uow = new UnitOfWork(dataLayer))
            {
                var xPQuery = new XPQuery<RptIxmezoKPI>(uow);

                // Group by employee
                var employeeGroup = xPQuery
                    .Where(kpi => kpi.fulfilledDate >= _fromDate && kpi.fulfilledDate <= _toDate)
                    .ToArray()
                    .GroupBy(kpi => kpi.soldBy).ToArray();

                foreach (var g in employeeGroup)
                {
                    // A null seller still gets a row, with an empty userName, so unattributed
                    // sales stay in the totals.
                    var _kpi = new KPIBreakDown{   
                        user = g.Key,
                        userName = g.Key == null ? "" : g.Key.Name
                    };
                    ixmezoKPIBreakDown.Add(_kpi);

                    #region Group by Category

                    // Each seller's rows are split by category name, and each group's qty and
                    // total are summed into that seller's fields.
                    var groups = g.GroupBy(cats => cats.name);

                    foreach (var grp in groups)
                    {
                        // Each named case assigns, and category names must match exactly.
                        // Every unmatched name adds to the same Other fields, so all unknown
                        // categories are summed together.
                        switch (grp.Key)
                        {
                            // GroupBy yields one group per distinct name, so each named case runs
                            // at most once per seller and plain assignment loses nothing.
                            case "Moments Gold":
                                _kpi.unitsMomentsGold = grp.Sum(c => c.qty);
                                _kpi.totalMomentsGold = grp.Sum(c => c.total);
                                break;
                            case "Compose":
                                _kpi.unitsCompose = grp.Sum(c => c.qty);
                                _kpi.totalCompose = grp.Sum(c => c.total);
                                break;
                            case "Love Pods":
                                _kpi.unitsLovePods = grp.Sum(c => c.qty);
                                _kpi.totalLovePods = grp.Sum(c => c.total);
                                break;
                            case "Moments Silver and Other":
                                _kpi.unitsMomentsSilver = grp.Sum(c => c.qty);
                                _kpi.totalMomentsSilver = grp.Sum(c => c.total);
                                break;
                            case "Moments Bracelets & Necklaces":
                                _kpi.unitsMomentsBracelets = grp.Sum(c => c.qty);
                                _kpi.totalMomentsBracelets = grp.Sum(c => c.total);
                                break;
                            case "Necklace Concepts":
                                _kpi.unitsNecklaceConcepts = grp.Sum(c => c.qty);
                                _kpi.totalNecklaceConcepts = grp.Sum(c => c.total);
                                break;
                            case "Liquid Silver":
                                _kpi.unitsLiquidSilver = grp.Sum(c => c.qty);
                                _kpi.totalLiquidSilver = grp.Sum(c => c.total);
                                break;
                            case "Watches":
                                _kpi.unitsWatches = grp.Sum(c => c.qty);
                                _kpi.totalWatches = grp.Sum(c => c.total);
                                break;
                            case "Stories":
                                _kpi.unitsStories = grp.Sum(c => c.qty);
                                _kpi.totalStories = grp.Sum(c => c.total);
                                break;
                            default:
                                _kpi.unitsOther += grp.Sum(c => c.qty);
                                _kpi.totalOther += grp.Sum(c => c.total);
                                break;
                        }
                    }
                    #endregion
                }
            }

            return ixmezoKPIBreakDown;
        }

        public List<ReportTop3Associates> getTop3SalesAssociates()
        {
            List<ReportTop3Associates> accTemp = new List<ReportTop3Associates>();
            // Takes today's per-employee totals and relies on the order of the returned list. The
            // first three entries are treated as the top three.
            List<ReportEmployeeTotal> temp = getSalesByEmployee(DateTime.Now.BeginningOfDay(), DateTime.Now.EndOfDay(), true);
            // With fewer than three employees the result is empty rather than partial. For
            // example, two entries give an empty list.
            if (temp.Count > 2)
            {
                for (int i = 0; i < 3; i++)
                {
                    accTemp.Add(new ReportTop3Associates(temp[i].userName, temp[i].total));
                }
            }

            return accTemp;
        }

        /// <summary>
        /// Returns every invoice whose state is not Fulfilled and whose createdTime, compared as a
        /// full timestamp, falls within the range.
        /// </summary>
        public List<InvoiceAging> getVoidOrParkedInvoices(DateTime _fromDate, DateTime _toDate)
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                var xPQuery = new XPQuery<Invoice>(uow);

                // Comments and parked comments are joined with a single space. The associate shows
                // as "Online" when modifiedBy has an empty Name, and state is exposed as its
                // integer value.
                var rp = xPQuery.Where(inv => inv.state != InvoiceState.Fulfilled && inv.createdTime >= _fromDate && inv.createdTime <= _toDate)
                   .Select(inv => new InvoiceAging{
                        invoiceNumber = inv.invoiceNumber,
                        total = inv.total,
                        lastModifiedDate = inv.modifiedTime,
                        createdDate = inv.createdTime,
                        comments = (inv.comments + " " + inv.ParkedComments),
                        salesAssociateName = ((inv.modifiedBy.Name != "") ? inv.modifiedBy.Name : "Online"),
                        state = (int)inv.state,
                        id = inv.id
                    }).ToList();

                return rp;
            }
        }

        /// <summary>
        /// Lists fulfilled sale invoices with zero tax, a positive total and a non-empty billing
        /// state name, using the fulfilledDate timestamp for the range.
        /// </summary>
        public List<OutOfTownSales> getInvoicesForOutOfTownSales(DateTime _fromDate, DateTime _toDate)
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                var xPQuery = new XPQuery<Invoice>(uow);

                // The "Florida" exclusion runs in memory after the first ToList, as an exact
                // ordinal comparison. A zero-tax sale billed to "Georgia" is kept, "Florida" is
                // dropped, and "florida" or "FL" would be kept.
                var invoices = xPQuery.Where(invTrans => invTrans.fulfilledDate >= _fromDate && invTrans.fulfilledDate <= _toDate && invTrans.tax == 0.00m && invTrans.total > 0 && invTrans.invoiceType == InvoiceType.Sale && invTrans.state == InvoiceState.Fulfilled && !string.IsNullOrEmpty(invTrans.billingAddress.state.name))
                                .Select(invTrans => new OutOfTownSales {
                                    invoiceNumber = invTrans.invoiceNumber,
                                    total = invTrans.total,
                                    lastName = invTrans.customer.lastName,
                                    fulfilledDate = invTrans.fulfilledDate,
                                    state = invTrans.billingAddress.state.name,
                                    invoiceId = invTrans.id
                                }).ToList().Where(lst => lst.state != "Florida").ToList();

                return invoices;
            }
        }
        #endregion
        #endregion // Reports
    }
}
