/*
 * Builds two sales reports from XPO data reached through the shared dataLayer. The first loads
 * invoices fulfilled in a date range and prefetches their payments and details. It flattens them
 * into one row per payment, with customer, currency and return-reference data. The second takes
 * rows from getEmployeePerformanceReport and filters them. It ranks employees on netSales, ads,
 * upt and aur, turns each rank into points that ties share, and ranks employees again on the
 * summed points. Every ranking step writes into the same list of EmployeeRanking objects, so each
 * stage depends on fields filled by the stages before it.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using static Galtefen.JSMS.Business.Model.InvoiceDetail;
using static Galtefen.JSMS.Business.Model.InvoicePayment;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {

    public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider {

        /// <summary>
        /// Returns one row per non-null payment. An invoice with three payments gives three rows
        /// that repeat its invoice fields and totals, and an invoice with no payments gives no row.
        /// </summary>
        public IEnumerable<RUAPaymentInvoiceDetailReportModel> GetRUAInvoiceDetailReport(DateTime startDate, DateTime endDate, bool paymentDetailed) {
            Session session = new Session(dataLayer);
            List<RUAPaymentInvoiceDetailReportModel> list = new List<RUAPaymentInvoiceDetailReportModel>();
            // Both bounds compare whole dates, so the range includes every time of day on
            // startDate and endDate. For a range from the 1st to the 3rd, an invoice fulfilled at
            // 23:59 on the 3rd is kept.
            IList<Invoice> invoices = session.Query<Invoice>().Where(i => i.fulfilledDate.Date >= startDate.Date && i.fulfilledDate.Date <= endDate.Date).ToList();
            // Loading both collections for all invoices at once lets the loops below read payments
            // and details without a query per invoice.
            session.PreFetch(invoices, "payments");
            session.PreFetch(invoices, "details");

            foreach (Invoice inv in invoices) {
                foreach (InvoicePayment p in inv.payments) {
                    if (p != null) {
                        RUAPaymentInvoiceDetailReportModel model = new RUAPaymentInvoiceDetailReportModel {
                            InvoiceNumber = inv.invoiceNumber,
                            FulfilledDate = inv.fulfilledDate,
                            Type = inv.invoiceTypeAsString,
                            State = inv.stateAsString,
                            SubTotal = inv.subTotal,
                            Total = inv.total,
                            ControlNumber = inv.ControlNumber,
                            PaymentType = p.methodDescription,
                            Amount = p.amount,
                            FullPathName = p.TenderType.FullPathName
                        };
                        // Optional references are copied only when present, and the row's fields
                        // stay unset otherwise. The address needs both a customer and a primary
                        // address.
                        if (inv.createdBy != null)
                            model.CreatedBy = inv.createdBy.Name;
                        if (inv.customer != null) {
                            model.CustomerName = inv.customer.fullName;
                            model.CustomerIdentification = inv.customer.ClientId;
                            if (inv.customer.primaryAddress != null) {
                                model.CustomerAddress = inv.customer.primaryAddress.address1;
                            }
                        }
                        // The foreign currency code, amount and rate are filled only for payments
                        // flagged as foreign currency.
                        if (p.ForeignCurrency) {
                            model.ForeignCurrencyCode = p.ForeignCurrencyCode;
                            model.ForeignCurrencyAmount = p.ForeignCurrencyAmount;
                            model.ForeignCurrencyExchangeRate = p.ForeignCurrencyExchangeRate;
                        }

                        // Return lines that point back to a detail on another invoice identify the
                        // invoices this one credits. Duplicates are removed, so two return lines
                        // from invoice 1001 and one from 1005 give "1001,1005". The value depends
                        // only on the invoice, so each of its payment rows carries the same list.
                        // It stays unset when there are no such lines.
                        var CreditNotesDetails = inv.details.Where(det => det.invoiceDetailType == InvoiceDetailType.Return && det.refInvoiceDetail != null);
                        var affectedInvoices = CreditNotesDetails.Select(det => det.refInvoiceDetail.Invoice.invoiceNumber).Distinct().ToArray();
                        if (affectedInvoices.Any()) {
                            model.AffectedInvoices = string.Join(",", affectedInvoices);
                        }

                        list.Add(model);
                    }
                }

            }
            return list;
        }

        /// <summary>
        /// Ranks employees on four measures and combines them into a total ranking. The minimum
        /// filters by netSales only when it is greater than zero. InActiveEmployees decides whether
        /// inactive rows are kept.
        /// </summary>
        public IEnumerable<EmployeeRanking> getEmployeeRankings(DateTime startDate, DateTime endDate, bool InActiveEmployees, int minimum) {

            using (UnitOfWork unitOfWork = new UnitOfWork(dataLayer)) {

                IEnumerable<EmployeePerformanceReport> ranking = this.getEmployeePerformanceReport(startDate, endDate, false, false);
                // This projection is lazy, and each enumeration would build new EmployeeRanking
                // objects until a ToList below fixes them.
                IEnumerable<EmployeeRanking> employeeRankings = ranking.Where(r => !r.InActive).Select(rs => new EmployeeRanking { employee = rs.UserId, name = rs.Name, netSales = rs.CommissionTotal, ads = rs.Ads, upt = rs.Upt, aur = rs.Aur });

                // When inactive employees are wanted, the filtered query is replaced by one over
                // every row of the report.
                if (InActiveEmployees) {
                    employeeRankings = null;
                    employeeRankings = ranking.Select(rs => new EmployeeRanking { employee = rs.UserId, name = rs.Name, netSales = rs.CommissionTotal, ads = rs.Ads, upt = rs.Upt, aur = rs.Aur });
                }


                // A minimum of zero or less applies no netSales filter. Otherwise only employees
                // with netSales at or above it are ranked.
                if (minimum > 0) {
                    employeeRankings = employeeRankings.Where(x => x.netSales >= minimum).ToList();
                }

                // ToList makes the objects stable, so the rank and point values written through
                // ElementAt below stay on the same instances that are returned.
                employeeRankings = employeeRankings.OrderByDescending(x => x.ads).ToList();

                for (int n = 0; n < employeeRankings.Count(); n++) {
                    employeeRankings.ElementAt(n).adsRanking = n + 1;

                }

                // Equal values share a rank and the next value skips the shared places. For
                // example, ads of 50, 50 and 40 rank 1, 1 and 3.
                var rankAds = employeeRankings.GroupBy(s => s.ads).OrderByDescending(group => group.Key).SelectMany((group, index) => group.Select(s => new { Name = s.name, Total = s.ads, UserId = s.employee, Rank = employeeRankings.Count(x => x.ads > s.ads) + 1 }));
                // FirstOrDefault updates only the first entry with a given id, so writing ranks
                // back relies on each employee id appearing once in the list.
                foreach (var rankAdsL in rankAds) {
                    employeeRankings.FirstOrDefault(s => s.employee == rankAdsL.UserId).adsRanking = rankAdsL.Rank;
                }

                // upt, aur and netSales are ranked the same way as ads, with equal values sharing
                // the highest place.
                var rankUpts = employeeRankings.GroupBy(s => s.upt).OrderByDescending(group => group.Key).SelectMany((group, index) => group.Select(s => new { Name = s.name, Total = s.upt, UserId = s.employee, Rank = employeeRankings.Count(x => x.upt > s.upt) + 1 }));
                foreach (var rankUptsL in rankUpts) {
                    employeeRankings.FirstOrDefault(s => s.employee == rankUptsL.UserId).uptRanking = rankUptsL.Rank;
                }

                var rankAurs = employeeRankings.GroupBy(s => s.aur).OrderByDescending(group => group.Key).SelectMany((group, index) => group.Select(s => new { Name = s.name, Total = s.aur, UserId = s.employee, Rank = employeeRankings.Count(x => x.aur > s.aur) + 1 }));
                foreach (var rankAursL in rankAurs) {
                    employeeRankings.FirstOrDefault(s => s.employee == rankAursL.UserId).aurRanking = rankAursL.Rank;
                }

                var rankSales = employeeRankings.GroupBy(s => s.netSales).OrderByDescending(group => group.Key).SelectMany((group, index) => group.Select(s => new { Name = s.name, Total = s.netSales, UserId = s.employee, Rank = employeeRankings.Count(x => x.netSales > s.netSales) + 1 }));
                foreach (var rankSalesL in rankSales) {
                    employeeRankings.FirstOrDefault(s => s.employee == rankSalesL.UserId).salesRanking = rankSalesL.Rank;
                }

                // Each query keeps only values held by more than one employee. They run lazily
                // when looped below, after all four rank fields are set, so they see the final
                // rankings.
                var tieSales = employeeRankings.GroupBy(r => r.netSales).Where(g => g.Count() > 1).Select(g => new { Key = g.Key, Count = g.Count(), MinRanking = g.Min(min => min.salesRanking) });
                var tieAds = employeeRankings.GroupBy(r => r.ads).Where(g => g.Count() > 1).Select(g => new { Key = g.Key, Count = g.Count(), MinRanking = g.Min(min => min.adsRanking) });
                var tieUpt = employeeRankings.GroupBy(r => r.upt).Where(g => g.Count() > 1).Select(g => new { Key = g.Key, Count = g.Count(), MinRanking = g.Min(min => min.uptRanking) });
                var tieAur = employeeRankings.GroupBy(r => r.aur).Where(g => g.Count() > 1).Select(g => new { Key = g.Key, Count = g.Count(), MinRanking = g.Min(min => min.aurRanking) });

                // Every employee in a tied group gets the group size as its duplicate count.
                // Employees with a unique value keep whatever the field already held.
                foreach (var tie in tieSales) {
                    foreach (var dup in employeeRankings.Where(r => r.netSales == tie.Key)) {
                        employeeRankings.FirstOrDefault(p => p.employee == dup.employee).saleDuplicate = tie.Count;
                    }
                }
                // Take N employees, a rank r and a duplicate count d, and let a = N+1-r and b =
                // a-d. Points are (a(a+1)/2 - b(b+1)/2)/d, which is the sum of places a down to
                // b+1 averaged over the tied group. With d of 1 this is just a. For N=4 and
                // netSales of 50, 50, 50 and 40, the three tied at rank 1 share places 4, 3 and 2
                // and get (10-1)/3 = 3. The last employee, alone at rank 4, gets 1.
                for (int n = 0; n < employeeRankings.Count(); n++) {
                    employeeRankings.ElementAt(n).salePoints = ((employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).salesRanking) * (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).salesRanking + 1) / 2 - (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).salesRanking - employeeRankings.ElementAt(n).saleDuplicate) * (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).salesRanking - employeeRankings.ElementAt(n).saleDuplicate + 1) / 2) / employeeRankings.ElementAt(n).saleDuplicate;
                }

                foreach (var tie in tieAds) {
                    foreach (var dup in employeeRankings.Where(r => r.ads == tie.Key)) {
                        employeeRankings.FirstOrDefault(p => p.employee == dup.employee).adsDuplicate = tie.Count;
                    }
                }
                // ads points use the same formula with the ads rank and duplicate count, and upt
                // and aur follow below the same way.
                for (int n = 0; n < employeeRankings.Count(); n++) {
                    employeeRankings.ElementAt(n).adsPoints = ((employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).adsRanking) * (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).adsRanking + 1) / 2 - (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).adsRanking - employeeRankings.ElementAt(n).adsDuplicate) * (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).adsRanking - employeeRankings.ElementAt(n).adsDuplicate + 1) / 2) / employeeRankings.ElementAt(n).adsDuplicate;
                }

                foreach (var tie in tieUpt) {
                    foreach (var dup in employeeRankings.Where(r => r.upt == tie.Key)) {
                        employeeRankings.FirstOrDefault(p => p.employee == dup.employee).uptDuplicate = tie.Count;
                    }
                }
                for (int n = 0; n < employeeRankings.Count(); n++) {
                    employeeRankings.ElementAt(n).uptPoints = ((employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).uptRanking) * (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).uptRanking + 1) / 2 - (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).uptRanking - employeeRankings.ElementAt(n).uptDuplicate) * (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).uptRanking - employeeRankings.ElementAt(n).uptDuplicate + 1) / 2) / employeeRankings.ElementAt(n).uptDuplicate;
                }

                foreach (var tie in tieAur) {
                    foreach (var dup in employeeRankings.Where(r => r.aur == tie.Key)) {
                        employeeRankings.FirstOrDefault(p => p.employee == dup.employee).aurDuplicate = tie.Count;
                    }
                }
                for (int n = 0; n < employeeRankings.Count(); n++) {
                    employeeRankings.ElementAt(n).aurPoints = ((employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).aurRanking) * (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).aurRanking + 1) / 2 - (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).aurRanking - employeeRankings.ElementAt(n).aurDuplicate) * (employeeRankings.Count() + 1 - employeeRankings.ElementAt(n).aurRanking - employeeRankings.ElementAt(n).aurDuplicate + 1) / 2) / employeeRankings.ElementAt(n).aurDuplicate;
                }

                // Each employee's total is the plain sum of the four point values, so every
                // measure carries equal weight.
                for (int n = 0; n < employeeRankings.Count(); n++) {
                    employeeRankings.ElementAt(n).totalPoints = employeeRankings.ElementAt(n).salePoints + employeeRankings.ElementAt(n).adsPoints + employeeRankings.ElementAt(n).uptPoints + employeeRankings.ElementAt(n).aurPoints;
                }

                // The returned list is ordered from highest to lowest total points.
                employeeRankings = employeeRankings.OrderByDescending(x => x.totalPoints).ToList();

                for (int n = 0; n < employeeRankings.Count(); n++) {
                    employeeRankings.ElementAt(n).totalRanking = n + 1;
                }

                // Totals are ranked densely, so employees with equal totals
                // share a rank.
                var rankT = employeeRankings.GroupBy(s => s.totalPoints).OrderByDescending(group => group.Key).SelectMany((group, index) => group.Select(s => new { Name = s.name, Total = s.totalPoints, UserId = s.employee, Rank = index + 1 }));
                foreach (var rankTL in rankT) {
                    employeeRankings.FirstOrDefault(s => s.employee == rankTL.UserId).totalRanking = rankTL.Rank;
                }

                // Returns the materialized list in total-points order, with every rank and point
                // field filled by the steps above.
                return employeeRankings;
            }
        }

    }
}
