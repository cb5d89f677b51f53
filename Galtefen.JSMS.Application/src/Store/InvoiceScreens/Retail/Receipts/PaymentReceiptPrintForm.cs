/*
 * Lets the user print or preview the receipt for one invoice payment. The constructor resolves the
 * settings coordinator, the receipt printing service and the report template repository from the
 * service locator, then builds the controls. Load checks that a payment receipt template exists,
 * fills the printer list and picks a starting printer. Clicking the print button either previews
 * the report or sends it to the chosen printer, using the payment's id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraWaitForm;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Receipts
{
    public partial class PaymentReceiptPrintForm : BaseForm
    {
        /// <summary>
        /// The payment whose id is passed to both the preview call and the print call.
        /// </summary>
        private readonly InvoicePayment _invoicePayment;
        private IAppSession _appSession;
        private readonly IReceiptPrintingService _receiptPrintingService;
        private readonly ISettingsCoordinator _settingsCoordinator;
        private readonly IReportTemplateRepository _repo;

        public PaymentReceiptPrintForm(IAppSession appSession, InvoicePayment invoicePayment)
        {
            _appSession = appSession;
            _invoicePayment = invoicePayment;
            _settingsCoordinator = ServiceLocator.Resolve<ISettingsCoordinator>();
            _receiptPrintingService = ServiceLocator.Resolve<IReceiptPrintingService>();
            _repo = ServiceLocator.Resolve<IReportTemplateRepository>();
            InitializeComponent();
        }

        public PaymentReceiptPrintForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The print button stays disabled while the template lookup is awaited, so it cannot be
        /// pressed before the check finishes; with no template the form closes without loading any
        /// printers.
        /// </summary>
        private async void VoucherPrintForm_Load(object sender, EventArgs e)
        {
            sbPrintReceipt.Enabled = false;
            if (!await _repo.TemplateForReportTypeExists(ReceiptReportType.Payment))
            {
                XtraMessageBox.Show("Template is not assigned");
                this.Close();
                return;
            }
            sbPrintReceipt.Enabled = true;
            var settings = _receiptPrintingService.GetSettings();

            // Sorting by IsDefault descending lists default printers first, because true orders
            // above false: printers A (not default) and B (default) show as B, A.
            this.cbPrinters.Properties.DataSource = settings.ReceiptPrinters.OrderByDescending(p => p.IsDefault);
            //set the default printer
            var defaultPrinterId = _settingsCoordinator.station["station.defaultreceiptprinter"];
            // The station's own default printer wins when it is in the list; otherwise the first
            // printer flagged IsDefault is chosen, and if neither applies no printer is selected.
            if (settings.ReceiptPrinters.Any(c => c.PrinterId == defaultPrinterId))
            {
                cbPrinters.EditValue = defaultPrinterId;
            }
            else if (settings.ReceiptPrinters.Any(p => p.IsDefault))
            {
                var defaultPrinter = settings.ReceiptPrinters.FirstOrDefault(p => p.IsDefault);
                if (defaultPrinter != null)
                {
                    cbPrinters.EditValue = defaultPrinter.PrinterId;
                }
            }

            //show the preview check box if its allowed for this printer
            ckPreview.Visible = settings.CanGeneratePreviewXtraReport;

            //hide the progress panel
            progressPanel1.Visible = false;
        }

        /// <summary>
        /// Preview takes precedence: when it is checked the report is only shown, nothing is sent
        /// to a printer, and the wait cursor is never set.
        /// </summary>
        private void sbPrintReceipt_Click(object sender, EventArgs e)
        {
            if (ckPreview.Checked)
            {
                _receiptPrintingService.GetPaymentReceiptXtraReport(_invoicePayment.id).ShowPreview();
                return;
            }

            Cursor = Cursors.WaitCursor;

            // With no printer selected, the id passed on is an empty string rather than null.
            var printerId = cbPrinters.EditValue?.ToString() ?? "";

            if (!_receiptPrintingService.PrintPaymentReceipt(_invoicePayment.id, printerId))
            {
                XtraMessageBox.Show(Resources.ReceiptPrintForm_sbPrintReceipt_Click_Error_Printing_Receipt);
            }

            Cursor = Cursors.Default;
        }
    }
}
