/*
 * Builds the sales report rows that compare two date ranges, plus the per-line department
 * listings. The vendor and employee pivots each fetch one summary for the current range and one
 * for the previous range. They merge the two by id into a single row per vendor or employee, then
 * fill in the derived change figures in a final pass. The department listing picks one of four
 * filters from its two flags and projects each reportable sale line into a flat row. Each method
 * that queries the store opens its own UnitOfWork on dataLayer and turns the results into lists
 * before that unit is disposed.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider {

        /// <summary>
        /// Returns one row per nonzero vendor id found in either range. A vendor found only in the
        /// current range keeps its previous fields at their defaults, and a vendor found only in
        /// the previous range keeps its current fields at their defaults. The later arithmetic
        /// therefore treats the missing side as that default.
        /// </summary>
        public List<ReportVendorCurrentAndPreviousSalesTotal> getPivotSales(DateTime startDate, DateTime endDate, DateTime previousStartDate, DateTime previousEndDate) {
            var reportList = new List<ReportVendorCurrentAndPreviousSalesTotal>();
            var vendorData = getSalesByVendorSummary(startDate, endDate, true);
            var vendorPreviousData = getSalesByVendorSummary(previousStartDate, previousEndDate, true);
            vendorPreviousData.Sum(d => d.totalSales);
            foreach (var item in vendorData) {
                // Rows with vendor id zero are left out here and again in the previous-range pass,
                // so they never reach the report.
                if (item.vendorId != 0) {
                    var currentAndPrevious = new ReportVendorCurrentAndPreviousSalesTotal();
                    currentAndPrevious.vendorId = item.vendorId;
                    currentAndPrevious.vendorName = item.vendorName;
                    currentAndPrevious.currentPercentCost = item.percentCost;
                    currentAndPrevious.currentPercentProfit = item.percentProfit;
                    currentAndPrevious.currentPercentSales = item.percentSales;
                    currentAndPrevious.currentTotalCost = item.totalCost;
                    currentAndPrevious.currentTotalProfit = item.totalProfit;
                    currentAndPrevious.currentTotalSales = item.totalSales;
                    currentAndPrevious.qtyCurrent = item.qty;
                    reportList.Add(currentAndPrevious);
                }
            }
            foreach (ReportVendorSalesTotal pRvst in vendorPreviousData) {
                // Each previous row is matched by a linear search on vendor id, so the merge costs
                // current rows times previous rows. If the current range held the same id twice,
                // only the first of those rows receives the previous figures.
                var cAndP = reportList.FirstOrDefault(c => c.vendorId == pRvst.vendorId);
                if (cAndP != null) {
                    cAndP.previousPercentCost = pRvst.percentCost;
                    cAndP.previousPercentProfit = pRvst.percentProfit;
                    cAndP.previousPercentSales = pRvst.percentSales;
                    cAndP.previousTotalCost = pRvst.totalCost;
                    cAndP.previousTotalProfit = pRvst.totalProfit;
                    cAndP.previousTotalSales = pRvst.totalSales;
                    cAndP.qtyPrevious = pRvst.qty;
                } else {
                    if (pRvst.vendorId != 0) {
                        cAndP = new ReportVendorCurrentAndPreviousSalesTotal();
                        cAndP.vendorId = pRvst.vendorId;
                        cAndP.vendorName = pRvst.vendorName;
                        cAndP.previousPercentCost = pRvst.percentCost;
                        cAndP.previousPercentProfit = pRvst.percentProfit;
                        cAndP.previousPercentSales = pRvst.percentSales;
                        cAndP.previousTotalCost = pRvst.totalCost;
                        cAndP.previousTotalProfit = pRvst.totalProfit;
                        cAndP.previousTotalSales = pRvst.totalSales;
                        cAndP.qtyPrevious = pRvst.qty;
                        reportList.Add(cAndP);
                    }
                }
            }
            // Runs after both passes, so every row gets the same derived fields whichever range it
            // came from. The year labels come only from the two start dates, so a range that
            // crosses a year end is labelled by its start year.
            foreach (ReportVendorCurrentAndPreviousSalesTotal cAndP in reportList) {
                cAndP.previousYear = previousStartDate.Year.ToString();
                cAndP.currentYear = startDate.Year.ToString();
                cAndP.netChange = cAndP.currentTotalSales - cAndP.previousTotalSales;
                cAndP.totalsalesDiff = cAndP.currentTotalSales - cAndP.previousTotalSales;
                // This is the previous figure as a percentage of the current one, not the size of
                // the change: current 200 and previous 150 give 150 * 100 / 200 = 75. A zero
                // current total gives 0 instead of dividing by zero. The profit and quantity
                // percentages below follow the same pattern.
                cAndP.totalsalesDiffPercent = cAndP.currentTotalSales != 0 ? cAndP.previousTotalSales * 100 / cAndP.currentTotalSales : 0;
                cAndP.totalprofitDiff = cAndP.currentTotalProfit - cAndP.previousTotalProfit;
                cAndP.totalprofitDiffPercent = cAndP.currentTotalProfit != 0 ? cAndP.previousTotalProfit * 100 / cAndP.currentTotalProfit : 0;
                cAndP.qtyDiff = cAndP.qtyCurrent - cAndP.qtyPrevious;
                cAndP.qtyDiffPercent = cAndP.qtyCurrent != 0 ? cAndP.qtyPrevious * 100 / cAndP.qtyCurrent : 0;
                if (cAndP.previousTotalSales != 0) {
                    // This is a fraction, not a percentage: current 150 and previous 100 give 50 /
                    // 100 = 0.5. A zero previous total gives 0, and that includes any vendor found
                    // only in the current range.
                    cAndP.percentChange = (cAndP.currentTotalSales - cAndP.previousTotalSales) / cAndP.previousTotalSales;
                } else {
                    cAndP.percentChange = 0.00M;
                }
            }
            return reportList;
        }

        /// <summary>
        /// Same merge as the vendor pivot, keyed by user id, except that user id zero is kept in
        /// the first pass and labelled Online Sales. Names are resolved against a user list loaded
        /// once inside the unit of work. The derived fields are filled after that unit is disposed
        /// and use only the in-memory list.
        /// </summary>
        public List<ReportEmployeeCurrentAndPreviousSalesTotal> getEmployeePivotSales(DateTime startDate, DateTime endDate, DateTime previousStartDate, DateTime previousEndDate) {
            var reportList = new List<ReportEmployeeCurrentAndPreviousSalesTotal>();
            var employeeData = getSalesByEmployee(startDate, endDate, true, 0, false);
            var employeePreviousData = getSalesByEmployee(previousStartDate, previousEndDate, true, 0, false);
            using (var uow = new UnitOfWork(dataLayer)) {
                // Loads every user's name and id once, so names are resolved in memory rather than
                // by a query per row. A user id that has sales but no matching user here gets a
                // null name.
                List<UserList> employeeList = new XPQuery<Galtefen.JSMS.Business.Model.Admin.Security.User>(uow).Select(usr => new UserList { name = usr.Name, id = usr.id }).ToList();
                foreach (ReportEmployeeTotal rvst in employeeData) {
                    var currentAndPrevious = new ReportEmployeeCurrentAndPreviousSalesTotal() {
                        employeeId = rvst.userId,
                        employeeName = rvst.userId != 0 ? employeeList.Where(usr => usr.id == rvst.userId).Select(usr => usr.name).FirstOrDefault() : "Online Sales",
                        currentTotalProfit = rvst.totalProfit,
                        currentTotalSales = rvst.total,
                        CurrentAverageTicket = rvst.averageTicket
                    };
                    reportList.Add(currentAndPrevious);
                }
                // Remembers the user-zero row touched in the previous-range pass so it can be
                // dropped after the merge. When the previous range has a user-zero entry, the
                // whole user-zero row leaves the report, current Online Sales figures included.
                // When only the current range has one, the row stays.
                ReportEmployeeCurrentAndPreviousSalesTotal noUserCandP = null;
                foreach (ReportEmployeeTotal pRvst in employeePreviousData) {
                    // Previous rows with no current match are added in the else branch, with their
                    // current fields left at their defaults.
                    var cAndP = reportList.FirstOrDefault(c => c.employeeId == pRvst.userId);
                    if (cAndP != null) {
                        cAndP.employeeId = cAndP.employeeId;
                        if (cAndP.employeeId != 0) {
                            cAndP.employeeName = employeeList.Where(usr => usr.id == cAndP.employeeId).Select(usr => usr.name).FirstOrDefault();
                        } else {
                            noUserCandP = cAndP;
                        }
                        cAndP.previousTotalProfit = pRvst.totalProfit;
                        cAndP.previousTotalSales = pRvst.total;
                        cAndP.previousAverageTicket = pRvst.averageTicket;
                    } else {
                        cAndP = new ReportEmployeeCurrentAndPreviousSalesTotal();
                        cAndP.employeeId = pRvst.userId;
                        if (pRvst.userId != 0) {
                            cAndP.employeeName = employeeList.Where(usr => usr.id == pRvst.userId).Select(usr => usr.name).FirstOrDefault();
                        } else {
                            noUserCandP = cAndP;
                        }
                        cAndP.previousTotalProfit = pRvst.totalProfit;
                        cAndP.previousTotalSales = pRvst.total;
                        cAndP.previousAverageTicket = pRvst.averageTicket;
                        reportList.Add(cAndP);
                    }
                }
                // Remove drops only the one row last stored in noUserCandP, matched by reference.
                if (noUserCandP != null) {
                    reportList.Remove(noUserCandP);
                }
            }

            // Reads only the fields already copied into the rows, so it does not need the disposed
            // unit of work. percentChange is the same fraction as in the vendor pivot, with 0 when
            // the previous total is zero.
            foreach (ReportEmployeeCurrentAndPreviousSalesTotal cAndP in reportList) {
                cAndP.previousYear = previousStartDate.Year.ToString();
                cAndP.currentYear = startDate.Year.ToString();
                cAndP.netChange = cAndP.currentTotalSales - cAndP.previousTotalSales;
                if (cAndP.previousTotalSales != 0) {
                    cAndP.percentChange = (cAndP.currentTotalSales - cAndP.previousTotalSales) / cAndP.previousTotalSales;
                } else {
                    cAndP.percentChange = 0.00M;
                }
            }
            return reportList;
        }


        /// <summary>
        /// Returns one row per reportable sale line in the range. vendorId and deptId are used only
        /// when their flag is true. With no flags every line is listed, with one flag the lines are
        /// filtered on that id, and with both flags a line must match both ids.
        /// </summary>
        public List<SalesByDepartment> getSalesForDepartments(DateTime startDate, DateTime endDate, bool includeVendor, int vendorId, bool includeDept,
            int deptId) {
            using (var uow = new UnitOfWork(dataLayer)) {
                if (!includeVendor && !includeDept) {
                    var salesByDepartment = from detail in DetailsReportableAsSalesInDateRange(uow, startDate, endDate)
                                            select new SalesByDepartment() {
                                                // This branch takes the sales associate from the
                                                // invoice's soldBy user, while the three filtered
                                                // branches take it from the line's createdBy user.
                                                // The same line can therefore show a different
                                                // associate depending on which flags are passed.
                                                CustomerName = detail.Invoice.customer.fullName,
                                                invoiceId = detail.Invoice.id,
                                                invoiceNumber = detail.Invoice.invoiceNumber,
                                                price = detail.price,
                                                productId = detail.product.id,
                                                qty = detail.qty,
                                                salesAssociate = detail.Invoice.soldBy.Name,
                                                styleNumber = detail.product.styleNumber,
                                                title = detail.product.title,
                                                total = detail.total,
                                                vendorName = detail.product.vendor.name,
                                                fulfilledDate = detail.Invoice.fulfilledDate
                                            };
                    // ToList runs the query while the unit of work is still open; the returned
                    // rows hold values copied into SalesByDepartment, not persistent objects.
                    return salesByDepartment.ToList();
                }
                if (includeDept && !includeVendor) {
                    // Only the department id is tested here; the vendorId argument is ignored in
                    // this branch.
                    var salesByVendor = from detail in DetailsReportableAsSalesInDateRange(uow, startDate, endDate)
                                        where detail.product.department.id == deptId
                                        select new SalesByDepartment() {
                                            CustomerName = detail.Invoice.customer.fullName,
                                            invoiceId = detail.Invoice.id,
                                            invoiceNumber = detail.Invoice.invoiceNumber,
                                            price = detail.price,
                                            productId = detail.product.id,
                                            qty = detail.qty,
                                            salesAssociate = detail.createdBy.Name,
                                            styleNumber = detail.product.styleNumber,
                                            title = detail.product.title,
                                            total = detail.total,
                                            vendorName = detail.product.vendor.name,
                                            fulfilledDate = detail.Invoice.fulfilledDate
                                        };

                    return salesByVendor.ToList();
                }
                if (!includeDept && includeVendor) {
                    // Only the vendor id is tested here; the deptId argument is ignored in this
                    // branch.
                    var salesByVendor = from detail in DetailsReportableAsSalesInDateRange(uow, startDate, endDate)
                                        where detail.product.vendor.id == vendorId
                                        select new SalesByDepartment() {
                                            CustomerName = detail.Invoice.customer.fullName,
                                            invoiceId = detail.Invoice.id,
                                            invoiceNumber = detail.Invoice.invoiceNumber,
                                            price = detail.price,
                                            productId = detail.product.id,
                                            qty = detail.qty,
                                            salesAssociate = detail.createdBy.Name,
                                            styleNumber = detail.product.styleNumber,
                                            title = detail.product.title,
                                            total = detail.total,
                                            vendorName = detail.product.vendor.name,
                                            fulfilledDate = detail.Invoice.fulfilledDate

                                        };

                    return salesByVendor.ToList();
                }
                // Reached only when both flags are true, because the three earlier branches cover
                // every other combination.
                var departmentSales = from detail in DetailsReportableAsSalesInDateRange(uow, startDate, endDate)
                                      where detail.product.vendor.id == vendorId && detail.product.department.id == deptId
                                      select new SalesByDepartment() {
                                          CustomerName = detail.Invoice.customer.fullName,
                                          invoiceId = detail.Invoice.id,
                                          invoiceNumber = detail.Invoice.invoiceNumber,
                                          price = detail.price,
                                          productId = detail.product.id,
                                          qty = detail.qty,
                                          salesAssociate = detail.createdBy.Name,
                                          styleNumber = detail.product.styleNumber,
                                          title = detail.product.title,
                                          total = detail.total,
                                          vendorName = detail.product.vendor.name,
                                          fulfilledDate = detail.Invoice.fulfilledDate
                                      };

                return departmentSales.ToList();
            }
        }

        /// <summary>
        /// Returns every department sorted by name. The list is built before the unit of work is
        /// disposed, so the returned objects belong to a session that is closed once this method
        /// returns.
        /// </summary>
        public List<ProductDepartment> getAllDepartments() {
            using (var uow = new UnitOfWork(dataLayer)) {
                var departments = new XPQuery<ProductDepartment>(uow);
                return (from departments1 in departments
                        select departments1).OrderBy(v => v.name).ToList();
            }
        }
    }
}
