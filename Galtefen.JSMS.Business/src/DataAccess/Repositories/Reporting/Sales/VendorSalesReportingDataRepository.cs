/*
 * Builds a query over fulfilled invoice lines for one vendor's sales detail report.
 * GetSalesForVendorDetail keeps product and custom line items by state, fulfilled-date range and
 * vendor. It projects each into the nested ReportVendorSalesDetailItem, using an empty vendor name
 * and a split/none seller when a reference is missing. The query is returned unexecuted and runs
 * against the repository's session when the caller enumerates it.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Repositories.Reporting.Sales
{
    public class VendorSalesReportingDataRepository : Repository
    {
        public VendorSalesReportingDataRepository(IDataLayer dataLayer) : base(dataLayer) { }

        /// <summary>
        /// Both bounds compare calendar dates only, so an end date of the 5th at 09:00 still
        /// includes lines fulfilled at 23:00 that day. A vendorId of 0 also matches every custom
        /// line item, and a line with no product vendor gets VendorId 0 and an empty VendorName.
        /// </summary>
        public IQueryable<ReportVendorSalesDetailItem> GetSalesForVendorDetail(int vendorId, DateTime startDate, DateTime endDate)
        {
            // Date range in this method are meant to be based in dates
            // Datatype for start and End Date comes as datetime, 

            return new XPQuery<InvoiceDetail>(XpoSession)
                .Where(det => (det.widgetType == InvoiceDetail.WidgetType.Product || det.widgetType == InvoiceDetail.WidgetType.CustomLineItem) &&
                                det.Invoice.state == Invoice.InvoiceState.Fulfilled &&
                                det.Invoice.fulfilledDate.Date >= startDate.Date &&
                                det.Invoice.fulfilledDate.Date <= endDate.Date &&
                                (det.product.vendor.id == vendorId || (vendorId == 0 && det.widgetType == InvoiceDetail.WidgetType.CustomLineItem))
                )
                .Select(det => new ReportVendorSalesDetailItem
                {
                    Id = det.id,
                    VendorId = det.product.vendor != null ? det.product.vendor.id : 0,
                    VendorName = det.product.vendor != null ? det.product.vendor.name : "",
                    Cost = det.cost,
                    Price = det.price,
                    Qty = det.qty,
                    Total = det.total,
                    DateSold = det.Invoice.fulfilledDate,
                    ProductId = det.product.id,
                    ProductDescript = det.description,
                    ProductStyleNum = det.product.styleNumber,
                    SoldBy = det.Invoice.soldBy != null ? det.Invoice.soldBy.UserName : "split/none"
                });
        }

        public class ReportVendorSalesDetailItem
        {
            public int Id { get; set; }
            public int VendorId { get; set; }
            public string VendorName { get; set; }
            public int ProductId { get; set; }
            public string ProductStyleNum { get; set; }
            public string ProductDescript { get; set; }
            public DateTime DateSold { get; set; }
            public decimal Cost { get; set; }
            public decimal Price { get; set; }
            public decimal Total { get; set; }
            public int Qty { get; set; }
            public string SoldBy { get; set; }
        }
    }
}
