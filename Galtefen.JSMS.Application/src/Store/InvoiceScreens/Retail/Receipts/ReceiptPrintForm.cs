/*
 * Lets a user print, preview or email the receipt for one invoice, or print a gift receipt for it.
 * The constructor resolves the printing and settings services, and Load fills the printer lookup,
 * picks a starting printer and shows the preview, email and gift actions only when the receipt
 * settings allow them. Printing sets the invoice's ReceiptPrinted flag and then re-runs the
 * reprint check, so the print button can switch off after the first print. Emailing runs on a
 * BackgroundWorker, and its completion handler hides the progress panel and reports the result.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;
using Galtefen.JSMS.Application.Properties;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Receipts
{
    public partial class ReceiptPrintForm : BaseForm
    {
        readonly Invoice _invoice;
        IAppSession _appSession;

        private readonly IReceiptPrintingService _receiptPrintingService;
        private readonly ISettingsCoordinator _settingsCoordinator;

        /// <summary>
        /// Services are resolved before InitializeComponent, and the progress panel is hidden
        /// afterwards because the designer code creates it.
        /// </summary>
        public ReceiptPrintForm(IAppSession appSession, Invoice invoice)
        {
            _appSession = appSession;
            _invoice = invoice;
            _settingsCoordinator = ServiceLocator.Resolve<ISettingsCoordinator>();

            _receiptPrintingService = ServiceLocator.Resolve<IReceiptPrintingService>();
            InitializeComponent();
            progressPanel1.Visible = false;
        }

        /// <summary>
        /// Builds only the designer layout and leaves the invoice and services unset.
        /// </summary>
        public ReceiptPrintForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a new unit of work to find the invoice by id. If no invoice matches, nothing is
        /// shown. The dialog is modal and is disposed once it closes.
        /// </summary>
        public static void ShowForInvoiceWithId(int id, IWin32Window owner)
        {
            var appSession = ServiceLocator.Resolve<IAppSession>();
            var invoice = appSession.BeginUnitOfWork().Query<Invoice>().FirstOrDefault(i => i.id == id);
            if (invoice != null)
            {
                using (var dialog = new ReceiptPrintForm(appSession, invoice))
                {
                    dialog.ShowDialog(owner);
                }
            }
        }

        private void ReceiptPrintForm_Load(object sender, EventArgs e)
        {
            if (_invoice.customer != null)
            {
                txtCustomerEmail.EditValue = _invoice.customer.email;
            }

            var settings = _receiptPrintingService.GetSettings();
            // OrderByDescending on a bool puts true before false, so printers flagged IsDefault
            // come first in the list.
            cbPrinters.Properties.DataSource = settings.ReceiptPrinters.OrderByDescending(p => p.IsDefault);
            // Choice order: the station's default printer if it is in the list, otherwise the
            // first IsDefault printer, otherwise nothing. With nothing selected, printing sends an
            // empty printer id.
            var defaultPrinterId = _settingsCoordinator.station["station.defaultreceiptprinter"];
            if (settings.ReceiptPrinters.Any(c => c.PrinterId == defaultPrinterId))
            { // Select station default receipt printer
                cbPrinters.EditValue = defaultPrinterId;
            }
            else if (settings.ReceiptPrinters.Any(p => p.IsDefault))
            { // Select favorite receipt Printer
                var defaultPrinter = settings.ReceiptPrinters.FirstOrDefault(p => p.IsDefault);
                if (defaultPrinter != null)
                {
                    cbPrinters.EditValue = defaultPrinter.PrinterId;
                }
            }

            // Each optional action is shown only when the receipt settings allow it.
            ckPreview.Visible = settings.CanGeneratePreviewXtraReport;
            sbEmailReceipt.Visible = settings.CanEmailReceipt;
            simpleButton2.Visible = settings.CanGenerateGiftReceipt;

            CheckIfCanReprint();
        }

        /// <summary>
        /// Checks run in priority order: holding Shift enables the button, then the reprint
        /// security check enables it, and only after that can the system setting disable it.
        /// </summary>
        private void CheckIfCanReprint()
        {
            if (ModifierKeys == Keys.Shift)
            { // Shift key to force a reprint
                sbPrintReceipt.Enabled = true;
                return;
            }

            // If the sec def exists and enabled - allow reprints
            if (((AppSession)_appSession)?.secCheck(SecDefs.JSMS_STORE_SALES_RECEIPTREPRINT) == true)
            {
                sbPrintReceipt.Enabled = true;
                return;
            }

            // Get system setting
            var disableReprinting = _settingsCoordinator.system.getSettingAsBool("system.invoice.disablereceiptreprints", false);
            // When reprints are not disabled, the button keeps whatever enabled state it already
            // has.
            if (disableReprinting)
            { // Allow reprinting until a receipt has been printed
                sbPrintReceipt.Enabled = !_invoice.ReceiptPrinted;
            }
        }


        private void sbPrintReceipt_Click(object sender, EventArgs e)
        {
            // Get system setting
            var disableReprinting = _settingsCoordinator.system.getSettingAsBool("system.invoice.disablereceiptreprints", false);
            // This case can still be reached after a first print, because Shift or the security
            // right re-enables the button, so the user is asked to confirm.
            if (disableReprinting && _invoice.ReceiptPrinted)
            {
                if (XtraMessageBox.Show(this, Resources.ReceiptPrintForm_sbPrintReceipt_Click_The_receipt_may_have_already_printed___Continue_,
                    Resources.ReceiptPrintForm_sbPrintReceipt_Click_Receipt_Printered, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return; // Cancel to print receipt
                }
            }

            // The flag is set before any output is made, so a preview or a failed print also
            // counts as printed.
            _invoice.ReceiptPrinted = true; // Mark invoice receipt has been printed

            if (ckPreview.Checked)
            {
                // Preview builds the report through the service and shows it, without using the
                // selected printer.
                var xtraReport = _receiptPrintingService.GetReceiptXtraReport(_invoice.id, ReceiptTypeToPrint.StandardReceipt, null);
                xtraReport.ShowPreview();
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                var printerId = cbPrinters.EditValue != null ? cbPrinters.EditValue.ToString() : "";
                // Prints one standard copy. A false return shows an error but the ReceiptPrinted
                // flag stays set.
                if (!_receiptPrintingService.PrintReceipt(_invoice.id, printerId, 1, ReceiptTypeToPrint.StandardReceipt))
                {
                    XtraMessageBox.Show(Resources.ReceiptPrintForm_sbPrintReceipt_Click_Error_Printing_Receipt);
                }
                Cursor = Cursors.Default;
            }

            // Re-running the check after the flag has changed is what disables the button when
            // reprints are off.
            CheckIfCanReprint();
        }



        /// <summary>
        /// An empty address field shows the required-address message and starts no work.
        /// </summary>
        private void sbEmailReceipt_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCustomerEmail.Text))
            {
                var work = new EmailWorkArgs
                {
                    InvoiceId = _invoice.id,
                    SendTo = txtCustomerEmail.Text
                };
                // A second click while a send is still running is ignored, because
                // the worker is busy.
                if (receiptEmailBackgroundWorker.IsBusy) return;
                // The invoice id and address are read on the UI thread and passed as the argument,
                // because the worker thread must not touch controls.
                receiptEmailBackgroundWorker.RunWorkerAsync(work);
                progressPanel1.Visible = true;
                progressPanel1.BringToFront();
            }
            else
            {
                XtraMessageBox.Show(Resources.ReceiptPrintForm_sbEmailReceipt_Click_E_Mail_Address_is_Required);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Every exception from the service is caught and turned into a
        /// message, so failures reach the completion handler through the result object.
        /// </summary>
        private void receiptEmailBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var work = e.Argument as EmailWorkArgs;
            // Returning here leaves e.Result null, which the completion handler reports as an
            // unexpected result.
            if (work == null) return;

            var result = new EmailWorkResult
            {
                SentTo = work.SendTo
            };
            // The result is attached before the send, so it is present whether the send succeeds
            // or throws.
            e.Result = result;

            try
            {
                _receiptPrintingService.EmailReceipt(work.InvoiceId, work.SendTo);
                result.Errored = false;
            }
            catch (Exception ex)
            {
                result.Errored = true;
                result.Message = string.Format(Resources.ReceiptPrintForm_receiptEmailBackgroundWorker_DoWork_Error_E_Mailing_Receipt____0_, ex.Message);
            }
        }

        /// <summary>
        /// Runs back on the UI thread. The panel is hidden first so it does not stay up behind any
        /// message box.
        /// </summary>
        private void receiptEmailBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var result = e.Result as EmailWorkResult;
            progressPanel1.Visible = false;
            progressPanel1.SendToBack();

            if (result == null)
            {
                XtraMessageBox.Show(Resources.ReceiptPrintForm_receiptEmailBackgroundWorker_RunWorkerCompleted_Unexpeced_Result);
                return;
            }

            if (result.Errored)
            {
                XtraMessageBox.Show(result.Message, Resources.ReceiptPrintForm_receiptEmailBackgroundWorker_RunWorkerCompleted_Error);
            }
            else
            {
                XtraMessageBox.Show(Resources.ReceiptPrintForm_receiptEmailBackgroundWorker_RunWorkerCompleted_E_Mail_Sent);
            }
        }

        /// <summary>
        /// If selective gift receipts are not enabled, one whole gift receipt is printed on the
        /// selected printer. Otherwise the gift receipt form is resolved, given this invoice and
        /// shown modally.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (!_receiptPrintingService.GetSettings().CanGenerateSelectiveGitReceipt)
            {
                Cursor = Cursors.WaitCursor;
                var printerId = cbPrinters.EditValue != null ? cbPrinters.EditValue.ToString() : "";
                if (!_receiptPrintingService.PrintReceipt(_invoice.id, printerId, 1, ReceiptTypeToPrint.GiftReciept))
                {
                    XtraMessageBox.Show(Resources.ReceiptPrintForm_sbPrintReceipt_Click_Error_Printing_Receipt);
                }
                Cursor = Cursors.Default;
            }
            else
            {
                using (var dialog = ServiceLocator.Resolve<GiftReceiptForm>())
                {
                    dialog.Invoice = _invoice;
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Carries the work from the click handler to the worker thread.
        /// </summary>
        private class EmailWorkArgs
        {
            public int InvoiceId { get; set; }
            public string SendTo { get; set; }
        }

        /// <summary>
        /// Carries the outcome back from the worker thread to the completion handler.
        /// </summary>
        private class EmailWorkResult
        {
            public bool Errored { get; set; }
            public string Message { get; set; }
            public string SentTo { get; set; }
        }
    }
}
