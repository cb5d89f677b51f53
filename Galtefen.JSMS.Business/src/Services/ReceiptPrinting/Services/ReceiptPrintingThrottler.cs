/*
 * Refuses to print the same invoice receipt twice within four seconds. It keeps the last print
 * time for each invoice identifier string in a process-wide dictionary, and a lock on the type
 * guards that dictionary.
 */
using System;
using System.Collections.Generic;
using NLog;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services
{
    public static class ReceiptPrintingThrottler
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private static Dictionary<string, DateTime> _stupidListOfInvoices = new Dictionary<string, DateTime>();

        public static bool CanIPrintTheStupidReceipt(string invoiceGuid)
        {
            lock (typeof(ReceiptPrintingThrottler))
            {
                if (_stupidListOfInvoices.ContainsKey(invoiceGuid))
                {
                    var lastTimePrined = _stupidListOfInvoices[invoiceGuid];
                    // Example: a request at t=0s is allowed and recorded. A second request at t=3s
                    // is refused and leaves the stored time unchanged. A request at t=4s passes
                    // and resets the stored time.
                    if (DateTime.Now.Subtract(lastTimePrined).TotalSeconds < 4)
                    {
                        _logger.Warn($"Not allowing receipt to be printed for invoice {invoiceGuid} last time was {lastTimePrined}");
                        return false;
                    }
                }

                // Entries are overwritten but never removed, so the dictionary grows by one entry
                // for each distinct invoice seen.
                _stupidListOfInvoices[invoiceGuid] = DateTime.Now;
                return true;
            }
        }
    }
}
