/*
 * Records a payment taken on an external credit card, with the option of splitting it into
 * installments that may carry a finance fee. On load it fetches the installment plans that fit the
 * card type, the currencies and the payment method, preselects the first one, and copies the
 * transaction and authorization codes from the request into the form. Toggling installments or
 * choosing a plan reruns UpdateControls to preview the fee, the totals and the amount per
 * installment. Accept rewrites the Request amounts from the chosen plan, copies the codes back,
 * and calls pw.PaymentReady only when the validator returns no error.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Properties;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    public partial class CuotasCreditExternalView : BasePaymentView
    {

        public ICharmCultureInfo _cultureInfo { get; set; }
        /// <summary>
        /// Opened once per view from the app session; both the plan lookup in OnLoad and
        /// GetSelectedTenderType query through it.
        /// </summary>
        private readonly UnitOfWork _uow;
        private readonly CreditCardHelper cch;
        private readonly ISettingsCoordinator _settings;
        private readonly ILocalizationHelper _localizationHelper;
        private readonly ITenderTypeService _tenderTypeService;

        #region Setup

        public CuotasCreditExternalView()
        {
            InitializeComponent();


        }

        /// <summary>
        /// Assigns the services before building the controls. The parameterless constructor leaves
        /// these fields null, and OnLoad and the handlers read them.
        /// </summary>
        [Galtefen.JSMS.Application.Annotations.UsedImplicitly]
        public CuotasCreditExternalView(ISettingsCoordinator settings, ILocalizationHelper localizationHelper, ITenderTypeService tenderTypeService, IAppSession appSession, ICharmCultureInfo cultureInfo)
        {
            _uow = appSession.BeginUnitOfWork();
            cch = new CreditCardHelper();
            _settings = settings;
            _localizationHelper = localizationHelper;
            _tenderTypeService = tenderTypeService;
            _cultureInfo = cultureInfo;

            InitializeComponent();
        }

        #region View overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);


            // Shows the request amount at first; the UpdateControls call at the end replaces it
            // with the original or the fee-inclusive total.
            lbPaymentAmount.Text = Request.Amount.ToString(_localizationHelper.CurrencyFormatString());


            // Plans are filtered by card type, by the request's foreign currency (upper-cased, or
            // null when there is none), by the culture's currency and by the payment method name.
            var types = _tenderTypeService.GetCuotasForTenderType(_uow,
                (CreditCardHelper.CreditCardType)Request.ExtCreditCardTypeId, Request.ForeignCurrencyCode?.ToUpper(), _cultureInfo.CurrencyCode.ToUpper(), Request.MethodType.ToString());

            lkupTypes.Properties.DataSource = types;

            var hasTypes = types.Any();
            if (hasTypes)
            {
                // Setting EditValue raises EditValueChanged, so UpdateControls can run here as
                // well as at the end of OnLoad.
                lkupTypes.EditValue = types.FirstOrDefault().id;
            }
            else
            {
                // With no plans the toggle can't be switched on, so GetSelectedTenderType isn't
                // reached without a selection.
                ckWithInstallments.Enabled = false;
            }

            // Checks installments by default only when plans exist and the setting is on (it
            // defaults to false). A change here raises CheckedChanged, which refreshes the
            // preview.
            ckWithInstallments.Checked = hasTypes && _settings.system.getSettingAsBool("system.invoice.autocuotaschecked", false);

            //default values passed from web hit
            txtTransactionNumber.EditValue = Request.ExtCreditCardTransactionNumber;
            txtAuthorizationNumber.EditValue = Request.ExtCreditCardAuthorizationNumber;

            //show controls based on setting
            lblTransactionCode.Visible = Validator.ShowTransactionCodeForExternalCreditCard;
            txtTransactionNumber.Visible = Validator.ShowTransactionCodeForExternalCreditCard;

            lblAuthorizationNumber.Visible = Validator.ShowAuthorizationCodeForExternalCreditCard;
            txtAuthorizationNumber.Visible = Validator.ShowAuthorizationCodeForExternalCreditCard;

            // Brings visibility and the amount label in line with the final state, even when
            // neither event fired during load.
            UpdateControls();
        }

        #endregion

        private void sbCancel_Click(object sender, EventArgs e)
        {
            pw.Close();
        }

        /// <summary>
        /// Loads the plan chosen in lkupTypes by its integer id and returns null when no TenderType
        /// has that id. EditValue is expected to hold an int.
        /// </summary>
        private TenderType GetSelectedTenderType()
        {
            return _uow.Query<TenderType>().FirstOrDefault(x => x.id == (int)lkupTypes.EditValue);
        }

        private void ProcessPayment()
        {
            // Example: with an original amount of 100 and a plan whose fee with tax is 5,
            // confirming sets FeeAmount to 5 and Amount to 105. Declining returns before Amount or
            // FeeAmount change.
            if (ckWithInstallments.Checked)
            {
                //calculate fee if applicable
                var tenderType = GetSelectedTenderType();
                Request.TenderTypeGid = tenderType.Gid;
                var installmentDetails = tenderType.GetInstallmentDetails(pw.Request.OriginalAmount);

                var formatString = _localizationHelper.CurrencyFormatString();
                if (installmentDetails.HasFee)
                {
                    var message = Resources.CuotasCreditExternalView_ProcessPayment_This_payment_has_a_fee_of__0__and_will_increase_the_total_from__1__to__2____Continue_processing_payment_;

                    if (XtraMessageBox.Show(String.Format(message
                            , installmentDetails.FinanceFeeWithTax.ToString(formatString)
                            , installmentDetails.BaseTotalPaymentAmount.ToString(formatString)
                            , installmentDetails.TotalPaymentAmountWithFees.ToString(formatString)
                        ),
                        Resources.CuotasCreditExternalView_ProcessPayment_Payment_Has_a_Fee, System.Windows.Forms.MessageBoxButtons.YesNo) != DialogResult.Yes)
                            return;

                    Request.FeeAmount = installmentDetails.FinanceFeeWithTax;
                    Request.Amount = installmentDetails.TotalPaymentAmountWithFees;
                }
                else
                {
                    Request.FeeAmount = 0;
                    Request.Amount = Request.OriginalAmount;
                }
            }
            else
            {
                // Reverts the amounts to the original and clears the tender type, so values from
                // an earlier attempt with a plan don't carry over.
                Request.FeeAmount = 0;
                Request.Amount = Request.OriginalAmount;
                Request.TenderTypeGid = Guid.Empty;
            }

            // Copied from the text boxes even when they are hidden, so values prefilled from the
            // request are kept.
            Request.ExtCreditCardTransactionNumber = txtTransactionNumber.Text;
            Request.ExtCreditCardAuthorizationNumber = txtAuthorizationNumber.Text;

            // On an error the view stays open with Request already updated, and the user can
            // correct the input and accept again.
            var validationError = Validator.ValidateExternalCreditPayment();
            if (validationError != null)
            {
                XtraMessageBox.Show(validationError.message);

            }
            else
            {
                pw.PaymentReady();
            }
        }

        private void SbAccept_Click(object sender, EventArgs e)
        {
            ProcessPayment();
        }

        private void UpdateControls()
        {
            // The preview total starts at the original amount; only a plan with a fee raises it.
            var total = Request.OriginalAmount;
            if (ckWithInstallments.Checked)
            {
                lkupTypes.Visible = true;
                panelControl1.Visible = true;

                var installmentDetails = GetSelectedTenderType().GetInstallmentDetails(Request.OriginalAmount);

                // Returning here skips the fee fields, so lbPaymentAmount is set to the original
                // amount first when the chosen plan has no fee.
                if (!installmentDetails.HasFee)
                {
                    panelControl1.Visible = false;
                    lbPaymentAmount.Text = total.ToString(_localizationHelper.CurrencyFormatString());
                    return;
                }

                panelControl1.Visible = true;
                // The same fee-inclusive total fills both the new payment amount box and the new
                // total box.
                txtCurrentTotal.EditValue = installmentDetails.BaseTotalPaymentAmount;
                txtNewFinanceCharge.EditValue = installmentDetails.FinanceFeeWithTax;
                txtNewPaymentAmount.EditValue = installmentDetails.TotalPaymentAmountWithFees;
                txtNewTotal.EditValue = installmentDetails.TotalPaymentAmountWithFees;
                txtInstallments.EditValue = installmentDetails.NumberOfInstallments;
                txtInstallmentPayment.EditValue = installmentDetails.InstallmentPaymentAmount;

                total = installmentDetails.TotalPaymentAmountWithFees;
            }
            else
            {
                lkupTypes.Visible = false;
                panelControl1.Visible = false;
                lbPaymentAmount.Text = "";

            }

            lbPaymentAmount.Text = total.ToString(_localizationHelper.CurrencyFormatString());
        }

        /// <summary>
        /// Choosing another plan refreshes the fee preview and the amount label.
        /// </summary>
        private void lkupTypes_EditValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Toggling installments shows or hides the plan picker and the fee panel through
        /// UpdateControls.
        /// </summary>
        private void ckWithInstallments_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
    }

    #endregion
}
