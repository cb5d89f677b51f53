/*
 * Builds a per-employee sales report for fulfilled invoices whose fulfilled date falls within the
 * given day range. Commission rows give each commission user a percentage-weighted sales and
 * profit total, and one extra "unknown" row sums physical-product lines that carry no commission.
 * Further grouped queries add invoice count and average ticket per seller, units sold per
 * commission user and clocked hours per employee, each matched onto the rows by user name.
 * Regular-sales figures from getEmployeePerformanceReport are matched by user id instead, and the
 * rows come back ordered by total, highest first.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Employee;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using AutoMapper;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.ServiceModel;
using LoveSeat;
using System.Data;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider
    {
        /// <summary>
        /// vendorId 0 means every vendor and ignoreInvoiceTypeReturn drops Return invoices; the
        /// invoice-count query and the clock query take no vendor filter, so those figures cover
        /// all vendors.
        /// </summary>
        public List<ReportEmployeeTotal> getSalesByEmployee(DateTime startDate, DateTime endDate, bool allowNegatives, int vendorId = 0, bool ignoreInvoiceTypeReturn = false)
        {
            // Every query below reads through this one unit of work, which is disposed when the
            // report is returned.
            using (UnitOfWork uow = new UnitOfWork(dataLayer))
            {

                // Fetched before the queries; its rows are only used at the end to fill
                // RegularSales by user id.
                var rpRegularSales = getEmployeePerformanceReport(startDate, endDate, false, false);

                // A commission row adds its line total times its percentage, so a 200 line at 0.5
                // gives that user 100, and with cost 30 and qty 4 a profit of (200 - 120) * 0.5 =
                // 40.
                var q1 = (from commission in new XPQuery<InvoiceDetailCommission>(uow)
                          where commission.invoiceDetail.Invoice.state == Invoice.InvoiceState.Fulfilled
                          && commission.invoiceDetail.widgetType == InvoiceDetail.WidgetType.Product
                          && commission.invoiceDetail.product.productType == ProductType.Physical
                          && commission.invoiceDetail.Invoice.state == Invoice.InvoiceState.Fulfilled
                          && commission.invoiceDetail.Invoice.fulfilledDate.Date >= startDate.Date
                          && commission.invoiceDetail.Invoice.fulfilledDate.Date <= endDate.Date
                          && (vendorId == 0 || commission.invoiceDetail.product.vendor.id == vendorId)
                          && (!ignoreInvoiceTypeReturn || commission.invoiceDetail.Invoice.invoiceType != Invoice.InvoiceType.Return)
                          group commission by new { userName = (commission.commissionUser.Name ?? ""), userId = (commission.commissionUser.id) } into grpd
                          select new ReportEmployeeTotal()
                          {
                              // A null user name becomes "" here, and this name is the key that
                              // the later lookups match on.
                              userName = grpd.Key.userName,
                              userId = grpd.Key.userId,
                              total = grpd.Sum(g => g.invoiceDetail.total * g.percentage),
                              totalProfit = grpd.Sum(g => (g.invoiceDetail.total - (g.invoiceDetail.cost * g.invoiceDetail.qty)) * g.percentage)

                          }).ToList();

                //get details with no commission
                var q2 = new XPQuery<InvoiceDetail>(uow).Where(detail => detail.widgetType == InvoiceDetail.WidgetType.Product
                && detail.product.productType == ProductType.Physical && detail.Invoice.state == Invoice.InvoiceState.Fulfilled
                && detail.Invoice.fulfilledDate.Date >= startDate.Date
                && detail.Invoice.fulfilledDate.Date <= endDate.Date && detail.commission.Count() == 0
                && (vendorId == 0 || detail.product.vendor.id == vendorId)
                && (!ignoreInvoiceTypeReturn || detail.Invoice.invoiceType != Invoice.InvoiceType.Return));


                // These lines are only summed into the "unknown" row below.
                var sales = q2.ToList();

                // Grouped by the invoice's soldBy name rather than the commission user; avg is the
                // mean invoice subTotal for that seller.
                var q3 = (from invoice in new XPQuery<Invoice>(uow)
                          where invoice.state == Invoice.InvoiceState.Fulfilled
                          && invoice.fulfilledDate.Date >= startDate.Date
                          && invoice.fulfilledDate.Date <= endDate.Date
                          && invoice.soldBy != null
                          && (!ignoreInvoiceTypeReturn || invoice.invoiceType != Invoice.InvoiceType.Return)
                          group invoice by new { userName = (invoice.soldBy.Name) } into grpd
                          select new { userName = grpd.Key.userName, cnt = grpd.Count(), avg = grpd.Average(a => a.subTotal) }).ToList();


                //how many sales of items for each ppl
                var q4 = (from idc in new XPQuery<InvoiceDetailCommission>(uow)
                          where idc.invoiceDetail.Invoice.state == Invoice.InvoiceState.Fulfilled
                          && idc.invoiceDetail.Invoice.fulfilledDate.Date >= startDate.Date
                          && idc.invoiceDetail.Invoice.fulfilledDate.Date <= endDate.Date
                          && idc.invoiceDetail.Invoice.soldBy != null
                          && idc.invoiceDetail.widgetType == InvoiceDetail.WidgetType.Product
                          && idc.invoiceDetail.product.productType == ProductType.Physical
                          && (vendorId == 0 || idc.invoiceDetail.product.vendor.id == vendorId)
                          && (!ignoreInvoiceTypeReturn || idc.invoiceDetail.Invoice.invoiceType != Invoice.InvoiceType.Return)
                          group idc by new { userName = (idc.commissionUser.Name) } into grpd
                          select new { userName = grpd.Key.userName, cnt = grpd.Sum(a => a.invoiceDetail.qty) }).ToList();

                //add each persons hours worked
                var endExclusive = endDate.Date.AddDays(1);
                // Only entries that start on or after startDate's midnight and end before the day
                // after endDate are counted, so shifts crossing either edge are left out.
                var q5 = (from ets in new XPQuery<ClockEntry>(uow)
                          where ets.StartTimeStamp >= startDate.Date && ets.EndTimeStamp < endExclusive
                          group ets by new { userName = (ets.Employee.Name) } into grpd
                          select new { userName = grpd.Key.userName, hours = grpd.Sum(e => e.TotalMinutes / 60) }).ToList();


                var rep = q1.ToList();

                // This row has no userId set, and later lookups match it only to data whose user
                // name is "unknown".
                rep.Add(new ReportEmployeeTotal()
                {
                    userName = "unknown",
                    total = sales.Sum(d => d.total),
                    totalProfit = sales.Sum(g => g.total - (g.cost * g.qty)),

                });


                var q3Array = q3.ToArray();

                var q4List = q4.ToList();

                var q5List = q5.ToList();

                // Clamping runs before the per-hour step, so salesPerHours uses the clamped total
                // while totalProfit and profitPerHour stay unclamped.
                if (!allowNegatives)
                {
                    foreach (ReportEmployeeTotal r in rep.Where(i => i.total < 0).ToList())
                    {
                        r.total = 0;
                    }
                }

                foreach (ReportEmployeeTotal r in rep)
                {
                    // Lookup by name takes the first match, so two users sharing a name get the
                    // same figures.
                    var item = q3Array.FirstOrDefault(invoice => invoice.userName == r.userName);

                    if (item != null)
                    {
                        r.averageTicket = item.avg;
                        r.numInvoices = item.cnt;

                    }

                }

                foreach (ReportEmployeeTotal r in rep)
                {
                    var item = q4List.FirstOrDefault(invoice => invoice.userName == r.userName);

                    if (item != null)
                    {
                        // Needs numInvoices from the previous loop: 30 units over 12 invoices
                        // gives an averageUnit of 2.5, and a user with no matched invoices gets 0
                        // instead of a division by zero.
                        decimal tc = Convert.ToDecimal(r.numInvoices);
                        decimal au = tc != 0 ? Convert.ToDecimal(item.cnt) / tc : 0;

                        r.averageUnit = au;
                        r.totalUnits = item.cnt;

                    }
                }


                foreach (ReportEmployeeTotal r in rep)
                {
                    var item = q5List.FirstOrDefault(emp => emp.userName == r.userName);

                    if (item != null)
                    {
                        decimal totalSold = Convert.ToDecimal(r.total);
                        // Hours become a whole number here; when that is 0 the per-hour fields
                        // keep their defaults, and 40 hours with a total of 2000 gives 50 sales
                        // per hour.
                        int hours = Convert.ToInt32(item.hours);

                        if (hours > 0)
                        {
                            r.salesPerHours = totalSold / hours;

                            r.profitPerHour = r.totalProfit / hours;
                        }

                    }
                }





                // Users absent from the performance report get RegularSales 0.
                if (rep != null && rpRegularSales != null)
                {
                    rep.ForEach(x =>
                    {
                        var _emprep = rpRegularSales.Where(e => e.UserId == x.userId);
                        x.RegularSales = (_emprep != null && _emprep.Count() > 0) ? _emprep.First().RegularSales : 0;
                    });
                }

                // Sorting happens last, so the "unknown" row lands wherever its total places it.
                return rep.OrderByDescending(p => p.total).ToList();
            }
        }
    }
}
