/*
 * Prints or previews the delivery note for an invoice, but only after an AML compliance check on
 * the invoice's balance lets it through. Load shows the progress panel and awaits the compliance
 * trigger update. It then either raises the blocking panel or fills the printer list and picks a
 * starting printer, the same way the payment receipt form does. The print click passes the invoice
 * id with ReceiptTypeToPrint.DeliveryNote to both preview and printing.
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
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Compliance;
using Galtefen.Charm.Objects.Specs.Store.Compliance;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Receipts
{
    public partial class VoucherPrintForm : BaseForm
    {
        private readonly Invoice _invoice;
        private IAppSession _appSession;
        private readonly IReceiptPrintingService _receiptPrintingService;
        private readonly ISettingsCoordinator _settingsCoordinator;
        private readonly IComplianceTriggerCheckService _complianceTriggerCheckService;

        public VoucherPrintForm(IAppSession appSession, Invoice invoice)
        {
            _appSession = appSession;
            _invoice = invoice;
            _settingsCoordinator = ServiceLocator.Resolve<ISettingsCoordinator>();
            _receiptPrintingService = ServiceLocator.Resolve<IReceiptPrintingService>();
            _complianceTriggerCheckService = ServiceLocator.Resolve<IComplianceTriggerCheckService>();
            InitializeComponent();
        }

        public VoucherPrintForm()
        {
            InitializeComponent();
        }

        private async void VoucherPrintForm_Load(object sender, EventArgs e)
        {
            // The progress panel covers the form while the compliance check runs, and the blocking
            // panel stays hidden until the result is known.
            pnlProgress.Visible = true;
            panelControl1.Visible = false;
            pnlProgress.BringToFront();

            // Passes the invoice id, its current balance and false as the third argument; the
            // returned result decides whether printing is offered at all.
            var result = await _complianceTriggerCheckService.UpdateAmlTriggersBeforeInvoicePaymentForInvoice(_invoice.id, _invoice.balance, false);

            pnlProgress.Visible = false;

            // A block shows the blocking panel with only a close button, and the printer list is
            // never loaded, so nothing can print.
            if (result == ComplianceCheckResult.ComplianceEventsBlockInvoice)
            {
                panelControl1.Visible = true;
                panelControl1.BringToFront();
                
            }
            else
            {
                var settings = _receiptPrintingService.GetSettings();

                // Default printers sort first because true orders above false, so a list with A
                // (not default) and B (default) shows B, A.
                this.cbPrinters.Properties.DataSource = settings.ReceiptPrinters.OrderByDescending(p => p.IsDefault);
                //set the default printer
                var defaultPrinterId = _settingsCoordinator.station["station.defaultreceiptprinter"];
                // The station setting is preferred when that printer is in the list; otherwise the
                // first IsDefault printer is chosen; otherwise nothing is selected and printing
                // would pass an empty id.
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
            }
        }


        /// <summary>
        /// When preview is checked, the delivery note report is only shown, and the method returns
        /// before the cursor changes or any printing happens.
        /// </summary>
        private void sbPrintReceipt_Click(object sender, EventArgs e)
        {
            if (ckPreview.Checked)
            {
                _receiptPrintingService.GetReceiptXtraReport(_invoice.id, ReceiptTypeToPrint.DeliveryNote, null).ShowPreview();
                return;
            }

            Cursor = Cursors.WaitCursor;

            var printerId = cbPrinters.EditValue?.ToString() ?? "";

            // A false return from the printing service is the only failure reported to the user
            // here; the cursor is restored afterwards in either case.
            if (!_receiptPrintingService.PrintReceipt(_invoice.id, printerId, 1, ReceiptTypeToPrint.DeliveryNote, null))
            {
                XtraMessageBox.Show(Resources.ReceiptPrintForm_sbPrintReceipt_Click_Error_Printing_Receipt);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wired to the button on the blocking panel, the one way out when compliance stops the
        /// invoice.
        /// </summary>
        private void sbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
