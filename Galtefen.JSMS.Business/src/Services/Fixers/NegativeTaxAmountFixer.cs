/*
 * Repairs fulfilled sale invoices within a fixed fulfilled-date window whose sale lines have a
 * positive price and quantity but negative tax. FixIt collects their invoice ids in one unit of
 * work, then opens each invoice in its own unit of work. There it zeroes those line taxes and adds
 * their sum to the qty-1 line with the highest tax. It commits only when the line taxes again
 * total the invoice tax. Each step is logged to NLog and to the invoice's own log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Localization;

namespace Galtefen.JSMS.Business.Services.Fixers {
public class NegativeTaxAmountFixer {
    
    private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

    private IAppSession _appSession;
    private ICharmCultureInfo _currentCulture;
    
    public NegativeTaxAmountFixer(IAppSession session, ICharmCultureInfo currentCulture) {

        _appSession = session;
        _currentCulture = currentCulture;
        
    }

    public void FixIt() {
        
        _logger.Info("Starting Up");
        
        // Only the exact culture string es-MX continues; every other culture returns before any
        // query runs.
        if (_currentCulture.CultureString != "es-MX") {
            _logger.Info("I only work for Mexico");
            return;
        }

        List<int> ids;
        
        using (var uow = _appSession.BeginUnitOfWork()) {
            // Yields one id per matching detail, so an invoice with two bad lines appears twice;
            // the Distinct below collapses them.
            ids = (from id in uow.Query<InvoiceDetail>() where id.taxAmount < 0 && id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale && id.price > 0 && id.qty > 0 && id.Invoice.state == Invoice.InvoiceState.Fulfilled && id.Invoice.fulfilledDate >= new DateTime(2018, 11, 10) && id.Invoice.fulfilledDate<= new DateTime(2018,11,28) select id.Invoice.id).ToList();
        }

        _logger.Info($"Found {ids.Count()} Invoices with issue... ");
        
        foreach (var invoiceDetailId in ids.Distinct()) {

            // Each invoice gets its own unit of work, so a skip below disposes only that invoice's
            // edits uncommitted and leaves the others untouched.
            using (var uow = _appSession.BeginUnitOfWork()) {

                _logger.Info($"Fixing {invoiceDetailId}");

                var invoice = uow.Query<Invoice>().First(i => i.id == invoiceDetailId);
                
                decimal totalToFix =   0.0m;
                
                // Repeats the line filter without the state and date checks, which already held
                // when this invoice id was collected.
                var wrongDetails = invoice.details.Where(id => id.taxAmount < 0).Where(id => id.invoiceDetailType==InvoiceDetail.InvoiceDetailType.Sale).Where(id=>id.price>0 && id.qty>0);
                
                foreach (var wrongDetail in wrongDetails) {
                
                    _logger.Info($"  Detail {wrongDetail.taxAmount} with qty {wrongDetail.qty}");
                    
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"NTAFIXER BEFORE Detail {wrongDetail.id} - {wrongDetail.taxAmount} with qty {wrongDetail.qty}");
                    
                    // taxAmount is the line's total tax, so it is moved as it stands. For example,
                    // -3.00 tax on qty 2 adds -3.00 to totalToFix.
                    totalToFix += wrongDetail.taxAmount;
                    wrongDetail.comments = $"NTAFIXER - TF {wrongDetail.taxAmount}";
                    wrongDetail.taxAmount = 0;
                    
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"NTAFIXER AFTER  Detail {wrongDetail.id} - {wrongDetail.taxAmount} with qty {wrongDetail.qty}");
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"NTAFIXER - D");
                    
                }


                // Zeroed lines now hold tax 0, so any qty-1 line with positive tax outranks them;
                // the target may be of any detail type.
                var lineDetail = invoice.details.Where(det=>det.qty==1).OrderByDescending(id => id.taxAmount).FirstOrDefault();

                // A target taxed below the amount to absorb is only warned about and is still
                // adjusted, e.g. 2.00 plus -3.00 leaves -1.00.
                if (lineDetail == null || lineDetail.taxAmount < Math.Abs(totalToFix))
                    _logger.Warn("  Can't Fix");

                if (lineDetail == null)
                    continue;
                
                _logger.Info($"   Total to fix {totalToFix}");
               
                _logger.Info($"   Updating tax amount for det {lineDetail.id} from {lineDetail.taxAmount} to ...");

                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"NTAFIXER BEFORE  Updating tax amount for det {lineDetail.id} from {lineDetail.taxAmount} to ...");

                lineDetail.comments = $"NTAFIXER - TA {lineDetail.taxAmount}";
                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"NTAFIXER AFTER  {lineDetail.taxAmount} ");
                // totalToFix is zero or negative, so this lowers the target's tax; for example
                // 10.00 plus -3.00 gives 7.00.
                lineDetail.taxAmount += totalToFix;
                
                _logger.Info($"   {lineDetail.taxAmount}");
                
               // Sums every line of any type. With lines of -3.00 and 10.00 and an invoice tax of
               // 7.00, the sum goes from 7.00 to 0.00 plus 7.00, so the check passes.
               var wfix = invoice.details.Sum(d => d.taxAmount);
                
                _logger.Info($"   tax total = {wfix}");
                _logger.Info($"   tax amount = {invoice.tax}");
                
                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, $"NTAFIXER DONE taxTotal - {wfix} / amount = {invoice.tax}");
                
                // Changes are left uncommitted when the detail sum differs from the invoice tax.
                if (wfix != invoice.tax) {
                    _logger.Warn("  Can't fix");
                    continue;
                    
                }
                
                _logger.Info("  Fixing...");
                
                uow.CommitChanges();
                
            }
            
            
            


        }
        
        
    }
    
}
    
}
