/*
 * Data provider contract for sales reporting, with a settable XPO data layer. It gives totals, key
 * figures and breakdowns by employee, vendor, department, classification, product and payment
 * method, mostly over a start and end date. Some methods return lists that are already built;
 * others return IQueryable results, which a caller can still filter before they run.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public interface ISalesReportDataProvider
    {
        List<KPI> getIxmezoSalesKPI(DateTime _fromDate, DateTime _toDate);

        string GetFirstInvoiceNumber(DateTime fromDate, DateTime toDate);

        string GetLastInvoiceNumber(DateTime fromDate, DateTime toDate);

        IList<KPIBreakDown> getIxmezoSalesKPIByEmployee(DateTime _fromDate, DateTime _toDate);

        List<ReportTop3Associates> getTop3SalesAssociates();

        List<InvoiceAging> getVoidOrParkedInvoices(DateTime _fromDate, DateTime _toDate);

        List<OutOfTownSales> getInvoicesForOutOfTownSales(DateTime _fromDate, DateTime _toDate);

        List<ReportGreaterThan5K> getInvoiceForMonth(DateTime _fromDate, DateTime _toDate);

        int GetTotalInvoices(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Two overloads: product sales history over all dates, or only between two dates.
        /// </summary>
        IQueryable<ProductSalesHistoryModel> getSalesForProduct(int productId);
        IQueryable<ProductSalesHistoryModel> getSalesForProduct(DateTime startDate, DateTime endDate, int productId);

        /// <summary>
        /// vendorId defaults to 0 and ignoreReturns to false, so a call that omits them passes
        /// those values.
        /// </summary>
        List<ReportEmployeeTotal> getSalesByEmployee(DateTime startDate, DateTime endDate, bool allowNegatives, int vendorId = 0,
            bool ignoreReturns = false);

        IQueryable<InvoiceDetail> getGiftCardSalesDetails(DateTime startDate, DateTime endDate);

        IQueryable<InvoiceDetail> getSalesDetails(DateTime startDate, DateTime endDate);

        List<ReportEmployeeSaleDetail> getEmployeeSalesDetail(int userId, DateTime startDate, DateTime endDate);

        List<ReportVendorSalesDetailItem> getSalesForVendor(int vendorId, DateTime startDate, DateTime endDate);

        IEnumerable<SalesByClassificationReport> GetSalesByClassificationReport(DateTime startDate, DateTime endDate, int classificationId);

        /// <summary>
        /// Sits beside GetTotalSales and GetTotalReturns, which take the same date range.
        /// </summary>
        decimal GetTotalSalesWithoutReturns(DateTime startDate, DateTime endDate);

        List<ReportVendorSalesTotal> getSalesByVendorSummary(DateTime startDate, DateTime endDate, bool allowNegatives);

        IList<ReportPaymentSummary> getPaymentMethodTotals(DateTime startDate, DateTime endDate);

        IList<GiftCardActivity> getGiftCardActivity(DateTime startDate, DateTime endDate);

        GiftCardSummary getGiftCardSummary(DateTime startDate, DateTime endDate);

        List<ProductVendor> getAllVendors();

        /// <summary>
        /// Returns object, as getBackOrdersPending does, so callers must cast the result; it is the
        /// only method here that also takes an AppSession.
        /// </summary>
        object getCreditCardProcessingSummary(DateTime _fromDate, DateTime _toDate, AppSession _session);

        /// <summary>
        /// Takes a current and a previous pair of dates, as getEmployeePivotSales does for
        /// employees.
        /// </summary>
        List<ReportVendorCurrentAndPreviousSalesTotal> getPivotSales(DateTime startDate, DateTime endDate, DateTime previousStartDate, DateTime previousEndDate);

        List<ReportEmployeeCurrentAndPreviousSalesTotal> getEmployeePivotSales(DateTime startDate, DateTime endDate, DateTime previousStartDate, DateTime previousEndDate);

        /// <summary>
        /// Each include flag is paired with an id, vendor first and department second.
        /// </summary>
        List<SalesByDepartment> getSalesForDepartments(DateTime startDate, DateTime endDate, bool includeVendor, int vendorId, bool includeDept, int deptId);

        List<ProductDepartment> getAllDepartments();

        object getBackOrdersPending(DateTime startDate, DateTime endDate);
        
        IEnumerable<PaymentsByType> getPaymentsByType(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Settable XPO IDataLayer, the only data-access member of this contract.
        /// </summary>
        IDataLayer dataLayer { get; set; }

        decimal GetTotalReturns(DateTime startDate, DateTime endDate);

        decimal GetTotalTaxCollected(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Payment totals are split across two methods, one for a single card brand and one for
        /// everything else.
        /// </summary>
        decimal GetTotalPaymentsCashCheckCreditExceptDiners(DateTime startDate, DateTime endDate);

        decimal GetTotalPaymentsDiners(DateTime startDate, DateTime endDate);

        IEnumerable<InvoicePayment> GetPostedPayments(DateTime startDate, DateTime endDate);
        decimal GetTotalGiftCertificatesSold(DateTime startDate, DateTime endDate);
        decimal GetTotalSales(DateTime startDate, DateTime endDate);

        (decimal taxRate, decimal secondaryTaxRate) GetDefaultTaxRates();
    }
}
