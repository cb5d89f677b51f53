/*
 * Sets the cost on invoice product details back to their product's current cost for invoices
 * fulfilled within a date range. ResetCosts selects the matching invoices and passes each one to
 * ResetCostsToCurrentValuesForInvoice, which writes log entries on the invoice and changes each
 * cost that differs. Changes are saved only when commit is true. Otherwise the unit of work is
 * disposed without saving, so the call only writes NLog messages about what would change.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Invoices
{
    public class InvoiceCostResetService
    {
        private IAppSession _appSession;

        public InvoiceCostResetService(IAppSession appSession)
        {
            this._appSession = appSession;
        }
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public void ResetCosts(DateTime startDate, DateTime endDate, bool commit)
        {
            _logger.Info(string.Format("Resetting costs for invoices from {0} to {1}  / (commit = {2})", startDate, endDate, commit));

            using (var uow = _appSession.BeginUnitOfWork())
            {
                var invoices = (from i in uow.Query<Invoice>()
                                where (i.fulfilledDate.Date >= startDate.Date && i.fulfilledDate.Date <= endDate.Date)
                                select i);

                foreach (var invoice in invoices)
                {
                    ResetCostsToCurrentValuesForInvoice(invoice);
                }
                if (commit == true)
                {
                    _logger.Info("Committing Changes.");
                    uow.CommitChanges();
                }
            }
        }

        public void ResetCostsToCurrentValuesForInvoice(Invoice invoice)
        {
            // The start and end entries are added even when no cost changes, and they are saved
            // only with the rest of the commit.
            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "--- Costs being reset");
            // Only Product widget details are checked, and a detail with no product is left
            // unchanged.
            foreach (var invDet in invoice.details.Where(dt => dt.widgetType == InvoiceDetail.WidgetType.Product))
            {
                if (invDet.product != null && invDet.product.cost != invDet.cost)
                {
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, string.Format("     For detail id {0} product {1} cost changing from {2} to {3}", invDet.id, invDet.product.styleNumber, invDet.cost, invDet.product.cost));
                    _logger.Info(string.Format("     Invoice {0} detail id {1} product {2} cost changing from {3} to {4}", invDet.Invoice.invoiceNumber, invDet.id, invDet.product.styleNumber, invDet.cost, invDet.product.cost));
                    // Costs are copied only when they differ, so equal costs produce no log line.
                    invDet.cost = invDet.product.cost;
                }
            }
            invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "--- Cost Reset Completed");
        }
    }
}
