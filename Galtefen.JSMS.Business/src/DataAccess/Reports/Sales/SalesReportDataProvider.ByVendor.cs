/*
 * Builds a per-vendor sales summary for fulfilled invoices in a date range. One database query
 * groups product and custom line items by vendor and sums sales, cost and quantity. The rows are
 * then adjusted in memory: negative figures are optionally zeroed, and each row gets its share of
 * overall sales, cost and profit.
 */
using AutoMapper;
using DevExpress.XtraEditors;
using DotLiquid;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Xpo;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using static Galtefen.JSMS.Business.Model.Invoice;
using Amazon.S3.Model;
using Renci.SshNet.Common;
using Galtefen.CharmSysCloud.Dto;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
	public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider {

		public List<ReportVendorSalesTotal> getSalesByVendorSummary(DateTime startDate, DateTime endDate, bool allowNegatives) {

			using (UnitOfWork session = new UnitOfWork(this.dataLayer)) {

				// Dates are compared by calendar day, so both ends of the range are inclusive
				// whatever their time parts. Custom lines are labelled "[Custom Line]". Products
				// without a vendor group under an empty name with id 0 and zero linear inches, and
				// their per-linear-inch figures become 0 instead of dividing by zero.
				List<ReportVendorSalesTotal> salesSummaryByVendor = new XPQuery<InvoiceDetail>(session).Where(det =>
					(det.widgetType == InvoiceDetail.WidgetType.Product || det.widgetType == InvoiceDetail.WidgetType.CustomLineItem)
					&& det.Invoice.state == Invoice.InvoiceState.Fulfilled
					&& det.Invoice.fulfilledDate.Date >= startDate.Date
					&& det.Invoice.fulfilledDate.Date <= endDate.Date
				).GroupBy(det => new {
					vendorName = det.widgetType == InvoiceDetail.WidgetType.CustomLineItem ? "[Custom Line]" : (det.product.vendor == null ? "" : det.product.vendor.name),
					vendorId = det.product.vendor == null ? 0 : det.product.vendor.id,
					vendorLI = det.product.vendor == null ? 0 : det.product.vendor.linearInch ?? 0
				}).Select(grpd => new ReportVendorSalesTotal() {
					vendorId = grpd.Key.vendorId,
					vendorName = grpd.Key.vendorName,
					totalSales = grpd.Sum(g => g.total),
					totalCost = grpd.Sum(g => g.cost * g.qty),
					totalProfit = grpd.Sum(g => g.total) - grpd.Sum(g => g.cost * g.qty),
					linearInch = grpd.Key.vendorLI,
					salesPerLinearInch = grpd.Key.vendorLI != 0 ? grpd.Sum(g => g.total) / grpd.Key.vendorLI : 0,
					profitPerLinearInch = grpd.Key.vendorLI == 0 ? 0 : (grpd.Sum(g => g.total) - grpd.Sum(g => g.cost * g.qty)) / grpd.Key.vendorLI,
					qty = grpd.Sum(g => g.qty)
				}).ToList();

				// Overall totals are taken before negatives are zeroed, so with allowNegatives
				// false the shares need not add to 1. For example, sales of 300, 100 and -50 give
				// an overall 350, and the shares 300/350 and 100/350 add to about 1.14.
				decimal overallSales = salesSummaryByVendor.Sum(l => l.totalSales);
				decimal overallCost = salesSummaryByVendor.Sum(l => l.totalCost);
				decimal overallProfit = salesSummaryByVendor.Sum(l => l.totalProfit);

				// Each field is clamped on its own, so a clamped row may no longer satisfy profit
				// = sales - cost, and the per-linear-inch figures keep their computed values.
				if (!allowNegatives) {
					foreach (ReportVendorSalesTotal rVendorSales_noNeg in salesSummaryByVendor.Where(i => i.totalSales < 0).ToList()) {
						rVendorSales_noNeg.totalSales = 0;
					}
					foreach (ReportVendorSalesTotal rVendorSales_noNeg in salesSummaryByVendor.Where(i => i.totalCost < 0).ToList()) {
						rVendorSales_noNeg.totalCost = 0;
					}
					foreach (ReportVendorSalesTotal rVendorSales_noNeg in salesSummaryByVendor.Where(i => i.totalProfit < 0).ToList()) {
						rVendorSales_noNeg.totalProfit = 0;
					}
					foreach (ReportVendorSalesTotal rVendorSales_noNeg in salesSummaryByVendor.Where(i => i.qty < 0).ToList()) {
						rVendorSales_noNeg.qty = 0;
					}
				}

				foreach (ReportVendorSalesTotal reportVendorSales in salesSummaryByVendor) {
					// A share is set only when its overall total is positive, which avoids
					// dividing by zero and otherwise leaves the field untouched.
					if (overallCost > 0) {
						reportVendorSales.percentCost = reportVendorSales.totalCost / overallCost;
					}
					if (overallProfit > 0) {
						reportVendorSales.percentProfit = reportVendorSales.totalProfit / overallProfit;
					}
					if (overallSales > 0) {
						reportVendorSales.percentSales = (reportVendorSales.totalSales) / overallSales;
					}
				}

				return salesSummaryByVendor;
			}
		}
	}
}
