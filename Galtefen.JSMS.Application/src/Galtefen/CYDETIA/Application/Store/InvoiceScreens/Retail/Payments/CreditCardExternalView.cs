/*
 * Records a card payment taken outside the program: the user picks a card brand, may enter
 * transaction and authorization codes and, under the es-BO culture, the first and last four card
 * digits. OnLoad shows the amount, shows or hides the code fields from Validator flags, enables
 * the four-digit fields under es-BO, and shows brand buttons by tender-type activity. Each brand
 * button calls ProcessPayment, which copies the entries onto Request and hands control back to pw
 * through CreditCardTypeSelected.
 */
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using System;
using System.ComponentModel;
using Galtefen.CYDETIA.Business;
using Galtefen.JSMS.Business;
using static Galtefen.JSMS.Business.Model.InvoicePayment;
using Galtefen.CYDETIA.Application.Properties;
using CreditCardType = Galtefen.JSMS.Business.Helpers.Framework.CreditCardHelper.CreditCardType;

namespace Galtefen.CYDETIA.Application.Store.InvoiceScreens.Retail.Payments
{
    public partial class CreditCardExternalView : BasePaymentView
    {
        #region Parameter Variables

        private ISettingsCoordinator _settings;
        private ILocalizationHelper _localizationHelper;
        private ITenderTypeService _tenderTypeService;
        private ICharmCultureInfo _culture;
        private CreditCardHelper cch;
        /// <summary>
        /// Opened once by the service constructor and passed to every tender-type lookup in OnLoad.
        /// </summary>
        private readonly DevExpress.Xpo.UnitOfWork _uow;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls only; the service fields and _uow stay unset with this constructor.
        /// </summary>
        public CreditCardExternalView()
        {
            InitializeComponent();
        }

        [UsedImplicitly]
        public CreditCardExternalView(ISettingsCoordinator settings, ILocalizationHelper localizationHelper, Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.ITenderTypeService tenderTypeService, Galtefen.JSMS.Business.Services.Framework.Services.Security.IAppSession appSession)
        {
            cch = new CreditCardHelper();

            _settings = settings;
            _localizationHelper = localizationHelper;
            _tenderTypeService = tenderTypeService;
            _uow = appSession.BeginUnitOfWork();

            InitializeComponent();
        }
        #endregion

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            // IsCultureString reads _culture, so this must run before the es-BO check below and
            // before the click and validation handlers that call it.
            _culture = ServiceLocator.Resolve<ICharmCultureInfo>();
            base.OnLoad(e);
            lbPaymentAmount.Text = Request.Amount.ToString(_localizationHelper.CurrencyFormatString());
            lblTransactionCode.Visible = Validator.ShowTransactionCodeForExternalCreditCard;
            txtTransactionCode.Visible = Validator.ShowTransactionCodeForExternalCreditCard;
            lblAuthorizationCode.Visible = Validator.ShowAuthorizationCodeForExternalCreditCard;
            txtAuthorizationCode.Visible = Validator.ShowAuthorizationCodeForExternalCreditCard;

            // Outside es-BO the digit fields keep whatever visibility the designer resources give
            // them. The \d{4} mask together with the designer's MaxLength of 4 allows exactly four
            // digits.
            if (IsCultureString("es-BO"))
            {
                lblFirstFourDigits.Visible = true;
                lblLastFourDigits.Visible = true;
                txtFirstFourDigits.Visible = true;
                txtLastFourDigits.Visible = true;

                txtFirstFourDigits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                txtFirstFourDigits.Properties.Mask.EditMask = @"\d{4}";

                txtLastFourDigits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                txtLastFourDigits.Properties.Mask.EditMask = @"\d{4}";
            }

            // Each of these buttons shows only when the tender type with that code reports Active;
            // Amex, Visa and Mastercard are not checked here.
            simpleButton1.Visible = _tenderTypeService.GetTenderTypeActive(_uow, "clave").Active;

            // Hide keyed credit cards per country
            btnDiners.Visible = _tenderTypeService.GetTenderTypeActive(_uow, "dinersclub").Active;
            btnDiscover.Visible = _tenderTypeService.GetTenderTypeActive(_uow, "discover").Active;

            // Runs after the activity checks so that an e-commerce request hides Diners and
            // Discover even when their tender types are active.
            if (Request.MethodType == InvoicePaymentMethodType.ECommerce)
            {
                btnAmex.Visible = false;
                btnDiners.Visible = false;
                btnDiscover.Visible = false;
            }
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            pw.Close();
        }

        private void ProcessPayment(CreditCardType type)
        {
            // The enum value is stored as its integer, for example CreditCardType.visa becomes its
            // underlying number.
            Request.ExtCreditCardTypeId = (int)type;
            Request.ExtCreditCardTransactionNumber = txtTransactionCode.Text;
            Request.ExtCreditCardAuthorizationNumber = txtAuthorizationCode.Text;
            // Stays null unless the culture is es-BO and both digit fields hold a value.
            Request.ccppCreditCardNumber = GetCreditDebitCardNumber();

            pw.CreditCardTypeSelected();
        }

        /// <summary>
        /// Combines the two four-digit entries into a card number only under es-BO; any other
        /// culture, or either field empty, yields null. Virtual so a subclass can change the rule.
        /// </summary>
        protected virtual string GetCreditDebitCardNumber()
        {
            string fullCardNumber = null;

            if (IsCultureString("es-BO")
                && txtFirstFourDigits.EditValue != null
                && txtLastFourDigits.EditValue != null)
            {
                fullCardNumber = BoliviaGeneratingService.GetNumerCard(txtFirstFourDigits.EditValue.ToString(),
                    txtLastFourDigits.EditValue.ToString());
            }

            return fullCardNumber;
        }

        private void btnAmex_Click(object sender, EventArgs e)
        {
            ProcessPayment(CreditCardType.amex);
        }

        private void btnVisa_Click(object sender, EventArgs e)
        {
            ProcessPayment(CreditCardType.visa);
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            ProcessPayment(CreditCardType.masterCard);
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            ProcessPayment(CreditCardType.dinersClub);
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            ProcessPayment(CreditCardType.discover);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            ProcessPayment(CreditCardType.clave);
        }

        /// <summary>
        /// Under es-BO, a value that is null, empty or shorter than four characters cancels
        /// validation, so "123" (length 3) keeps focus on the field. The error text is chosen by
        /// the control's Name. Any other culture always lets the field lose focus.
        /// </summary>
        private void ValidateDigits_Validating(object sender, CancelEventArgs e)
        {
            object txtVal  = (sender as DevExpress.XtraEditors.TextEdit)?.EditValue;
            if (!IsCultureString("es-BO"))
            {
                e.Cancel=false;
                return;
            }

            if (txtVal == null || string.IsNullOrEmpty(txtVal.ToString()) || txtVal.ToString().Length < 4)
            {
                e.Cancel = true;
                (sender as DevExpress.XtraEditors.TextEdit)?.Focus();

                if ((sender as DevExpress.XtraEditors.TextEdit)?.Name == "txtFirstFourDigits")
                    (sender as DevExpress.XtraEditors.TextEdit).ErrorText = Resources.FirstFourDigitsMessage;

                if ((sender as DevExpress.XtraEditors.TextEdit)?.Name == "txtLastFourDigits")
                    (sender as DevExpress.XtraEditors.TextEdit).ErrorText = Resources.LastFourDigitsMessage;
            }
        }


        /// <summary>
        /// Exact, case-sensitive comparison, so "es-bo" would not match "es-BO".
        /// </summary>
        protected virtual bool IsCultureString(string culture)
        {
            return _culture.CultureString == culture;
        }

        #endregion
    }
}
