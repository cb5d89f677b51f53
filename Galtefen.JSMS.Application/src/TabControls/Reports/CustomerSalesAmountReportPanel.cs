/*
 * Lists the fulfilled invoices of the chosen period whose subtotal beats the amount in the spin
 * editor. refresh copies the editor's value into _amount before loading, and the grid's row source
 * runs customerSales with the period.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Customer;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System.Collections;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The customers' invoices of the period whose subtotal is over the chosen amount (the 017 model's
    /// fulfilled invoices as CustomerSalesVendor rows).
    /// </summary>
    public partial class CustomerSalesAmountReportPanel : DateRangeFilteredReportPanel
    {
        public CustomerSalesAmountReportPanel()
        {
            InitializeComponent();
            gridCustomerSales.rows = (from, to) => customerSales(from, to);
        }

        public override void refresh()
        {
            _amount = Convert.ToDecimal(seAmount.EditValue ?? 0m);
            base.refresh();
            refreshControl(gridCustomerSales);
        }

        private decimal _amount;

        private void filter_Changed(object sender, EventArgs e)
        {
            // Edits made before the panel has a session are ignored, since customerSales needs
            // was.dataLayer.
            if (was != null)
            {
                refresh();
            }
        }

        private IList customerSales(DateTime from, DateTime to)
        {
            using (var uow = new UnitOfWork(was.dataLayer))
            {
                // Both period bounds are inclusive and the amount test is strict: with 100 set, a
                // 100.00 subtotal is left out and 100.01 is kept. The first ToList runs the query,
                // so the projection runs in memory while the unit of work is still open. A missing
                // creator gives id 0 and Unknown, and a missing customer gives id 0 and no name.
                return new XPQuery<Invoice>(uow)
                    .Where(inv => inv.fulfilledDate >= from && inv.fulfilledDate <= to
                        && inv.subTotal > _amount && inv.state == Invoice.InvoiceState.Fulfilled)
                    .ToList()
                    .Select(inv => new CustomerSalesVendor
                    {
                        fullName = inv.customer?.fullName,
                        invoiceNumber = inv.invoiceNumber,
                        amount = inv.subTotal,
                        associateId = inv.createdBy == null ? 0 : inv.createdBy.id,
                        salesAssociate = inv.createdBy?.Name ?? "Unknown",
                        customerId = inv.customer == null ? 0 : inv.customer.id
                    })
                    .ToList();
            }
        }
    }
}
