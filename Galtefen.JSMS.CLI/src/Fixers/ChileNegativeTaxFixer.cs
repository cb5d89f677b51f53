/*
 * Repairs negative tax on Chilean invoices in two passes. The first pass uses a short unit of work
 * to collect the ids of affected invoices. The second pass reloads each invoice in its own unit of
 * work, moves the tax and checks the result. Every step is echoed to the console, and invoice log
 * messages are added as it goes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Localization;

namespace Galtefen.JSMS.CLI.Fixers
{
    /// <summary>
    /// Repair for es-CL, the Chilean counterpart of NegativeTaxAmountFixer: on fulfilled invoices it
    /// zeroes negative tax on sale lines and moves the amount onto the single-quantity line with the
    /// highest tax. An invoice is saved only with commit, and only if its detail tax then sums to
    /// the invoice tax; without commit it only reports what it would change.
    /// </summary>
    public class ChileNegativeTaxFixer
    {
        private readonly IAppSession _appSession;
        private readonly ICharmCultureInfo _currentCulture;

        public ChileNegativeTaxFixer(IAppSession appSession, ICharmCultureInfo currentCulture)
        {
            _appSession = appSession;
            _currentCulture = currentCulture;
        }

        public void Run(bool commit)
        {
            if (_currentCulture.CultureString != "es-CL")
            {
                Console.WriteLine("I only work for Chile");
                return;
            }

            List<int> ids;
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Distinct keeps an invoice that has several bad lines from being processed more
                // than once.
                ids = (from d in uow.Query<InvoiceDetail>()
                       where d.taxAmount < 0 && d.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale && d.price > 0 && d.qty > 0
                             && d.Invoice.state == Invoice.InvoiceState.Fulfilled
                       select d.Invoice.id).Distinct().ToList();
            }

            Console.WriteLine("Found {0} Invoices with negative tax", ids.Count);

            foreach (var invoiceId in ids)
            {
                // Any continue leaves this using block without CommitChanges, so that invoice's
                // edits are not saved and the loop moves on.
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // First throws if the invoice no longer exists when it is reloaded.
                    var invoice = uow.Query<Invoice>().First(i => i.id == invoiceId);
                    Console.WriteLine("Invoice {0} {1}", invoice.id, invoice.invoiceNumber);

                    decimal totalToFix = 0.0m;
                    // This repeats the query's line conditions in memory. The fulfilled state was
                    // already checked when the ids were collected.
                    var wrongDetails = invoice.details.Where(d => d.taxAmount < 0 && d.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale && d.price > 0 && d.qty > 0).ToList();
                    foreach (var wrongDetail in wrongDetails)
                    {
                        Console.WriteLine("  Detail {0} tax {1} with qty {2}", wrongDetail.id, wrongDetail.taxAmount, wrongDetail.qty);
                        invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"CLNTFIXER BEFORE Detail {wrongDetail.id} - {wrongDetail.taxAmount} with qty {wrongDetail.qty}");
                        // For example, lines with tax -3 and -2 give a totalToFix of -5, and both
                        // lines become 0.
                        totalToFix += wrongDetail.taxAmount;
                        wrongDetail.comments = $"CLNTFIXER - TF {wrongDetail.taxAmount}";
                        wrongDetail.taxAmount = 0;
                    }

                    // The target is chosen after the zeroing and from lines of any type, so a
                    // zeroed line with qty 1 can still be picked if no other single-quantity line
                    // has higher tax.
                    var lineDetail = invoice.details.Where(d => d.qty == 1).OrderByDescending(d => d.taxAmount).FirstOrDefault();
                    if (lineDetail == null)
                    {
                        Console.WriteLine("  Can't fix: no single-quantity line");
                        continue;
                    }

                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"CLNTFIXER BEFORE Detail {lineDetail.id} - {lineDetail.taxAmount}");
                    lineDetail.comments = $"CLNTFIXER - TA {lineDetail.taxAmount}";
                    // A line at 10 with a totalToFix of -5 ends at 5. The move therefore leaves
                    // the sum of detail tax unchanged.
                    lineDetail.taxAmount += totalToFix;
                    Console.WriteLine("  Detail {0} tax now {1}", lineDetail.id, lineDetail.taxAmount);

                    var taxTotal = invoice.details.Sum(d => d.taxAmount);
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"CLNTFIXER DONE taxTotal - {taxTotal} / amount = {invoice.tax}");
                    // The move does not change the sum, so this check passes only if the details
                    // already summed to invoice.tax before the fix.
                    if (taxTotal != invoice.tax)
                    {
                        Console.WriteLine("  Can't fix: detail tax {0} <> invoice tax {1}", taxTotal, invoice.tax);
                        continue;
                    }

                    if (!commit)
                    {
                        Console.WriteLine("  Not saved (run with --commit)");
                        continue;
                    }

                    // The zeroed lines, the adjusted line and their comments are saved together in
                    // one commit.
                    uow.CommitChanges();
                    Console.WriteLine("  Fixed");
                }
            }
        }
    }
}
