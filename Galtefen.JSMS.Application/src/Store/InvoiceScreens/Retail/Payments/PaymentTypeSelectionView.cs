/*
 * A payment-method picker. The constructor makes the injected view model the source of
 * bindingSource1, so the amount editor, the currency controls and every payment button's Visible
 * and Enabled state follow view-model properties. A button click maps to a PaymentSelectionType
 * and awaits the view model's SelectionTypeChosen, passing a yes/no prompt and an error display as
 * callbacks. When that returns true, pw is told a type was selected; the cancel button only closes
 * pw. Dispose detaches both binding sources before disposing and dropping the view model.
 */
using DevExpress.XtraEditors;
using Ninject;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    public partial class PaymentTypeSelectionView : BasePaymentView
    {
        private PaymentTypeSelectionViewModel _viewModel;

        [Inject]
        public PaymentTypeSelectionView(PaymentTypeSelectionViewModel viewModel)
        {
            _viewModel = viewModel;
            InitializeComponent();

            // Must run after InitializeComponent, which creates bindingSource1 with the view-model
            // type as a placeholder. Swapping in the instance makes the designer bindings read
            // live values: currency lookup, exchange-rate labels, the read-only local amount, and
            // the Currencies list that currenciesBindingSource pulls through it.
            this.bindingSource1.DataSource = _viewModel;

            // OnPropertyChanged pushes each edit into PaymentAmount right away, so the view model
            // already holds the typed amount when a button is clicked.
            txtPaymentAmount.DataBindings.Add(new Binding("EditValue", bindingSource1, "PaymentAmount", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPaymentAmount.DataBindings.Add(new Binding("ErrorText", bindingSource1, "PaymentAmountErrorText", true, DataSourceUpdateMode.OnPropertyChanged));

            sbVerifone.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeTerminalVisible", true, DataSourceUpdateMode.OnPropertyChanged));
            sbCash.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeCashVisible", true, DataSourceUpdateMode.OnPropertyChanged));
            sbCheck.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeCheckVisible", true, DataSourceUpdateMode.OnPropertyChanged));
            sbCreditCard.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeCreditCardVisible", true, DataSourceUpdateMode.OnPropertyChanged));
            sbDebit.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeDebitVisible", true, DataSourceUpdateMode.OnPropertyChanged));

            sbGiftCard.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeGiftCardVisible", true, DataSourceUpdateMode.OnPropertyChanged));
            sbStoreCredit.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeStoreCreditVisible", true, DataSourceUpdateMode.OnPropertyChanged));
            sbOther.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeOtherVisible", true, DataSourceUpdateMode.OnPropertyChanged));
            sbVoucher.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeVoucherVisible", true, DataSourceUpdateMode.OnPropertyChanged));
            sbCreditNotes.DataBindings.Add(new Binding("Visible", bindingSource1, "PaymentSelectionTypeCreditNoteVisible", true, DataSourceUpdateMode.OnPropertyChanged));

            // Visible and Enabled are bound separately, so a button can be shown yet greyed out.
            sbVerifone.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeTerminalEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            sbCash.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeCashEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            sbCheck.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeCheckEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            sbCreditCard.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeCreditCardEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            sbDebit.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeDebitEnabled", true, DataSourceUpdateMode.OnPropertyChanged));

            sbGiftCard.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeGiftCardEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            sbStoreCredit.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeStoreCreditEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            sbOther.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeOtherEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            sbVoucher.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeOtherEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            sbCreditNotes.DataBindings.Add(new Binding("Enabled", bindingSource1, "PaymentSelectionTypeCreditNoteEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Builds the controls without a view model: bindingSource1 keeps the type as its source
        /// and no amount or button bindings are added. The error icon alignment is set only here.
        /// </summary>
        public PaymentTypeSelectionView()
        {
            InitializeComponent();
            txtPaymentAmount.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
        }

        /// <summary>
        /// The resource text is read before the await. The error callback shows only the first
        /// error, so it needs at least one entry, and it returns true when the user presses OK. The
        /// view model decides the result; this method only reacts to it.
        /// </summary>
        private async Task SelectionTypeChosen(PaymentSelectionType type)
        {
            string errortext = Resources.GlobalErrorText;

            bool result = await _viewModel.SelectionTypeChosen(type,
                PromptCurrency, errors =>
                 XtraMessageBox.Show(errors.First().message, errortext) == DialogResult.OK);

            if (result)
            {
                pw.PaymentTypeSelected();
            }
        }

        private bool PromptCurrency()
        {
            // Returns true only for Yes; No or closing the box counts as false.
            return XtraMessageBox.Show("Amount is a credit, is this correct?", "Credit?", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Closes pw without choosing any type.
            pw.Close();
        }
 
        /// <summary>
        /// As an async void handler, an exception from the awaited call surfaces on the UI thread's
        /// synchronization context instead of reaching a caller.
        /// </summary>
        private async void sbCash_Click(object sender, EventArgs e)
        {
            await SelectionTypeChosen(PaymentSelectionType.Cash);
        }

        private async void sbCreditCard_Click(object sender, EventArgs e)
        {
            // One button, two types: SaleTerminal when Validator.UsingExternalCCProcessing() is
            // true, otherwise CreditCard. The terminal button sends CreditCardTerminal on its own.
            await SelectionTypeChosen(Validator.UsingExternalCCProcessing() ? PaymentSelectionType.SaleTerminal : PaymentSelectionType.CreditCard);
        }

        private async void sbDebit_Click(object sender, EventArgs e)
        {
            await SelectionTypeChosen(PaymentSelectionType.Debit);
        }

        private async void simpleButton2_Click(object sender, EventArgs e)
        {
            await SelectionTypeChosen(PaymentSelectionType.GiftCard);
        }

        private async void simpleButton3_Click(object sender, EventArgs e)
        {
            await SelectionTypeChosen(PaymentSelectionType.Other);
        }

        private async void sbVerifone_Click(object sender, EventArgs e)
        {
            await SelectionTypeChosen(PaymentSelectionType.CreditCardTerminal);
        }

        private async void sbCheck_Click(object sender, EventArgs e)
        {
            await SelectionTypeChosen(PaymentSelectionType.Check);
        }

        private async void sbStoreCredit_Click(object sender, EventArgs e)
        {
            await SelectionTypeChosen(PaymentSelectionType.StoreCredit);
        }

        private async void sbVoucher_Click(object sender, EventArgs e)
        {
            await SelectionTypeChosen(PaymentSelectionType.Voucher);
        }

        private async void textEdit1_EditValueChanged(object sender, EventArgs e)
        {
        }

        private async void SbCreditNotes_Click(object sender, EventArgs e)
        {
            await SelectionTypeChosen(PaymentSelectionType.CreditNote);
        }

        /// <summary>
        /// This method hides Component's Dispose rather than overriding it, so it runs only when
        /// called through a PaymentTypeSelectionView reference; calls through IDisposable reach the
        /// base method. Clearing the sources first detaches the bindings before the view model is
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            bindingSource1.DataSource = null;
            bindingSource2.DataSource = null;

            _viewModel.Dispose();
            _viewModel = null;
        }
    }
}
