/*
 * Lists the fulfilled invoice lines of the chosen period whose product belongs to the vendor
 * picked in the lookup. initialize fills the lookup, refresh copies the picked id into _vendorId,
 * and customerSales filters on that field.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.DataAccess.Reports.Customer;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System.Collections;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The customers who bought the chosen vendor's products in the period, one row per invoice line
    /// (the 017 model's fulfilled invoice lines as CustomerSalesVendor rows).
    /// </summary>
    public partial class CustomerVendorReportPanel : DateRangeFilteredReportPanel
    {
        public CustomerVendorReportPanel()
        {
            InitializeComponent();
            gridCustomerVendor.rows = (from, to) => customerSales(from, to);
        }

        public override void refresh()
        {
            // With no vendor picked, the id falls back to 0, and the query then filters on vendor
            // id 0.
            _vendorId = Convert.ToInt32(lkVendor.EditValue ?? 0);
            base.refresh();
            refreshControl(gridCustomerVendor);
        }

        private int _vendorId;

        public override void initialize()
        {
            // The lookup is filled before base.initialize, which starts the picker and leads to
            // the first refresh, so the vendor list is in place by then; ValueMember id makes
            // EditValue the vendor's id.
            lkVendor.Properties.DataSource = SalesReportDataProvider.getInstance(was).getAllVendors();
            lkVendor.Properties.ValueMember = "id";
            lkVendor.Properties.DisplayMember = "name";
            base.initialize();
        }

        private void filter_Changed(object sender, EventArgs e)
        {
            if (was != null)
            {
                refresh();
            }
        }

        private IList customerSales(DateTime from, DateTime to)
        {
            using (var uow = new UnitOfWork(was.dataLayer))
            {
                // amount is the line's price, not the invoice total, so one invoice with three of
                // the vendor's lines gives three rows. The first ToList runs the query, and the
                // projection runs in memory inside the unit of work.
                return new XPQuery<InvoiceDetail>(uow)
                    .Where(d => d.Invoice.fulfilledDate >= from && d.Invoice.fulfilledDate <= to
                        && d.Invoice.state == Invoice.InvoiceState.Fulfilled && d.product.vendor.id == _vendorId)
                    .ToList()
                    .Select(d => new CustomerSalesVendor
                    {
                        fullName = d.Invoice.customer?.fullName,
                        invoiceNumber = d.Invoice.invoiceNumber,
                        vendorId = _vendorId,
                        vendorName = d.product.vendor.name,
                        styleNumber = d.product.styleNumber,
                        amount = d.price,
                        associateId = d.Invoice.createdBy == null ? 0 : d.Invoice.createdBy.id,
                        salesAssociate = d.Invoice.createdBy?.Name ?? "Unknown",
                        customerId = d.Invoice.customer == null ? 0 : d.Invoice.customer.id
                    })
                    .ToList();
            }
        }
    }
}
