/*
 * Event handlers and helpers for a retail invoice form. They copy editor values into the invoice
 * held by _mgr, open dialogs for custom lines, vouchers, fiscal documents, corrections, compliance
 * items, CFDI use and layaway cancellation, and recalculate totals after promotion or
 * return-option changes. Handlers that open a dialog working from the invoice's gid or id first
 * commit _mgr's changes, and most call ReloadInvoice after the dialog closes. Grid binding is
 * paused around edits that change the invoice. Fiscal configuration is loaded asynchronously when
 * the form loads.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.FiscalDocumentGenerating;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Shared;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Promotions;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Business.Services.Store.InvoiceNumbering;
using System;
using System.Linq;
using System.Windows.Forms;
using static Galtefen.JSMS.Business.Model.Invoice;
using static Galtefen.JSMS.Business.Model.InvoiceDetail;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    public partial class InvoiceForm : BaseForm
    {
        #region Manual Code「メソッド」

        /// <summary>
        /// The new line is built inside a nested unit of work over the form's session. It reaches
        /// the parent session only if the dialog returns OK and CommitChanges runs; otherwise
        /// leaving the using block drops it.
        /// </summary>
        void bbiAddCustomLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (NestedUnitOfWork uow = _mgr.xpoSession.BeginNestedUnitOfWork())
            {
                // The detail must point at the invoice as seen by the nested unit of work, not
                // _mgr.invoice, because an XPO object belongs to a single session.
                var nested = uow.GetNestedObject<Invoice>(_mgr.invoice);
                var detail = new InvoiceDetail(uow)
                {
                    Invoice = nested,
                    invoiceDetailType = InvoiceDetailType.BUNDLE,
                    widgetType = WidgetType.CUSTOM,
                    taxable = true
                };
                using (var frm = new CustomLineItemDetailForm(detail))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        nested.details.Add(detail);
                        uow.CommitChanges();
                        RecalculateInvoice();
                        // Setting PauseBinding to true and straight back to false toggles the
                        // grid's binding once, after the new line has been committed and totals
                        // recalculated.
                        invoiceDetailListGrid1.PauseBinding = true;
                        invoiceDetailListGrid1.PauseBinding = false;
                        UpdateButtons();
                    }
                }
            }
        }

        void labelControl3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A null EditValue stores null, not an empty string, because of the null-conditional
        /// ToString.
        /// </summary>
        void txtRefNumber_EditValueChanged(object sender, EventArgs e)
        {
            _mgr.invoice.invoiceReferenceNumber =
                txtRefNumber.EditValue?.ToString();
        }

        /// <summary>
        /// The print form is created before any layaway conversion. Conversion is tried only when
        /// _mgr allows it, and any exception from it is discarded, so the commit and the print
        /// dialog run either way.
        /// </summary>
        void bbVoucher_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm = new Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Receipts.VoucherPrintForm(_was, _mgr.invoice);
            try
            {
                if (_mgr.canConvertToLayaway())
                {
                    _mgr.invoice.ConvertToLayaway();
                }
            }
            catch (Exception)
            {

            }
            _mgr.commitChanges();
            frm.ShowDialog(this);
            ReloadInvoice();
        }

        void simpleButton1_Click(object sender, EventArgs e)
        {
            // Passes null as the event args, so bbiClass_ItemClick runs without a clicked bar
            // item.
            bbiClass_ItemClick(sender, null);
        }

        void lblRUC_Click(object sender, EventArgs e)
        {

        }

        void bbSendToPOS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Commits first because the fiscal form is given only the invoice's gid, not the
                // object. An exception from the commit, the dialog or the reload skips the
                // remaining steps and is shown in a message box.
                _mgr.commitChanges();
                var fm = Galtefen.JSMS.Business.ServiceLocator.Resolve<FiscalDocumentGeneratingForm>();
                fm.InvoiceGid = _mgr.invoice.gid;
                fm.ShowDialog();
                ReloadInvoice();
                // This commit runs again after the dialog.
                _mgr.commitChanges();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var prompt = "Are you sure you wish to UNVOID this Invoice?";
            var title = "Setting Invoice to Fulfilled Status and rolling back payments.";
            // On No nothing changes. On Yes the grid binding stays paused while _mgr unvoids and
            // the detail info refreshes, and then the form commits and closes.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(prompt, title,
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                invoiceDetailListGrid1.PauseBinding = true;
                _mgr.unvoidInvoice();
                UpdateInvoiceDetailInfo();
                invoiceDetailListGrid1.PauseBinding = false;
                _mgr.commitChanges();
                Close();
            }
        }

        void txtCustomField1_EditValueChanged(object sender, EventArgs e)
        {
            _mgr.invoice.CustomField1 = txtCustomField1.EditValue?.ToString();
        }

        void txtCustomField2_EditValueChanged(object sender, EventArgs e)
        {
            _mgr.invoice.CustomField2 = txtCustomField2.EditValue?.ToString();
        }

        void txtCustomField3_EditValueChanged(object sender, EventArgs e)
        {
            _mgr.invoice.CustomField3 = txtCustomField3.EditValue?.ToString();
        }

        void bbFiscal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same sequence as bbSendToPOS_ItemClick but with no second commit and no exception
            // handling, so an error escapes this handler.
            _mgr.commitChanges();

            var fm = Galtefen.JSMS.Business.ServiceLocator.Resolve<FiscalDocumentGeneratingForm>();
            fm.InvoiceGid = _mgr.invoice.gid;
            fm.ShowDialog();
            ReloadInvoice();
        }

        /// <summary>
        /// An async void handler. If GetConfig throws, a server connection error is shown, and
        /// UpdateFiscalButton is not called.
        /// </summary>
        private async void InvoiceView_Load(object sender, EventArgs e)
        {
            _fiscalDocumentGeneratingService = Galtefen.JSMS.Business.ServiceLocator.Resolve<IFiscalDocumentConfigProvider>();

            try
            {
                _fiscalConfig = await _fiscalDocumentGeneratingService.GetConfig();
                UpdateFiscalButton();
            }
            catch (Exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error de conexión del servidor");
            }
            // This check runs after the await whether or not the config loaded. A return invoice
            // whose id is below zero opens the return screen.
            if (_mgr.invoice.invoiceType == InvoiceType.Return && _mgr.invoice.id < 0)
            {
                showReturnScreen();
            }
        }

        void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                _mgr.commitChanges();
                // The correction form is given the numeric id, unlike the fiscal form, which takes
                // the gid. An error message is shown with the "Error " prefix.
                var fm = Galtefen.JSMS.Business.ServiceLocator.Resolve<InvoiceCorrectionForm>();
                fm.InvoiceId = _mgr.invoice.id;
                fm.ShowDialog();
                ReloadInvoice();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error " + ex.Message);
            }
        }

        /// <summary>
        /// The promotion is re-applied only for a non-blank code. CalculateTotals runs after it,
        /// and the buttons and detail info are refreshed last.
        /// </summary>
        private void RecalculateInvoice()
        {

            if (!string.IsNullOrWhiteSpace(_mgr.invoice.PromotionCode))
            {
                _promotionsCalculatorService.RecalcuatePromotionOnInvoice(_mgr.invoice);
            }

            _mgr.invoice.CalculateTotals();
            UpdateButtons();
            UpdateInvoiceDetailInfo();
        }

        private void bbiPromotions_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                invoiceDetailListGrid1.PauseBinding = true;
                Cursor = Cursors.WaitCursor;
                // Nothing happens when both the invoice code and the editor are blank. The finally
                // block still resumes binding and restores the cursor.
                if (string.IsNullOrWhiteSpace(_mgr.invoice.PromotionCode) && string.IsNullOrEmpty(bbiPromotions.EditValue?.ToString() ?? ""))
                {
                    return;
                }

                // Only a changed code does work, and re-entering the same code does nothing. For
                // example, with invoice code "A1" and the editor cleared to "", the codes differ,
                // so promotions are cleared and PromotionCode becomes "". RecalculateInvoice then
                // skips the promotion step and only recomputes totals.
                if (_mgr.invoice.PromotionCode != bbiPromotions.EditValue?.ToString())
                {
                    _promotionsCalculatorService.ClearPromotionsFromInvoice(_mgr.invoice);
                    _mgr.invoice.PromotionCode = bbiPromotions.EditValue?.ToString();
                    RecalculateInvoice();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Error applying discount: " + ex.Message);
            }
            finally
            {
                invoiceDetailListGrid1.PauseBinding = false;
                Cursor = Cursors.Default;
            }
        }

        void simpleButton1_Click_2(object sender, EventArgs e)
        {
            // If bbiPromotions_EditValueChanged is attached to this editor, an invoice that has a
            // code sees a difference and has its promotion cleared.
            bbiPromotions.EditValue = "";
        }

        void barHeaderItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        void CkOtherStoreReturn_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                invoiceDetailListGrid1.PauseBinding = true;
                // The flag is written before recalculating so totals reflect it. No Reference is
                // disabled while this box is checked, and CheckNoReference clears this box in
                // turn, so the two options exclude each other.
                _mgr.invoice.isOtherStoreReturn = ckOtherStoreReturn.Checked;
                RecalculateInvoice();
                this.chkNoReference.Enabled = !ckOtherStoreReturn.Checked;
            }
            finally
            {
                invoiceDetailListGrid1.PauseBinding = false;
            }
        }

        void TxtOriginalInvoiceNumber_EditValueChanged(object sender, EventArgs e)
        {
            // Unlike the other field handlers, this one guards against a null invoice.
            if (_mgr.invoice != null)
            {
                _mgr.invoice.refOtherStoreInvoiceNumber = txtOriginalInvoiceNumber.EditValue?.ToString();
            }
        }

        void SimpleButton2_Click(object sender, EventArgs e)
        {
            // Commits before the compliance form, which is given only the invoice id.
            _mgr.commitChanges();
            var z = new Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Compliance.ComplianceItemsForm(_was, _mgr.invoice.id);
            z.ShowDialog();

            ReloadInvoice();
        }

        void SbUsoCFDI_Click(object sender, EventArgs e)
        {
            // Delegates with null event args.
            bbiUsoCFDIClick(sender, null);
        }

        void bbiUsoCFDIClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Does nothing unless _isUltra is set. UpdateButtons runs after the selection dialog
            // closes.
            if (_isUltra)
            {
                new InvoiceUsoCFDISelection(_mgr.xpoSession, _mgr.invoice).ShowDialog(this);
                UpdateButtons();
            }
        }

        void bbCancelLayaway_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Needs two confirmations: Yes in the message box, then Yes, not OK, from
            // InvoiceCancelLayaway. After cancelling, the fiscal form runs for the invoice before
            // the reload and close.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(Galtefen.JSMS.Application.Properties.Resources.InvoiceCancelLayawaybody,
             Galtefen.JSMS.Application.Properties.Resources.InvoiceCancelLayawayTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var p = new InvoiceCancelLayaway(_was, _mgr.invoice).ShowDialog();

                if (p == DialogResult.Yes)
                {
                    _mgr.CancelLayaway();

                    var fm = Galtefen.JSMS.Business.ServiceLocator.Resolve<FiscalDocumentGeneratingForm>();
                    fm.InvoiceGid = _mgr.invoice.gid;
                    fm.ShowDialog();
                    ReloadInvoice();
                    Close();
                }
            }
        }

        protected bool isLayawayWithPayments()
        {
            // True only for a Layaway invoice whose payments collection is non-null and has at
            // least one entry.
            return (_mgr.invoice.invoiceType == InvoiceType.Layaway && _mgr.invoice.payments != null && _mgr.invoice.payments.Count > 0);
        }

        private void chkNoReference_CheckStateChanged(object sender, EventArgs e)
        {
            CheckNoReference(chkNoReference.Checked);
        }

        protected void CheckNoReference(bool status)
        {
            // Turning No Reference on unchecks the other-store return and clears the original
            // invoice number. Other-store return is enabled only while status is false. The flag
            // is committed immediately.
            if (status)
            {
                ckOtherStoreReturn.Checked = !status;
                txtOriginalInvoiceNumber.Text = string.Empty;
            }
            ckOtherStoreReturn.Enabled = !status;
            _mgr.invoice.NotReferencing = status;
            _mgr.commitChanges();
        }

        private void InvoiceForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys typed into a mask text box are left alone, whether it is focused directly or is
            // the active control inside a layout control.
            if (this.ActiveControl is DevExpress.XtraLayout.LayoutControl && (this.ActiveControl as DevExpress.XtraLayout.LayoutControl).ActiveControl is DevExpress.XtraEditors.TextBoxMaskBox)
            {
                return;
            }
            if (!(this.ActiveControl is DevExpress.XtraEditors.TextBoxMaskBox))
            {
                // Focus moves to the first bar item, and the key is replayed as a press and then a
                // release (KEYEVENTF_KEYUP). The bar then receives the keystroke as if it
                // had been typed there.
                bar1.ItemLinks[0].Focus();
                // Casting e.KeyValue to byte keeps only its low 8 bits as the virtual-key code.
                // The first call has flags 0, a key press.
                keybd_event(((byte)(e.KeyValue)), 0, 0, 0);
                keybd_event(((byte)(e.KeyValue)), 0, KEYEVENTF_KEYUP, 0);
            }
        }

        public void ShowNumbersWarning()
        {
            var properties = Galtefen.JSMS.Business.ServiceLocator.Resolve<InvoiceNumberAvailabilityChecker>();
            var availablity = properties.CheckNumbers();
            // The warning form opens only when the checker returns at least one entry.
            if (availablity.Any())
            {
                // The nested initializer sets DataSource on the form's existing BindingSource
                // rather than assigning a new BindingSource.
                var form = new Galtefen.JSMS.Application.Store.InvoiceScreens.Shared.InvoiceNumberWarningForm { BindingSource = { DataSource = availablity } };
                form.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the components container is disposed only on an explicit
            // dispose, and base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
