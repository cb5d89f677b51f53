using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Reports.ReceiptReports;
using Galtefen.JSMS.Business.Services.Company;
using Galtefen.JSMS.Business.Services.EMail.Models;
using Galtefen.JSMS.Business.Services.Generic;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services
{
    /// <summary>
    /// Has no members, so nothing here takes part in e-mailing;
    /// WindowsReceiptPrintingService.EmailReceipt sends the receipt itself.
    /// </summary>
    public class ReceiptEmailingService
    {
    }
}
