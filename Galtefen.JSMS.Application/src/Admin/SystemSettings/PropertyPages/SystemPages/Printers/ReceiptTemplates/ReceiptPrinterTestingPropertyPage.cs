/*
 * Lets an administrator pick a configured receipt printer and print a test regular, voucher or
 * gift receipt on it. On load, the printers from the receipt printing service's settings are bound
 * to the lookup with defaults first, and a default printer is preselected. Each button passes the
 * selected printer id and its own receipt type to the service, and shows any exception's message
 * in a dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Ninject;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.ReceiptPrinting;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates;

public partial class ReceiptPrinterTestingPropertyPage : BaseSystemSettingPropertyPage
{
    private readonly IReceiptPrintingService _receiptPrintingService;

    /// <summary>
    /// Ninject uses this constructor. Load and the buttons rely on the service it stores.
    /// </summary>
    [Inject]
    public ReceiptPrinterTestingPropertyPage(IAppSession sess, IReceiptPrintingService receiptPrintingService) : base(sess)
    {
        _receiptPrintingService = receiptPrintingService;
        InitializeComponent();
    }

    public ReceiptPrinterTestingPropertyPage()
    {
        InitializeComponent();
    }

    private void ReceiptPrinterTestingPropertyPage_Load(object sender, EventArgs e)
    {
        var settings = _receiptPrintingService.GetSettings();

        // Sorting on IsDefault puts default printers first, and OrderByDescending is stable, so
        // the others keep their configured order. The query is materialised into a list so the
        // lookup can bind it.
        lePrinters.Properties.DataSource = settings.ReceiptPrinters
            .OrderByDescending(p => p.IsDefault).ToList();
        // The lookup shows each printer's name, but its EditValue holds the PrinterId that the
        // buttons pass on.
        lePrinters.Properties.DisplayMember = nameof(ReceiptPrinter.PrinterName);
        lePrinters.Properties.ValueMember = nameof(ReceiptPrinter.PrinterId);

        // If several printers are defaults, the first in configured order is selected. If none is,
        // EditValue is left unchanged.
        if (settings.ReceiptPrinters.Any(p => p.IsDefault))
        {
            var printer = settings.ReceiptPrinters
                .FirstOrDefault(p => p.IsDefault);
            if (printer != null)
            {
                lePrinters.EditValue = printer.PrinterId;
            }
        }
    }

    private void sbRegular_Click(object sender, EventArgs e)
    {
        try
        {
            // EditValue is the selected PrinterId, and the service receives its string form. If
            // nothing is selected, the exception raised here is caught below like a print failure.
            var printerId = lePrinters.EditValue.ToString();
            _receiptPrintingService.PrintTestReceipt(printerId, ReceiptTypeToPrint.Regular);
        }
        catch (Exception ex)
        {
            // Failures are reported to the user instead of escaping the click handler.
            XtraMessageBox.Show(ex.Message);
        }
    }

    private void sbVoucherReceipt_Click(object sender, EventArgs e)
    {
        try
        {
            var printerId = lePrinters.EditValue.ToString();
            // Same as the regular receipt, but with the voucher receipt type.
            _receiptPrintingService.PrintTestReceipt(printerId, ReceiptTypeToPrint.Voucher);
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show(ex.Message);
        }
    }

    private void sbGift_Click(object sender, EventArgs e)
    {
        try
        {
            var printerId = lePrinters.EditValue.ToString();
            // Same again, with the gift receipt type.
            _receiptPrintingService.PrintTestReceipt(printerId, ReceiptTypeToPrint.Gift);
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show(ex.Message);
        }
    }

    #region Implementation

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Designer components are disposed only on an explicit dispose, while base disposal always
        // runs.
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    #endregion
}
