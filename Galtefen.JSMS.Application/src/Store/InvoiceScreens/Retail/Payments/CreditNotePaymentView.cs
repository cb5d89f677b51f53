/*
 * Lets the user pick a credit note from a search lookup and completes the payment with that note's
 * invoice id. The constructor binds the injected view model to bindingSource1 and the top panel.
 * The lookup's instant feedback source asks the view model for its queryable on GetQueryable and
 * releases it on DismissQueryable. Accept writes the chosen note's InvoiceId to
 * Request.RefInvoiceId before calling pw.PaymentReady.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Linq;
using Ninject;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    public partial class CreditNotePaymentView : BasePaymentView
    {
        private readonly CreditNotePaymentViewModel _viewModel;

        [Inject]
        public CreditNotePaymentView(CreditNotePaymentViewModel viewModel)
        {
            _viewModel = viewModel;

            InitializeComponent();

            // InitializeComponent sets both data sources to types, so the live view model must be
            // assigned afterwards for bindings to show real values.
            bindingSource1.DataSource = _viewModel;
            paymentInfoTopPanel1.DataSource = _viewModel;
        }

        private CreditNotePaymentView()
        {
            InitializeComponent();
        }

        #region Component Events

        private void LinqInstantFeedbackSource1_DismissQueryable(object sender, GetQueryableEventArgs e)
        {
            _viewModel.DisposeQueryable();
        }

        private void LinqInstantFeedbackSource1_GetQueryable(object sender, GetQueryableEventArgs e)
        {
            e.QueryableSource = _viewModel.GetLookupQueryable();
        }

        private void SbAccept_Click(object sender, EventArgs e)
        {
            // Accept is bound to CanAccept, which UpdateState sets only when a note is selected,
            // so SelectedCreditNote is non-null here.
            Request.RefInvoiceId = this._viewModel.SelectedCreditNote.InvoiceId;
            pw.PaymentReady();
        }

        private void SbCancel_Click(object sender, EventArgs e)
        {
            ((Form)pw).Close();
        }

        private void CreditNotePaymentView_Load(object sender, EventArgs e)
        {
            // A negative amount completes the step at once, with no note chosen and RefInvoiceId
            // left unset.
            if(Request.Amount < 0)
                pw.PaymentReady();
        }

        #endregion
    }
}
