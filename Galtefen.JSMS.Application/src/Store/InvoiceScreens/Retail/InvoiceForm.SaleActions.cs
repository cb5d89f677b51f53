/*
 * Handles the retail invoice form's toolbar buttons and grid requests: editing and removing line
 * items, voiding, adding products and customers, returns, parking, receipts and payments. Each
 * action works through the invoice manager held in _mgr, then refreshes the form with
 * RecalculateInvoice, UpdateButtons or UpdateInvoiceCustomerInfo. Handlers that change lines set
 * the grid's PauseBinding flag for the duration of the work and clear it in a finally block.
 * Payments go through TakePayment, which runs its checks, commits, runs the payment wizard, and
 * then replaces _mgr through ReloadInvoice before deciding whether to close the form or open the
 * fiscal view.
 */
using System;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Framework.Dialogs;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Data;
using Galtefen.JSMS.Services.Reports;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.GiftCertificates;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Returns;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma;
using DevExpress.Xpo;
using DevExpress.Xpo.Logger;
using System.Drawing;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Receipts;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    using Product = Galtefen.JSMS.Business.Model.Product;
    public partial class InvoiceForm : BaseForm
    {

        /// <summary>
        /// Dispatches a grid request by its type. Binding stays paused while the work runs and is
        /// resumed in finally, even if a dialog or manager call throws. UpdateButtons runs after
        /// every case, including request types the switch does not handle.
        /// </summary>
        private void invoiceDetailListGrid1_detailRequest(object sender, InvoiceDetailListGridEventArgs e)
        {
            try
            {
                this.invoiceDetailListGrid1.PauseBinding = true;
                switch (e.requestType)
                {
                    case InvoiceDetailListGridEventArgs.RequestType.Remove:
                        _mgr.removeInvoiceDetail(e.detailItem);
                        this.RecalculateInvoice();
                        break;
                    case InvoiceDetailListGridEventArgs.RequestType.ViewDetails:
                        if (e.detailItem.widgetType == InvoiceDetail.WidgetType.Handmade)
                        {
                            // Handmade lines are edited on a nested unit of work, so the dialog's
                            // changes reach the parent session only when the user presses OK and
                            // CommitChanges runs.
                            using (NestedUnitOfWork uow = e.detailItem.Session.BeginNestedUnitOfWork())
                            {
                                var invoiceDetail = uow.GetNestedObject<InvoiceDetail>(e.detailItem);
                                var ciForm = new CustomLineItemDetailForm(invoiceDetail);
                                var dialogResult = ciForm.ShowDialog(this);
                                if (dialogResult == DialogResult.OK)
                                {
                                    uow.CommitChanges();
                                    this.RecalculateInvoice();
                                }

                                // This break leaves the switch whatever the dialog returned, so
                                // handmade lines never reach the generic detail screens below.
                                // Their invoice is recalculated only on OK.
                                break;
                            }
                        }
                        // A system setting chooses between the newer edit form and the older
                        // manager-based detail form. The invoice is recalculated afterwards either
                        // way, because the dialog result is not checked.
                        if (_was.settings.system.getSettingAsBool("system.feature.newinvoicedetailscreen")) {
                            InvoiceLineItemDetailEditForm.ShowForInvoiceDetail(e.detailItem , this);
                        } else {
                            InvoiceLineItemDetailForm.showInvoiceDetails(this, _mgr.getInvoiceDetailManager(e.detailItem));
                        }
                        this.RecalculateInvoice();
                        break;
                    case InvoiceDetailListGridEventArgs.RequestType.Serial:
                        SerialNumberForm.showSerialDetails(this, _mgr.getInvoiceDetailManager(e.detailItem));
                        break;
                    // The grid supplies an existing payment to resume. TakePayment sets its amount
                    // to the current balance instead of opening the payment wizard.
                    case InvoiceDetailListGridEventArgs.RequestType.ProcessPayment:
                        var invoicePayment = e.paymentItem;
                        this.TakePayment(invoicePayment);

                        break;

                }

                this.UpdateButtons();
            }
            finally
            {
                this.invoiceDetailListGrid1.PauseBinding = false;
            }
        }

        /// <summary>
        /// Voiding is refused at once when the invoice reports it cannot be voided. Otherwise the
        /// user must confirm and then enter a non-empty reason. Only then is the invoice voided and
        /// the form closed.
        /// </summary>
        private void bbVoid_ItemClick(object sender, ItemClickEventArgs e)
        {
            var message = "Are you sure you wish to VOID this Invoice?";
            var caption = "Voiding Invoice";
            if (m_Language == "es") {
                message = "¿Seguro que quieres ANULAR esta factura?";
                caption = "Anular Factura?";
            }

            // The refusal message names the fiscal document only when _fiscalDocumentGenerated is
            // set. Its wording follows m_Language.
            if (!_mgr.invoice.CanVoid())
            {
                
                
                var voidUnavailableMessage = "This invoice can not be voided";
                // The fiscal suffix is appended once: in Spanish inside this block, or in English
                // below for any other language.
                var voidUnavailableCaption = m_Language == "es" ? "No se puede anular" : "Void not available";
                if (m_Language == "es")
                {
                    voidUnavailableMessage = "Esta factura no se puede anular";
                    if (_fiscalDocumentGenerated) {
                        voidUnavailableMessage += " por que es un documento fiscal generado.";
                    }
                }

                if (m_Language != "es" && _fiscalDocumentGenerated)
                {
                    voidUnavailableMessage += " because a fiscal document has been generated.";
                }
                                
                XtraMessageBox.Show(voidUnavailableMessage, voidUnavailableCaption, MessageBoxButtons.OK);
                    return;
            }

            if (XtraMessageBox.Show(message, caption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                using (var voidingScreen = new ParkInvoiceReasonForm(ParkInvoiceReasonForm.EntryType.VoidReason))
                    {
                        voidingScreen.Text = RetailInvoiceScreenResources.InvoiceView_bbVoid_ItemClick_Voiding_Invoice;
                        if (voidingScreen.ShowDialog() == DialogResult.OK)
                        {
                            // An empty reason leaves the invoice unvoided and the form open, even
                            // though the reason dialog returned OK.
                            if (!String.IsNullOrEmpty(voidingScreen.ParkInvoiceComment))
                            {
                                _mgr.voidInvoice(voidingScreen.ParkInvoiceComment);

                                // The offer to print a void receipt appears only when a void
                                // receipt template exists in the invoice's session.
                                if (new ReportData(_mgr.invoice.Session).HasVoidReceiptTemplate())
                                {
                                    if (XtraMessageBox.Show("Print Voided Receipt?", "Print Receipt?",
                                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        new ReportManager(_was).PrintVoidReceipt(_mgr.invoice);
                                    }
                                }

                                this.Close();
                            }

                        }
                    }
                }
            }


        /// <summary>
        /// productId stays 0 when the selector is cancelled or returns no widget id. A value of 0
        /// skips all adding but still refreshes the buttons.
        /// </summary>
        private void bbProducts_ItemClick(object sender, ItemClickEventArgs e)
        {
            int productId = 0;
            // Whether the invoice can take a gift card is passed in, so the selector knows whether
            // to offer gift certificates.
            var result =ProductSearch.showSelector(_mgr.appSession, this, addingGiftCertificate:_mgr.invoice.CanAddGiftCardToInvoice());
            if ( result != null)
            {
                if (result.WidgitId.HasValue)
                {
                    productId = Convert.ToInt32(result.WidgitId);
                }
            }
           

            if (productId != 0)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    invoiceDetailListGrid1.PauseBinding = true;
                    // Products are looked up by id in the manager's own XPO session, so the new
                    // line belongs to the same session as the invoice.
                    if (result.type == ResultsWidgit.WidgitType.Product)
                    {
                        var prd =
                      _mgr.xpoSession.Query<Product>().FirstOrDefault(p => p.id == productId);
                      
                        AddProductToInvoice(prd);
                    }
                    
                    else if (result.type == ResultsWidgit.WidgitType.GiftCertificate)
                    {
                        // The gift certificate path only updates totals through the manager. It
                        // does not call RecalculateInvoice.
                        GiftCertificateNavigationForm.ShowView(_mgr.invoice, this);
                        _mgr.updateTotals();
                    }


                    



                }
                finally
                {
                    Cursor = Cursors.Default;
                    invoiceDetailListGrid1.PauseBinding = false;
                    // DoEvents lets pending window messages run after binding resumes and the
                    // cursor is restored.
                    System.Windows.Forms.Application.DoEvents();
                }
                
            }
            this.UpdateButtons();
        }

        /// <summary>
        /// If the invoice already has a line for this product that can take more quantity, the user
        /// chooses between a new line and raising that line's quantity. Otherwise a new sale line
        /// is added. Either way the invoice is then recalculated.
        /// </summary>
        private void AddProductToInvoice(Product prd)
        {
            if (!_mgr.invoice.CanAddProductsToInvoice())
            {
                XtraMessageBox.Show("Can not add to this invoice");
                return;
            }
     
            if (_mgr.invoice.HasProductAndCanAddQtyForSale(prd))
            {

                var invoiceDetail = _mgr.invoice.GetDetailThatCanAddQtyForSale(prd);
                using (var dialog = new InvoiceContainsProductDialog(invoiceDetail))
                {
                    var result = dialog.ShowDialog(this);
                    // The switch reads the dialog's own DialogResult member, typed as
                    // InvoiceContainsProductDialogResult, and ignores the ShowDialog return value.
                    // Any other outcome adds nothing, though the invoice is still recalculated.
                    switch (dialog.DialogResult)
                    {
                        case InvoiceContainsProductDialog.InvoiceContainsProductDialogResult.AddNewLine:
                            _mgr.invoice.AddSale(prd);
                            break;
                        case InvoiceContainsProductDialog.InvoiceContainsProductDialogResult.UseExisting:
                            // For example, an existing line with qty 2 becomes qty 3.
                            invoiceDetail.qty++;
                            break;
                       
                    }

                }
            }
            else
            {
                _mgr.invoice.AddSale(prd);
            }
            
            this.RecalculateInvoice();


            
        }

        /// <summary>
        /// Binding is paused while the customer is chosen. A returned id of 0 means nothing was
        /// selected and no customer is assigned. The customer info and totals are refreshed in both
        /// cases.
        /// </summary>
        private void AddCustomer()
        {
            try
            {
                invoiceDetailListGrid1.PauseBinding = true;
                     var custId = CustomerSearch.showSelector(_mgr.appSession, this, true);
                if (custId != 0)
                {
                    _mgr.assignCustomerToInvoice(custId);
                }
                this.UpdateInvoiceCustomerInfo();
                       this.RecalculateInvoice();
            }
            finally
            {
                invoiceDetailListGrid1.PauseBinding = false;
            }
            

        }

        private void bbCustomers_ItemClick(object sender, ItemClickEventArgs e)
        {
           AddCustomer();
        }


        /// <summary>
        /// The payment button checks numbering and class assignment first, then policies, and then
        /// starts a new payment with no payment to resume.
        /// </summary>
        private void bbPayments_ItemClick(object sender, ItemClickEventArgs e)
        {
            // When no numbering row exists, the ?. operator yields null and ?? false lets payment
            // continue. Only a row that reports it is out of numbers blocks the payment.
            if (InvoiceNumberingService.GetNumberRowFor(_mgr.invoice.Session, _mgr.invoice.Class,
                    _mgr.invoice.invoiceType)?.IsOutOfNumbers() ?? false)
            {
                XtraMessageBox.Show("There are no invoice numbers available");
                return;
            }

            if (_mgr.invoice.Class == null && _mgr.invoice.NeedsClassAssignment())
            {
                XtraMessageBox.Show("Needs Class Assignment");
                // The class button is enabled so the user can assign the missing class before
                // trying again.
                sbClass.Enabled = true;
                return;
            }

            
            
            CheckForPolicies();

            this.TakePayment(null);
        }

         /// <summary>
         /// Returns are entered in ReturnItemForm against a new return manager. Afterwards the
         /// customer info, grid selection and buttons are refreshed, whatever way the dialog
         /// closed.
         /// </summary>
         private void bbReturn_ItemClick(object sender, ItemClickEventArgs e)
         {

             try
             {
                 var returns = _mgr.getNewReturnManager();
                 using (var rf = new ReturnItemForm(returns, _was)
                     {StartPosition = FormStartPosition.CenterParent})
                 {
                     rf.ShowDialog(this);
                 }

                 this.UpdateInvoiceCustomerInfo();
                 System.Windows.Forms.Application.DoEvents();
                 this.invoiceDetailListGrid1.selectionChanged(_mgr.invoice);
                 this.UpdateButtons();
             }
             catch (ConfigurationNeededException exception)
             {
                 // A missing configuration shows its explanation view and then closes the invoice
                 // form.
                 new ConfigurationExceptionView(exception).ShowDialog(this);
                 this.Close();
               
             }
         }

        /// <summary>
        /// Messages are localized by m_Language. Parking is refused only when the invoice has
        /// neither a customer nor any detail line.
        /// </summary>
        private void barLargeButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            var msg = "Cannot Park an Invoice without Customer or Products Assigned to it." + Environment.NewLine + "Please Close the Invoice or Add a Customer or Product";
            var capMsg = "Cannot Park Invoice";
            if (m_Language == "es")
            {
                msg = "No se puede aparcar sin una factura al cliente o productos asignados a la misma." + Environment.NewLine + "Por favor, cierre la factura o agregar un cliente o producto.";
                capMsg = "No se puede aparcar Factura";
            }
            if (_mgr.invoice.customer == null && _mgr.invoice.details.Count == 0)
            {
                XtraMessageBox.Show(msg, capMsg);
                return;
            }

            using (var dlg = new ParkInvoiceReasonForm(ParkInvoiceReasonForm.EntryType.ParkReason))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The reason is appended on a new line after any earlier comments. For
                    // example, existing "A" and reason "B" give "A", a newline, then "B". A null
                    // ParkedComments is treated as empty, so the result starts with a newline.
                    _mgr.invoice.ParkedComments = _mgr.invoice.ParkedComments + Environment.NewLine + dlg.ParkInvoiceComment;

                    _mgr.parkInvoice();
                    this.Close();
                }
            }
           
        }

        /// <summary>
        /// For the es-AR culture, a gift receipt form resolved from the service locator is shown,
        /// and the method returns before commitChanges. Other cultures show the receipt print form
        /// and then commit.
        /// </summary>
        private void bbReceipt_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_cultureInfo.CultureString == "es-AR")
            {
                var form = ServiceLocator.Resolve<GiftReceiptForm>();
                form.Invoice = _mgr.invoice;
                form.ShowDialog(this);
                return;
            }
            else
            {
                new ReceiptPrintForm(_was, _mgr.invoice).ShowDialog(this);

            }
            _mgr.commitChanges();
        }

        /// <summary>
        /// Relabels a message box's OK and Cancel buttons with localized text and icons, matching
        /// them by the name of their DialogResult. Every SimpleButton gets a 16x16 SVG image size,
        /// including buttons of other kinds.
        /// </summary>
        private void Args_Showing(object sender, XtraMessageShowingArgs e)
        {
            foreach (Control ctrl in e.Form.Controls)
            {
                if (ctrl is SimpleButton)
                {
                    var me = ctrl as SimpleButton;
                    me.ImageOptions.SvgImageSize = new Size(16, 16);

                    switch (me.DialogResult.ToString())
                    {
                        case "OK":
                            me.Text = RetailInvoiceScreenResources.GAceptar;
                            me.ImageOptions.Image = Resources.Accept_16;
                            break;
                        case "Cancel":
                            me.Text = RetailInvoiceScreenResources.GCancelar;
                            me.ImageOptions.Image = Resources.Cancel_12;
                            break;

                    }
                }

            }
        }

        /// <summary>
        /// Returns true when the manager does not require a customer. When one is required,
        /// answering No gives false. Answering Yes shows a second OK/Cancel prompt: OK runs
        /// AddCustomer and returns true whether or not a customer was picked, and Cancel returns
        /// false.
        /// </summary>
        internal bool ResolvemustHaveCustomer()
        {
            bool bResult = false;
            if (_mgr.mustHaveCustomer())
            {

                if (XtraMessageBox.Show(RetailInvoiceScreenResources.mustHaveCustomerBody, RetailInvoiceScreenResources.mustHaveCustomerTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    bResult = false;
                }
                else
                {
                    var args = new XtraMessageBoxArgs();
                    args.Caption = RetailInvoiceScreenResources.mustHaveCustomeTitle2;
                    args.Text = RetailInvoiceScreenResources.mustHaveCustomerBody2;
                    args.Buttons = new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                    args.Showing += Args_Showing;
                    if (XtraMessageBox.Show(args) == DialogResult.OK)
                    {
                        AddCustomer();
                        bResult = true;
                    }
                }
            }
            else
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Checks run in a fixed order: customer, required custom fields, es-DO fiscal data, then
        /// posting validation. Each failure shows a message and returns before anything is
        /// committed.
        /// </summary>
        internal void TakePayment(InvoicePayment paymentToResume = null)
        {
            if (_mgr.invoice.customer == null)
            {
                if (!this.ResolvemustHaveCustomer()) return;
            }
            var missingFieldName = _mgr.invoice.GetMissingRequiredCustomFieldName();
            if (missingFieldName != null)
            {
                XtraMessageBox.Show($"{missingFieldName} is required.");
                return;
            }

            // Under the es-DO culture, the class code, customer company and client id are checked
            // by the printer's ValidateForDO. A non-null message blocks payment.
            if (ServiceLocator.Resolve<ICharmCultureInfo>().CultureString == "es-DO")
            {
                var msg = DspFermaReceiptPrinter.ValidateForDO(_mgr.invoice.Class?.Code, _mgr.invoice.customer?.company,
                    _mgr.invoice.customer?.ClientId);
                if (msg != null)
                {
                    XtraMessageBox.Show(msg);
                    return;
                }
            }

             var messageBoxTitle = "Validation Failed";
            if (m_Language == "es")
            {
                messageBoxTitle = "Error de Validación";
            }

            // ValidateForPosting returns a list of failures. Any entry at all blocks payment and
            // is shown in the validation view.
            var res = _mgr.invoice.ValidateForPosting();
            if (res.Count > 0)
            {
                ValidationFailedView.ShowDialog(this, res, messageBoxTitle);
                
                return;
            }

            // invoice keeps a reference to the object loaded before ReloadInvoice. Only its id is
            // used afterwards.
            var invoice = _mgr.invoice;
            if (paymentToResume != null)
            {
                // A resumed payment is set to the whole outstanding balance. For example, a
                // balance of 40.00 makes the payment amount 40.00.
                paymentToResume.amount = _mgr.invoice.getBalance();
            }
            // Changes are committed before the wizard runs, since the wizard receives only the
            // invoice id.
            _mgr.commitChanges();
            if (paymentToResume == null)
            {
                PaymentWizard.TakeAPaymentForInvoice(_was, invoice.id, this);
            }
            // After this line _mgr refers to a new manager, so every later check reads the
            // reloaded invoice, not the object held in invoice.
            this.ReloadInvoice();

            // A fulfilled invoice closes the form unless the dontautoclosewhenfulfilled setting is
            // on. Close does not end this method, so the fiscal and gift card checks below still
            // run.
            if (_mgr.invoice.state == Invoice.InvoiceState.Fulfilled)
            {
                if (!_was.settings.system.getSettingAsBool("system.invoice.dontautoclosewhenfulfilled"))
                {
                    this.Close();
                }
            }

            if (_mgr.invoice.state == Invoice.InvoiceState.Fulfilled)
            {
                if (_was.settings.system.getSettingAsBool("system.invoice.showfiscalgenviewwhenfulfilled"))
                {
                    this.bbFiscal_ItemClick(null, null);
                }
            }

            // The fiscal view can also open after the final payment, depending on the invoice's
            // own readiness check and a separate setting.
            if (_mgr.invoice.IsReadyForFiscalDocument())
            {
                if (_was.settings.system.getSettingAsBool("system.invoice.showfiscalgenviewafterfinalpayment"))
                {
                    this.bbFiscal_ItemClick(null, null);
                }
            }

            this.UpdateButtons();

            // Gift cards that remain unposted on a zero balance mean the credit to the card did
            // not post, so the user is warned.
            if (_mgr.invoice.HasUnpostedGiftCards() && _mgr.invoice.balance == 0)
            {
                XtraMessageBox.Show("The invoice has unposted gift cards.  This means that there was an error posting the credit to their gift card", "Unposted gift card error");
            }
            
        }

        /// <summary>
        /// Builds a new manager, loads the invoice by id and replaces _mgr, so later reads see the
        /// saved state. The read-only mode is applied only when both the form's _isReadOnly flag
        /// and the reloaded invoice are read-only. InvoiceLoaded then refreshes the form from the
        /// new manager.
        /// </summary>
        private void ReloadInvoice()
        {
            var newMgr = new InvoiceManager(_was);
            newMgr.loadById(_mgr.invoice.id);
            _mgr = newMgr;

            bool isreadonly = false;

            isreadonly = _mgr.invoice.IsReadOnly;

            if (_isReadOnly && isreadonly)
            {
                this.SetReadOnly();
            }



            this.InvoiceLoaded();
        }

    }
}
