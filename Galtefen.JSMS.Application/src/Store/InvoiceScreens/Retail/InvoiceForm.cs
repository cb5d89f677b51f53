/*
 * Drives a retail invoice window for the invoice held by an InvoiceManager. The constructor reads
 * system settings before the designer builds the controls, then resolves the localization,
 * culture, promotion and customer-policy services and adjusts controls from settings. Each public
 * entry point (createNew, createNewReturn, createNewPreselect, loadExisting) calls
 * ShowNumbersWarning, has the manager create or load an invoice, runs InvoiceLoaded, and then
 * shows the form modally. InvoiceLoaded pushes the invoice into the details grid, promotion
 * lookup, customer panel and buttons, and hooks the invoice's Changed event. The manager in _mgr
 * is the state these methods share.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Popup;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraExport.Helpers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Rows;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraLayout;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.FiscalDocuments.Generating;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.CustomerPolicies;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Promotions;
using Galtefen.JSMS.Business.Services.Store;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    public partial class InvoiceForm : BaseForm
    {
        /// <summary>
        /// User32 keystroke synthesis: bVk is the virtual-key code and dwFlags takes the KEYEVENTF
        /// constants below, combined with bitwise OR when more than one applies.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);
        /// <summary>
        /// Bit 1 of dwFlags; marks the synthesized key as an extended key.
        /// </summary>
        private const int KEYEVENTF_EXTENDEDKEY = 1;
        /// <summary>
        /// Bit 2 of dwFlags; the call reports a key release instead of a press, so a full keystroke
        /// takes two calls, the second one with this bit set.
        /// </summary>
        private const int KEYEVENTF_KEYUP = 2;

        /// <summary>
        /// Created in the constructor from the session; createNew and loadById replace
        /// _mgr.invoice, and the display and button logic below reads the invoice through it.
        /// </summary>
        private InvoiceManager _mgr;
        /// <summary>
        /// Set by casting the constructor's IAppSession to AppSession, which throws
        /// InvalidCastException if another implementation is passed; the settings read in this form
        /// come from it.
        /// </summary>
        protected AppSession _was;
        /// <summary>
        /// Defaults to "en"; LoadSystemSettings may overwrite it, and InvoiceLoaded shows Spanish
        /// messages only when it equals "es", so any other value gets English text.
        /// </summary>
        string m_Language = "en";

        private ILocalizationHelper _localizationHelper;

        private IFiscalDocumentConfigProvider _fiscalDocumentGeneratingService;

        private FiscalDocumentGenerationServiceConfig _fiscalConfig;

        private PromotionsCalculatorService _promotionsCalculatorService;
        private CustomerPolicyTriggerCheckService _customerPolicyTriggerCheckService;

        /// <summary>
        /// InvoiceLoaded only ever sets this to true, so once a loaded invoice reports a generated
        /// fiscal document it stays true for the life of the form.
        /// </summary>
        private bool _fiscalDocumentGenerated;

        private ICharmCultureInfo _cultureInfo;

        /// <summary>
        /// Filled by LoadSystemSettings; the rollback and preselect flags default to true, and
        /// initializeControls uses them only to hide their buttons.
        /// </summary>
        private bool _allowRollback;
        private bool _allowPreselect;
        /// <summary>
        /// Read-only setting, default false; SetReadOnly runs only when this and the invoice's own
        /// IsReadOnly are both true.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Taken from the Mexican fiscal interface setting (default false); initializeControls
        /// shows the Uso CFDI button and text box only when it is true.
        /// </summary>
        private bool _isUltra;

        private IContainer components;
        private GroupControl groupControl2;
        private Bar bar2;
        private BarLargeButtonItem bbProducts;
        private BarLargeButtonItem bbCustomers;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarLargeButtonItem bbPayments;
        private BarLargeButtonItem bbPark;
        private GroupControl grpInvoiceDetails;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private InvoiceDetailListGrid invoiceDetailListGrid1;
        private TextEdit txtInvoiceTotal;
        private TextEdit txtInvoiceTaxAmount;
        private TextEdit txtInvoiceShippingAmount;
        private TextEdit txtInvoiceSubTotal;
        private LabelControl labelControl9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private TextEdit txtInvoiceBalance;
        private TextEdit txtInvoiceState;
        private TextEdit txtInvoiceType;
        private TextEdit txtInvoiceNumber;
        private XtraScrollableControl pnlCustomerData;
        private LabelControl lblCustEmail;
        private LabelControl lblCustCityStateZip;
        private LabelControl lblCustAddress2;
        private LabelControl lblCustAddress1;
        private LabelControl lblCustomerName;
        private LabelControl lblCustomerNotes;
        private LabelControl lbNotes;
        private LabelControl lblCustomerWorkPhone;
        private LabelControl lblCustomerHomePhone;
        private LabelControl lbHomePhone;
        private SimpleButton btnCustomerDetail;
        private LabelControl labelControl6;
        private BarLargeButtonItem bbReturn;
        private BarStaticItem barTextInfo;
        private BarLargeButtonItem bbReceipt;
        private BarLargeButtonItem bbTools;
        private BarButtonItem barButtonItem1;
        private BarStaticItem lblSoldBy;
        private BarLargeButtonItem btnClose;
        public BarEditItem barEditStyleNumberType;
        public RepositoryItemButtonEdit repositoryItemButtonEdit1;
        public BarManager barManager1;
        private LabelControl lbShippingAddress3;
        private LabelControl lbShippingAddress2;
        private LabelControl lbShippingAddress1;
        private LabelControl lbShippingTitle;
        private LabelControl lbBillingTitle;
        private SimpleButton btnShip;
        private BarLargeButtonItem btnCompleteShip;
        private TextEdit txtInvoiceShipMethod;
        private BarStaticItem bsiLog;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarLargeButtonItem btnCheckList;
        private PopupMenu popupMenu1;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private PopupMenu popupMenu2;
        private BarButtonItem bbVoid;
        private BarButtonItem bbUnlock;
        private BarButtonItem bbWebOrderCancel;
        private SimpleButton btnPayAcct;
        private PopupControlContainer popupControlContainer1;
        private GroupControl groupControl1;
        private SimpleButton btnCancelPayment;
        private TextEdit txtAvailableCredit;
        private TextEdit txtAccountBalance;
        private SimpleButton btnApplyPayment;
        private TextEdit txtPaymentAmount;
        private LabelControl labelControl10;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private TextEdit txtCreditLimit;
        private LabelControl labelControl5;
        private BarLargeButtonItem bbLayaway;
        private TextEdit txtInvoiceTaxRate;
        private PopupControlContainer popupTaxRate;
        private GroupControl groupControl3;
        private LabelControl lblTaxRate;
        private CheckEdit ckOverideTaxRate;
        private LookUpEdit leTaxRate;
        private SimpleButton CancelTaxRateChangesButton;
        private SimpleButton ApplyTaxRateChangesButton;
        private SimpleButton TaxRateButton;
        private SimpleButton btnShippingAmount;
        private SimpleButton btnShippingCarrier;
        private PopupControlContainer popupShipCarrier;
        private GroupControl gcShipCarrier;
        private LookUpEdit lkShippingMethod;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private SimpleButton btnShipCarrierApply;
        private SimpleButton btnShipCarrierCancel;
        private PopupControlContainer popupShippingAmount;
        private GroupControl gcShippingAmount;
        private SimpleButton btnCancelShippingAmount;
        private SimpleButton btnShippingAmountApply;
        private TextEdit txtShippingAmount;
        private LabelControl labelControl13;
        private LookUpEdit lkShippingCarrier;
        private SimpleButton btnCancelShipping;
        private BarLargeButtonItem btnCancel;
        private BarLargeButtonItem bbiReadyToPickup;
        private BarButtonItem bbiConvertToPreselect;
        private BarLargeButtonItem bbiRollBack;
        private BarButtonItem bbiClass;
        private BarButtonItem barButtonItem6;
        private BarButtonItem bbiAddCustomLine;
        private GroupControl groupControl4;
        private TextEdit txtRefNumber;
        private LabelControl lblRefNumber;
        private BarLargeButtonItem bbVoucher;
        private TextEdit txtInvoiceClass;
        private SimpleButton sbClass;
        private LabelControl labelControl15;
        private LabelControl labelControl14;
        private BarLargeButtonItem bbSendToPOS;
        private BarButtonItem barButtonItem7;
        private LabelControl lblCustomField3;
        private LabelControl lblCustomField2;
        private LabelControl lblCustomField1;
        private TextEdit txtCustomField3;
        private TextEdit txtCustomField2;
        private TextEdit txtCustomField1;
        private BarLargeButtonItem bbFiscal;
        private LabelControl lblCompnayName;
        private LabelControl lblTaxType;
        private BarButtonItem btnInvoiceCorrection;
        private BarEditItem bbiPromotions;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private PanelControl pnlPromotion;
        private LabelControl lblPromotionName;
        private TextEdit txtTotalDiscount;
        private LabelControl labelControl17;
        private LabelControl labelControl16;
        private SimpleButton simpleButton1;
        public Bar bar1;
        private BarStaticItem barStaticItem1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlItem lciPromotionPanel;
        private LayoutControlItem layoutControlItem2;
        private FlowLayoutPanel flowLayoutPanel1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private PanelControl panelControl1;
        private TextEdit txtOriginalInvoiceNumber;
        private LabelControl labelControl18;
        private LayoutControlItem lciReturnPanel;
        private CheckEdit ckOtherStoreReturn;
        private LabelControl lblTicketSale;
        private PanelControl panelControl2;
        private LayoutControlItem lciCompliancePanel;
        private SimpleButton simpleButton2;
        private LabelControl lblCompliance;
        private LabelControl labelControl19;
        private PictureEdit peBlocked;
        private PictureEdit peWarning;
        private PictureEdit peCheckBox;
        private CheckEdit ckInvoiceIsTaxable;
        private PanelControl pnlNoCustomerData;
        private LabelControl lblClientId;
        private LabelControl lbWorkPhone;
        private TableLayoutPanel tableLayoutPanel1;
        private SimpleButton sbUsoCFDI;
        private TextEdit txtUsoCFDI;
        private BarButtonItem bbCancelLayaway;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckEdit chkNoReference;

        /// <summary>
        /// The call order matters: _was must be set before LoadSystemSettings reads its settings,
        /// and initializeControls must come last because it uses the designer controls and the
        /// services resolved just above it.
        /// </summary>
        public InvoiceForm(IAppSession was)
        {
            _was = (AppSession)was;
            _mgr = new InvoiceManager(_was);
            LoadSystemSettings();
            InitializeComponent();
            _localizationHelper = ServiceLocator.Resolve<ILocalizationHelper>();
            _cultureInfo = ServiceLocator.Resolve<ICharmCultureInfo>();
            _promotionsCalculatorService = ServiceLocator.Resolve<PromotionsCalculatorService>();
            _customerPolicyTriggerCheckService = ServiceLocator.Resolve<CustomerPolicyTriggerCheckService>();

            // Standard WinForms double buffering, which paints through an off-screen buffer to
            // reduce flicker on redraw.
            DoubleBuffered = true;
            initializeControls();
        }        

        /// <summary>
        /// Disables five controls: customer detail, products, customers, returns and layaway.
        /// Nothing here re-enables them, so they stay off until the form closes.
        /// </summary>
        private void SetReadOnly()
        {
            // Datos del cliente
            btnCustomerDetail.Enabled = false;
            // Botón productos
            bbProducts.Enabled = false;

            // Botón clientes
            bbCustomers.Enabled = false;

            // Botón devoluciones
            bbReturn.Enabled = false;
            bbLayaway.Enabled = false;
        }

        /// <summary>
        /// Runs before InitializeComponent, so it only fills fields and touches no controls.
        /// </summary>
        private void LoadSystemSettings()
        {

            // A null or empty language setting keeps the default "en".
            if (!string.IsNullOrEmpty(_was.settings.system["system.language"]))
                m_Language = Convert.ToString(_was.settings.system["system.language"]);
            // Shortens regional codes to two letters, e.g. "es-MX" becomes "es" and "pt-BR"
            // becomes "pt", while "fr-FR" stays as is and so gets the English message texts.
            if (m_Language.StartsWith("es")) m_Language = "es";
            if (m_Language.StartsWith("pt")) m_Language = "pt";

            _allowRollback = _was.settings.system.getSettingAsBool("system.invoice.allowrollback", true);
            _allowPreselect = _was.settings.system.getSettingAsBool("system.invoice.allowpreselect", true);
            _isReadOnly = _was.settings.system.getSettingAsBool("system.invoice.read.only", false);

            _isUltra = _was.settings.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltra40Facturacion, false);
        }

        /// <summary>
        /// Called once from the constructor; a second call would subscribe detailRequest again and
        /// append the user name to the sold-by caption twice.
        /// </summary>
        public void initializeControls()
        {
            invoiceDetailListGrid1.detailRequest += invoiceDetailListGrid1_detailRequest;

            // Appends to the designer caption, so the caption is expected to hold its prefix text
            // already.
            this.lblSoldBy.Caption = this.lblSoldBy.Caption + _was.user.Name;

            // Only these four totals get currency formatting here; the tax, shipping and other
            // text boxes keep their designer formats.
            this._localizationHelper.FormatTextEditCurrency(this.txtInvoiceBalance);
            this._localizationHelper.FormatTextEditCurrency(this.txtInvoiceTotal);
            this._localizationHelper.FormatTextEditCurrency(this.txtInvoiceSubTotal);
            this._localizationHelper.FormatTextEditCurrency(this.txtTotalDiscount);

            // The reference number box and its label read the same setting, so they are always
            // shown or hidden together (hidden by default).
            this.txtRefNumber.Visible = _was.settings.system.getSettingAsBool("system.invoice.showreferencenumber", false);
            this.lblRefNumber.Visible = _was.settings.system.getSettingAsBool("system.invoice.showreferencenumber", false);

            lblCustomField1.Visible = _was.settings.system.getSettingAsBool("system.invoice.customField1Visible", false);
            lblCustomField2.Visible = _was.settings.system.getSettingAsBool("system.invoice.customField2Visible", false);
            lblCustomField3.Visible = _was.settings.system.getSettingAsBool("system.invoice.customField3Visible", false);

            // Each custom text box follows its label's visibility, so a field is either fully
            // shown or fully hidden.
            txtCustomField1.Visible = lblCustomField1.Visible;
            txtCustomField2.Visible = lblCustomField2.Visible;
            txtCustomField3.Visible = lblCustomField3.Visible;

            // The default names apply when a name setting is missing; they already end in ":" and
            // pass the colon check below unchanged.
            lblCustomField1.Text = _was.settings.system.getSettingAsString("system.invoice.customField1Name", "Custom Field 1:");
            lblCustomField2.Text = _was.settings.system.getSettingAsString("system.invoice.customField2Name", "Custom Field 2:");
            lblCustomField3.Text = _was.settings.system.getSettingAsString("system.invoice.customField3Name", "Custom Field 3:");
            // Cancel layaway stays hidden unless the add-layaway setting is true; InvoiceLoaded
            // later controls whether it is enabled.
            bbCancelLayaway.Visibility = BarItemVisibility.Never;
            if (_was.settings.system.getSettingAsBool("system.invoice.add.layaway", false))
            {
                bbCancelLayaway.Visibility = BarItemVisibility.Always;
            }
            // The layaway button is shown only when the show-layaway setting is true; it is hidden
            // by default.
            bbLayaway.Visibility = BarItemVisibility.Always;
            if (!_was.settings.system.getSettingAsBool("system.invoice.show.layaway", false))
                bbLayaway.Visibility = BarItemVisibility.Never;

            // Le pongo ":" al final del texto si no los tiene.
            if (!this.lblCustomField1.Text.EndsWith(":"))
            {
                this.lblCustomField1.Text += ":";
            }
            if (!this.lblCustomField2.Text.EndsWith(":"))
            {
                this.lblCustomField2.Text += ":";
            }
            if (!this.lblCustomField3.Text.EndsWith(":"))
            {
                this.lblCustomField3.Text += ":";
            }

            // These checks only hide; nothing in this form makes the preselect or rollback button
            // visible again.
            if (!_allowPreselect)
            {
                this.bbiConvertToPreselect.Visibility = BarItemVisibility.Never;
            }

            if (!_allowRollback)
            {
                this.bbiRollBack.Visibility = BarItemVisibility.Never;
            }

            // The empty-string key is set after the active promotions are fetched, so it
            // overwrites any such entry and gives a null or empty promotion value a "None" row in
            // the lookup.
            var promotions = _promotionsCalculatorService.GetActivePromotions();
            promotions[""] = RetailInvoiceScreenResources.InvoiceView_Promotion_None;
            this.repositoryItemLookUpEdit1.DataSource = promotions;

            this.sbUsoCFDI.Visible = _isUltra;
            this.txtUsoCFDI.Visible = _isUltra;

        }

        #region INVOICE LOADING

        /// <summary>
        /// Runs at the end of InvoiceLoaded because it reads the loaded invoice's NotReferencing
        /// flag.
        /// </summary>
        protected void SetNoreferenceinfo()
        {
            var resolve = ServiceLocator.Resolve<ICharmCultureInfo>();

            // Exact string match: only "es-CO" shows the checkbox; "es-MX" or "es" hides it. The
            // culture is resolved again here instead of reading _cultureInfo.
            if (resolve.CultureString == "es-CO")
            {
                this.chkNoReference.Visible = true;
                chkNoReference.Checked = _mgr.invoice.NotReferencing;
            }
            else
            {
                this.chkNoReference.Visible = false;
            }
        }

        /// <summary>
        /// Acts only on saved invoices (id &gt; 0); a new invoice with id 0 keeps the designer
        /// visibilities. It only sets Never, so visibilities can only narrow here.
        /// </summary>
        private void statusButtons()
        {
            if (_mgr.invoice != null && _mgr.invoice.id > 0)
            {
                // A voided invoice keeps barButtonItem7 visible and loses void and web-order
                // cancel; any other state hides barButtonItem7 instead.
                if (_mgr.invoice.state != Invoice.InvoiceState.Voided)
                    barButtonItem7.Visibility = BarItemVisibility.Never;
                if (_mgr.invoice.state == Invoice.InvoiceState.Voided)
                {
                    bbVoid.Visibility = BarItemVisibility.Never;
                    bbWebOrderCancel.Visibility = BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Shared tail of every create and load path; it must run after _mgr.invoice is set and
        /// before ShowDialog, since it fills the controls the dialog shows.
        /// </summary>
        private void InvoiceLoaded()
        {
            // The grid is given the invoice first, before totals, customer info and buttons are
            // refreshed.
            invoiceDetailListGrid1.selectionChanged(_mgr.invoice);

            if (_mgr.invoice.FiscalDocumentGenerated)
            {
                _fiscalDocumentGenerated = true;
            }

            // The lock message is informative only: the form still loads, and the invoice stays
            // locked until someone with the rights unlocks it.
            if (_mgr.invoice.importErrorLock)
            {
                if (m_Language == "es")
                    XtraMessageBox.Show("Esta Orden Web BLOQUEADO debido a errores en la importación. " + Environment.NewLine + "Pulse OK para ver Orden, la Orden se mantendrá cerrada a menos que un administrador Desbloquea la Orden.", "Web Orden Cerrado");
                else
                    XtraMessageBox.Show("This Web Order is LOCKED because of errors on the import. " + Environment.NewLine + "Press OK to View Order, Order will remain locked unless a Manager Unlocks the Order.", "Web Order Locked");
            }

            // Takes the code of the first promotion on the first detail that has any, in detail
            // order; with no promotions it is null, which clears the invoice's code and the
            // toolbar lookup.
            string promoCode = _mgr.invoice.details
                .SelectMany(detail => detail.Promotions)
                .Select(promo => promo.Code)
                .FirstOrDefault();

            this._mgr.invoice.PromotionCode = promoCode;
            this.bbiPromotions.EditValue = promoCode;

            UpdateInvoiceDetailInfo();
            UpdateInvoiceCustomerInfo();
            UpdateButtons();

            // Subscribed each time InvoiceLoaded runs, on whatever invoice object _mgr holds at
            // that moment, so later edits re-run UpdateInvoiceDetailInfo.
            _mgr.invoice.Changed += (o, args) => { UpdateInvoiceDetailInfo(); };

            // When the manager needs a location and the user sets none in the dialog, the rest of
            // InvoiceLoaded is skipped and the form closes: at once when it is already shown (a
            // reload), else as soon as the caller's ShowDialog loads it.
            if (_mgr.isLocationAware() && _mgr.needsLocationSet() && !DefaultProductLocationForm.setDefaultLocation(_mgr))
            {
                if (m_Language == "es")
                    XtraMessageBox.Show("Error, ubicación tiene que ser establecido.");
                else
                    XtraMessageBox.Show("Error, location has to be set.");
                if (Visible)
                    Close();
                else
                    Load += (o, args) => { Close(); };
                return;
            }
            // Disables void and web-order cancel when the invoice forbids voiding; statusButtons
            // then may hide them as well.
            if (!_mgr.invoice.CanVoid())
            {
                bbVoid.Enabled = false;
                bbWebOrderCancel.Enabled = false;
            }
            statusButtons();
            
            // Read-only mode needs both switches: with the setting on but an editable invoice, the
            // buttons stay enabled, and the reverse also leaves them enabled.
            var invoiceIsReadOnly = false;
            if (_mgr.invoice != null)
            {
                invoiceIsReadOnly = _mgr.invoice.IsReadOnly;
                if (_isReadOnly && invoiceIsReadOnly)
                {
                    SetReadOnly();
                }
            }

            // Enabled state follows isLayawayWithPayments, independent of the visibility set in
            // initializeControls.
            bbCancelLayaway.Enabled = isLayawayWithPayments();

            SetNoreferenceinfo();
        }

        /// <summary>
        /// The class dialog, when the manager uses classes, is shown with the new invoice before
        /// InvoiceLoaded fills the form.
        /// </summary>
        public void createNew()
        {
            ShowNumbersWarning();
            _mgr.createNew();

            if (_mgr.UsingClasses())
            {
                var invoiceClassSelection = new InvoiceClassSelection(_mgr.xpoSession, _mgr.invoice);
                invoiceClassSelection.ShowDialog();
            }

            InvoiceLoaded();
            // ShowDialog blocks until the form closes, so this method returns only after the user
            // is done; if InvoiceLoaded queued a Close on Load, the dialog closes as soon as it
            // opens.
            this.ShowDialog();
        }

        /// <summary>
        /// Same sequence as createNew with a Return-type invoice and no class selection dialog.
        /// </summary>
        public void createNewReturn()
        {
            ShowNumbersWarning();
            // Nueva devolución
            if (_mgr.appSession.settings.system.getSettingAsBool("system.invoice.noreturnsonsales", false))
                _mgr.createNew(Invoice.InvoiceType.Return);
            else
                _mgr.createNew(Invoice.InvoiceType.Return);
            InvoiceLoaded();
            this.ShowDialog();
        }

        public void createNewPreselect()
        {
            ShowNumbersWarning();
            _mgr.createNew(Invoice.InvoiceType.PreSelect);
            // InitializeAsPreselect runs before InvoiceLoaded so the grid, totals and buttons are
            // built from the preselect state.
            _mgr.invoice.InitializeAsPreselect();
            InvoiceLoaded();
            this.ShowDialog();
        }

        /// <summary>
        /// id is passed straight to loadById; the rest follows the shared InvoiceLoaded then
        /// ShowDialog path.
        /// </summary>
        public void loadExisting(int id)
        {
            ShowNumbersWarning();
            // nueva venta/devolución/preventa
            _mgr.loadById(id);
            InvoiceLoaded();
            this.ShowDialog();
        }

        #endregion

        #region BARRASBOTONES - MENU

        /// <summary>
        /// Uses customer id 0 when there is no invoice or no customer. Each needed policy is asked
        /// about separately; answering No skips that policy without sending any event.
        /// </summary>
        public void CheckForPolicies()
        {
            var policies = _customerPolicyTriggerCheckService.GetCustomerPoliciesNeededForCustomer(_mgr.invoice?.customer?.id ?? 0);

            foreach (var policy in policies)
            {
                // One result object per policy is reused for every event sent for it; only
                // EventType, and for NoReply the signature, are changed between calls.
                var stateResult = new CustomerPolicyShowEventResult
                {
                    CustomerPolicyStatusId = policy.CustomerPolicyStatusId,
                    Device = CustomerPolicyShowEventDevice.External,
                    EventType = CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.PolicyShownToCustomer,
                };

                // On Yes the shown event is recorded first, then the opt-in form is shown modally;
                // e.g. a rejection sends two events for the same status id, PolicyShownToCustomer
                // and then Rejected.
                if (XtraMessageBox.Show("A policy needs to be shown to the client, would you like to show it now?", "Policy", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _customerPolicyTriggerCheckService.ProcessPolicyShowActionEvent(stateResult);

                    var policyOkPolicyForm = new PolicyOptInForm(policy);
                    policyOkPolicyForm.ShowDialog();

                    // Only NoReply and Rejected send a second event; any other result from the
                    // form leaves just the shown event recorded.
                    if (policyOkPolicyForm.Result == CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.NoReply)
                    {
                        stateResult.EventType = CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.NoReply;
                        // The signature image is attached only on the NoReply path; the Rejected
                        // event is sent without it.
                        stateResult.SignaturePng = policyOkPolicyForm.SignaturePng;
                        _customerPolicyTriggerCheckService.ProcessPolicyShowActionEvent(stateResult);
                    }

                    if (policyOkPolicyForm.Result == CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.Rejected)
                    {
                        stateResult.EventType = CustomerPolicyShowEventResult.CustomerPolicyShowEventAction.Rejected;
                        _customerPolicyTriggerCheckService.ProcessPolicyShowActionEvent(stateResult);
                    }
                }
            }
        }
        #endregion
    }
}
