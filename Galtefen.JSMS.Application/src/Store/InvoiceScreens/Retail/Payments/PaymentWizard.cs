using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.CYDETIA.Application.Store.InvoiceScreens.Retail.Payments;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Galtefen.JSMS.Business.Services.Verifone.Coordinator;
using Ninject;
using Ninject.Parameters;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    /// <summary>
    /// Takes one payment on an invoice, one step (view) at a time: the payment type and amount, the
    /// type's own step (cash received, card type and instalments, credit note), the processing of
    /// the request by the payment processing service, and the accepted screen with its receipt. The
    /// steps sit in pnlView, so each step's grandparent is this form (BasePaymentView.pw).
    /// </summary>
    public partial class PaymentWizard : XtraForm, IPaymentWizard
    {
        private readonly Stack<Control> _views = new Stack<Control>();
        private readonly Invoice _invoice;

        public PaymentWizard(IAppSession appSession, int invoiceId)
        {
            InitializeComponent();

            Uow = appSession.BeginUnitOfWork();
            _invoice = Uow.GetObjectByKey<Invoice>(invoiceId);
            if (_invoice == null)
                throw new InvalidOperationException(string.Format("Invoice not found with id {0}", invoiceId));

            // The validator builds the request for the invoice's balance and keeps it for every step.
            Validator = ServiceLocator.Resolve<InvoicePaymentRequestValidator>();
            Validator.BeginPaymentSelection(_invoice);
            Service = ServiceLocator.Resolve<IInvoicePaymentRequestProcessingService>();
        }

        /// <summary>
        /// Opens the wizard over owner for the stored invoice with this id and returns when it
        /// closes; the caller reloads the invoice to see the payment.
        /// </summary>
        public static void TakeAPaymentForInvoice(AppSession appSession, int invoiceId, IWin32Window owner)
        {
            using (var wizard = new PaymentWizard(appSession, invoiceId))
            {
                wizard.ShowDialog(owner);
            }
        }

        public UnitOfWork Uow { get; }

        public IInvoice Invoice => _invoice;

        public InvoicePaymentRequestValidator Validator { get; }

        public InvoicePaymentProcessRequestDto Request => Validator.Request;

        public IInvoicePaymentRequestProcessingService Service { get; }

        /// <summary>
        /// True while a request is with the service; the wizard can't be closed meanwhile.
        /// </summary>
        public bool IsProcessing { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            pushView(ResolveView<PaymentTypeSelectionView>());
        }

        /// <summary>
        /// Builds a step; this wizard and its validator are handed to the step's view model too.
        /// </summary>
        private T ResolveView<T>()
        {
            return ServiceLocator.Kernel().Get<T>(
                new ConstructorArgument("paymentWizard", this, true),
                new ConstructorArgument("validator", Validator, true));
        }

        public void pushView(Control view)
        {
            if (_views.Count > 0)
                _views.Peek().Visible = false;
            _views.Push(view);
            view.Dock = DockStyle.Fill;
            pnlView.Controls.Add(view);
            view.Visible = true;
            view.BringToFront();
        }

        /// <summary>
        /// Goes back one step; the first step stays.
        /// </summary>
        public void popView()
        {
            if (_views.Count < 2)
                return;
            DisposeView(_views.Pop());
            _views.Peek().Visible = true;
        }

        private void ClearViews()
        {
            while (_views.Count > 0)
                DisposeView(_views.Pop());
        }

        private void DisposeView(Control view)
        {
            pnlView.Controls.Remove(view);
            // The type step's own Dispose releases its view model.
            (view as PaymentTypeSelectionView)?.Dispose();
            view.Dispose();
        }

        /// <summary>
        /// The type step has written the type onto the request: a terminal payment goes straight
        /// to processing, the others to their own step.
        /// </summary>
        public void PaymentTypeSelected()
        {
            if (Request.ProcessMethodType == ProcessMethodTypeEnum.Terminal)
            {
                // The terminal: the first active device the coordinator lists as not busy.
                if (Request.TerminalId == 0)
                    Request.TerminalId = ServiceLocator.Resolve<IDeviceCoordinatorService>().GetTerminals().FirstOrDefault(t => !t.IsBusy)?.TerminalId ?? 0;
                PaymentReady();
                return;
            }

            switch (Request.MethodType)
            {
                case InvoicePayment.InvoicePaymentMethodType.cash:
                    pushView(ResolveView<CashPaymentNewView>());
                    break;
                case InvoicePayment.InvoicePaymentMethodType.creditCard:
                case InvoicePayment.InvoicePaymentMethodType.debitCard:
                    pushView(ResolveView<CreditCardExternalView>());
                    break;
                case InvoicePayment.InvoicePaymentMethodType.creditNote:
                    pushView(ResolveView<CreditNotePaymentView>());
                    break;
                default:
                    // Gift card, voucher and other have no step of their own here.
                    PaymentReady();
                    break;
            }
        }

        /// <summary>
        /// The card step has written the card type; the instalments step comes next.
        /// </summary>
        public void CreditCardTypeSelected()
        {
            pushView(ResolveView<CuotasCreditExternalView>());
        }

        /// <summary>
        /// The request is complete: it is sent to the service on the processing step.
        /// </summary>
        public void PaymentReady()
        {
            var error = Validator.ValidateReadyToBeSent();
            if (error != null)
            {
                XtraMessageBox.Show(error.message, "Please Update Payment");
                return;
            }

            pushView(ResolveView<PaymentProcessing>());
        }

        /// <summary>
        /// The payment stands on the invoice, so there is no way back: the accepted step replaces
        /// the others, or the wizard closes when the setting skips it.
        /// </summary>
        public void PaymentProcessedOk(InvoicePaymentProcessRequestDto request)
        {
            Validator.RequestProcessed(request);
            if (Validator.DontShowPaymentProcessedScreen)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            ClearViews();
            pushView(ResolveView<PaymentAccepted>());
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (IsProcessing)
            {
                e.Cancel = true;
                return;
            }

            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            ClearViews();
            Uow.Dispose();
        }
    }
}
