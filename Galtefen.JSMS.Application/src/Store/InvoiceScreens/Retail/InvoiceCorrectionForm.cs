/*
 * Loads the invoice named by InvoiceId into a unit of work opened when the form loads, then shows
 * its customer, fulfilled date and other store's invoice number, and lets the user pick another
 * customer through the customer search. Save compares each edited value with the invoice, copies
 * only the ones that differ onto it, and commits them with one log entry that lists each old and
 * new value plus the reason typed in. InvoiceId must be set before the form is shown, since Load
 * reads it. The unit of work lives until the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// Corrects a fulfilled invoice (admins only; the sale screen opens it with InvoiceId set): its
    /// customer, fulfilled date and other store's invoice number. Save writes the corrections in
    /// the invoice's own unit of work with a log entry naming the user, what changed and why.
    /// </summary>
    public partial class InvoiceCorrectionForm : BaseForm
    {
        private readonly IAppSession _appSession;
        /// <summary>
        /// Opened in Load and disposed in OnFormClosed. The invoice and any picked customer are
        /// fetched through it, so both belong to the same session.
        /// </summary>
        private UnitOfWork _uow;
        private Invoice _invoice;
        /// <summary>
        /// The customer chosen on screen. It is compared with the invoice's customer only on Save,
        /// so picking one changes nothing on the invoice until then.
        /// </summary>
        private Business.Model.Customer _customer;

        public InvoiceCorrectionForm(IAppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }

        public int InvoiceId { get; set; }

        private void InvoiceCorrectionForm_Load(object sender, EventArgs e)
        {
            _uow = _appSession.BeginUnitOfWork();
            _invoice = _uow.Query<Invoice>().FirstOrDefault(i => i.id == InvoiceId);
            // A missing invoice shows a message and closes the form before any control is filled.
            if (_invoice == null)
            {
                XtraMessageBox.Show(this, "The invoice was not found.", Text);
                Close();
                return;
            }
            Text = "Invoice Correction " + _invoice.invoiceNumber;
            _customer = _invoice.customer;
            lblCustomer.Text = _customer?.fullName ?? "(none)";
            deFulfilled.DateTime = _invoice.fulfilledDate;
            txtReference.Text = _invoice.refOtherStoreInvoiceNumber;
        }

        private void sbCustomer_Click(object sender, EventArgs e)
        {
            var customerId = CustomerSearch.showSelector((AppSession)_appSession, this, false);
            // A result of 0 means no customer was chosen, and the current choice stays.
            if (customerId != 0)
            {
                _customer = _uow.Query<Business.Model.Customer>().FirstOrDefault(c => c.id == customerId);
                lblCustomer.Text = _customer?.fullName ?? "(none)";
            }
        }

        private void sbSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(memoReason.Text))
            {
                XtraMessageBox.Show(this, "Enter the reason for the correction.", Text);
                return;
            }
            // Each changed field appends a segment such as " customer X -> Y;", so two changes
            // give " customer X -> Y; fulfilled A -> B;".
            var changes = "";
            if (_customer != _invoice.customer)
            {
                changes += string.Format(" customer {0} -> {1};", _invoice.customer?.fullName, _customer?.fullName);
                _invoice.customer = _customer;
            }
            // Compared as full DateTime values, so a change only in the time of day also counts.
            if (deFulfilled.DateTime != _invoice.fulfilledDate)
            {
                changes += string.Format(" fulfilled {0:g} -> {1:g};", _invoice.fulfilledDate, deFulfilled.DateTime);
                _invoice.fulfilledDate = deFulfilled.DateTime;
            }
            // Null and empty count as the same reference, so a blank field left blank logs
            // nothing.
            if ((txtReference.Text ?? "") != (_invoice.refOtherStoreInvoiceNumber ?? ""))
            {
                changes += string.Format(" reference {0} -> {1};", _invoice.refOtherStoreInvoiceNumber, txtReference.Text);
                _invoice.refOtherStoreInvoiceNumber = txtReference.Text;
            }
            // With no differences nothing is logged or committed, yet the form still closes with
            // OK, and the reason alone is not saved.
            if (changes.Length > 0)
            {
                // The entry reads "Correction by <user name>: customer X -> Y; <reason>", with the
                // reason trimmed.
                _invoice.AddLogMessage(InvoiceLog.LogEntryType.letUser, string.Format("Correction by {0}:{1} {2}", _appSession.user?.UserName, changes, memoReason.Text.Trim()));
                _uow.CommitChanges();
            }
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Null when the form closes without Load having run.
            _uow?.Dispose();
            base.OnFormClosed(e);
        }
    }
}
