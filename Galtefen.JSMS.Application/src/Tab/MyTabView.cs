/*
 * Builds the home tab: a nav bar of action buttons on the left, and a layout on the right showing
 * parked invoices, the top sales associates, a sales chart and today's top-selling items. On Load,
 * the view opens one unit of work from the session and runs CheckSecurity, which shows or hides
 * buttons from permission checks and system settings. It then hands the session to each subcontrol
 * and refreshes the reports for the current local day. Most buttons build a modal form with the
 * session, show it, and dispose it when the dialog returns. The Refresh button and the timer tick
 * share refreshEverything, and Dispose releases the unit of work together with the designer
 * components.
 */
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Admin.SystemSettings;
using Galtefen.JSMS.Application.Employee;
using Galtefen.JSMS.Application.Lists;
using Galtefen.JSMS.Application.Product;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.Store;
using Galtefen.JSMS.Application.Store.InvoiceScreens;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.GiftCertificates;
using Galtefen.JSMS.Application.Store.QuickPickup;
using Galtefen.JSMS.Application.TabControls;
using Galtefen.JSMS.Application.TabControls.Popups;
using Galtefen.JSMS.Application.TabControls.Popups.Ultra;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Tab
{
    /// <summary>
    /// Home tab view. Each sale, return and tool button opens its own screen, and CheckSecurity
    /// shows or hides those buttons from the current user's permissions and the system settings.
    /// </summary>
    public class MyTabView : BaseTabControlView, IRequestsLogoff
    {
        /// <summary>
        /// Raised by both log-off buttons, which share sbLogoff_Click; this view does nothing else
        /// when logging off.
        /// </summary>
        public event LogoffRequested OnLogoffRequested;

        /// <summary>
        /// Session behind every permission check, setting read and form constructor in this view;
        /// it is null after the parameterless constructor or when the passed session is not an
        /// AppSession.
        /// </summary>
        private readonly AppSession was;
        /// <summary>
        /// Unit of work opened in the Load handler and owned by this view; CheckSecurity queries
        /// cash drawers through it, and Dispose releases it and clears the field.
        /// </summary>
        private DevExpress.Xpo.UnitOfWork _uow;

        /// <summary>
        /// Designer container; tmrRefresh is created with it, so disposing the container in Dispose
        /// also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem4;
        private DevExpress.XtraNavBar.NavBarItem navBarItem3;
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private SimpleButton btnNewSale;
        private SimpleButton sbLogoff;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Receives the session in the Load handler but is not refreshed there; its data is
        /// reloaded after each new sale and on every full refresh.
        /// </summary>
        private ParkedInvoicesListView parkedInvoicesListView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.Timer tmrRefresh;
        private Top3SalesAssociates top3SalesAssociates1;
        /// <summary>
        /// Second log-off button, in the bottom panel next to Refresh; it is wired to the same
        /// handler as sbLogoff.
        /// </summary>
        private SimpleButton btnLogOff;
        private SimpleButton btnRefresh;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup nvbMyUtilities;
        private SimpleButton btnSystemSettings;
        private SimpleButton btnCreateNewReturn;
        private SimpleButton btnTakeMyInventory;
        private SimpleButton btnMoveInventory;
        private SimpleButton btnGCBalance;
        private SimpleButton btnGiftReceipt;
        private InventoryTopSellingItems inventoryTopSellingItems1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lciTopSelling;
        /// <summary>
        /// Holds btnRefresh and btnLogOff in the bottom row of the layout.
        /// </summary>
        private PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem lciPanel;
        private SimpleButton sbClockIn;
        /// <summary>
        /// Holds the two pages lcgTop3 and lcgSalesGraph; selecting a page refreshes the control on
        /// that page.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSalesGraph;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTop3;
        private DevExpress.XtraLayout.LayoutControlItem lciTopSalesAssociates;
        private SalesByEmployeeChart salesByEmployeeChart1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Its Click handler is btnCreateNewPreselect_Click, not a method named after this button.
        /// </summary>
        private SimpleButton sbNewPreselect;
        private SimpleButton sbQuickPickup;
        private SimpleButton btnCashDrawers;
        private SimpleButton btnRunUltraInterface;
        private SimpleButton btnFiscalPrinters;
        /// <summary>
        /// Opens one of three end-of-day screens, chosen at click time from the interface settings.
        /// </summary>
        private SimpleButton btnCierreTda;
        private SimpleButton btnConnectClarisa;
        private SimpleButton btnExchangeRate;

        /// <summary>
        /// This constructor leaves the session unset. The Load handler dereferences it, so a view
        /// built this way throws when it loads.
        /// </summary>
        public MyTabView()
        {
            title = Resources.MyTabView_MyTabView__My_Tab;
            tabImage = Resources.Home_32;
            InitializeComponent();
        }

        /// <summary>
        /// Used with a live session; the session is kept for the life of the view and handed to the
        /// subcontrols on Load.
        /// </summary>
        public MyTabView(IAppSession was)
        {
            title = Resources.MyTabView_MyTabView__My_Tab;
            tabImage = Resources.Home_32;
            // The cast yields null for any session that is not an AppSession. That null then fails
            // on the first use in the Load handler.
            this.was = was as AppSession;

            this.InitializeComponent();
        }

        /// <summary>
        /// Called once, from the Load handler, after the unit of work is open. Each block reads one
        /// permission and sets one or two controls, so the results reflect the user and settings at
        /// load time, and later changes are not picked up by this method.
        /// </summary>
        void CheckSecurity()
        {
            // The cash drawer button needs both the permission and at least one controllable
            // drawer. With no drawers, or none controllable, it stays hidden.
            if (was.secCheck(SecDefs.JSMS_MYPROFILE_CASHDRAWERS))
            {
                // The query runs through the view's unit of work, and Any() only asks whether a
                // controllable drawer exists, not how many there are.
                var controlledDrawers = _uow.Query<CashDrawer>()
                                            .Where(cd => cd.IsControllable)
                                            .Any();

                if (controlledDrawers)
                {
                    btnCashDrawers.Visible = true;
                }
                else
                {
                    btnCashDrawers.Visible = false;
                }
            }
            else
            {
                btnCashDrawers.Visible = false;
            }

            if (was.secCheck(SecDefs.JSMS_MYPROFILE_SYSTEMSETTINGS))
            {
                btnSystemSettings.Visible = true;
            }
            else
            {
                btnSystemSettings.Visible = false;
            }

            if (was.secCheck(SecDefs.JSMS_MYPROFILE_SHOWULTRAINTERFACE))
            {
                // This button is shown only when the user has the permission and the interface
                // setting is on.
                btnRunUltraInterface.Visible = was.settings.system.getSettingAsBool(SettingKeys.skSystemInterfaceUltraPOSEnabled);
            }
            else
            {
                btnRunUltraInterface.Visible = false;
            }

            // The close-store button appears when any one of the three interfaces is enabled. The
            // exchange rate button also shares this permission but depends on the first interface
            // alone.
            if (was.secCheck(SecDefs.JSMS_MYPROFILE_SHOWCLOSESTORE))
            {
                var isUltra = was.settings.system.getSettingAsBool(SettingKeys.skSystemMallInterfaceSAPUltraEnabled);
                var isAzure = was.settings.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceEcuadorAzurEnabled);
                var isLAP = was.settings.system.getSettingAsBool(SettingKeys.skSystemExternalInterfacePeruLAPEnabled);

                // Example: with Ultra off, Azur on and LAP off, the close-store button is shown
                // but exchange rate is hidden; with Ultra on, both are shown.
                if (isUltra || isAzure || isLAP)
                {
                    btnCierreTda.Visible = true;
                }
                else
                {
                    btnCierreTda.Visible = false;
                }

                if (isUltra)
                {
                    btnExchangeRate.Visible = true;
                }
                else
                {
                    btnExchangeRate.Visible = false;
                }
            }
            else
            {
                btnCierreTda.Visible = false;
                btnExchangeRate.Visible = false;
            }

            if (was.secCheck(SecDefs.JSMS_MYPROFILE_SHOWCONNECTCLARISA))
            {
                btnConnectClarisa.Visible = was.settings.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceColombiaRUAEnabled);
            }
            else
            {
                btnConnectClarisa.Visible = false;
            }
            // This only ever sets Enabled to true. Without the permission, the button keeps the
            // enabled state it was given at design time.
            if (was.secCheck(SecDefs.JSMS_STORE_RETURNS_CREATE))
            {
                btnCreateNewReturn.Enabled = true;
            }

            if (was.secCheck(SecDefs.JSMS_MYPROFILE_FISCALPRINTERS))
            {
                btnFiscalPrinters.Visible = true;
            }
            else
            {
                btnFiscalPrinters.Visible = false;
            }

            if (was.secCheck(SecDefs.JSMS_MYPROFILE_MOVEINVENTORY))
            {
                btnMoveInventory.Visible = true;
            }
            else
            {
                btnMoveInventory.Visible = false;
            }

            if (was.secCheck(SecDefs.JSMS_MYPROFILE_GIFTCARDCHECK))
            {
                btnGCBalance.Visible = true;
            }
            else
            {
                btnGCBalance.Visible = false;
            }


            // Without this permission, the top associates list is still shown, only without its
            // sales figures.
            if (was.secCheck(SecDefs.JSMS_MYPROFILE_SHOWSALES))
            {
                top3SalesAssociates1.ShowSalesLabels(true);

            }
            else
            {
                top3SalesAssociates1.ShowSalesLabels(false);
            }

            // Hiding the group also hides every button in its container (System settings, Move
            // inventory and Exchange rate), whatever visibility the earlier checks gave them.
            if (was.secCheck(SecDefs.JSMS_MYPROFILE_SHOWMYUTILTIES))
            {
                nvbMyUtilities.Visible = true;
            }
            else
            {
                nvbMyUtilities.Visible = false;
            }

            if (was.secCheck(SecDefs.JSMS_MYPROFILE_TAKEINVENTORY))
            {
                btnTakeMyInventory.Visible = true;
            }
            else
            {
                btnTakeMyInventory.Visible = false;
            }

            // Setting the visibility to Never hides the whole sales chart tab page, not just its
            // contents.
            if (was.secCheck(SecDefs.JSMS_MYPROFILE_SHOWSALESCHART))
            {
                lcgSalesGraph.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lcgSalesGraph.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// This returns the control's Name, which the designer sets to "MyTabView".
        /// </summary>
        public string viewName()
        {
            return base.Name;
        }

        /// <summary>
        /// The parked list is refreshed after the sale screen is created, so a sale parked from it
        /// shows up here.
        /// </summary>
        private void btnNewSale_Click(object sender, EventArgs e)
        {
            InvoiceScreenController.CreateNew();
            parkedInvoicesListView1.refreshData();
        }

        private void sbCreateReturn_Click(object sender, EventArgs e)
        {
            InvoiceScreenController.CreateNewReturn();
        }

        /// <summary>
        /// With no subscriber, clicking log off does nothing.
        /// </summary>
        private void sbLogoff_Click(object sender, EventArgs e)
        {
            // The sender passed is this view, not the clicked button, so subscribers cannot tell
            // which log-off button was used.
            if (OnLogoffRequested != null) OnLogoffRequested(this, EventArgs.Empty);
        }

        /// <summary>
        /// The designer sets the interval to 30000 ms, so each tick refreshes everything every 30
        /// seconds.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            refreshEverything();
        }

        private void MyTabView_Load(object sender, EventArgs e)
        {
            // The unit of work must exist before CheckSecurity runs, because the cash drawer check
            // queries through it.
            _uow = was.BeginUnitOfWork();
            CheckSecurity();

            // Each subcontrol gets the session before its first refreshData call, since the
            // subcontrols start with a null session.
            parkedInvoicesListView1.was = this.was;
            top3SalesAssociates1.was = this.was;
            top3SalesAssociates1.refreshData();

            inventoryTopSellingItems1.was = this.was;
            // The report title labels are hidden only here, once per load; refreshEverything does
            // not touch them.
            inventoryTopSellingItems1.lbReportTitle1.Visible = false;
            // Today's range runs from the start to the end of the local day, so the list shows
            // only sales made on the current date.
            inventoryTopSellingItems1.refreshData(DateTimeHelper.BeginningOfDay(DateTime.Now), DateTimeHelper.EndOfDay(DateTime.Now));

            salesByEmployeeChart1.was = was;
            salesByEmployeeChart1.lblReportName.Visible = false;
            salesByEmployeeChart1.refreshData(DateTimeHelper.BeginningOfDay(DateTime.Now), DateTimeHelper.EndOfDay(DateTime.Now));
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refreshEverything();
        }

        /// <summary>
        /// Any exception is swallowed. A failure in one control skips the refreshes after it, and
        /// those controls keep their previous data.
        /// </summary>
        private void refreshEverything()
        {
            try
            {
                parkedInvoicesListView1.refreshData();

                top3SalesAssociates1.refreshData();
                // Each refresh recomputes the range from DateTime.Now, so the first refresh after
                // midnight moves both reports to the new day.
                inventoryTopSellingItems1.refreshData(DateTimeHelper.BeginningOfDay(DateTime.Now), DateTimeHelper.EndOfDay(DateTime.Now));
                salesByEmployeeChart1.refreshData(DateTimeHelper.BeginningOfDay(DateTime.Now), DateTimeHelper.EndOfDay(DateTime.Now));
            }
            catch { }
        }

        private void btnSystemSettings_Click(object sender, EventArgs e)
        {
            // Holding Shift alone opens the resolved settings form instead of the admin screen.
            // Shift combined with another modifier key does not match.
            if (ModifierKeys == Keys.Shift)
            {
                // This form is resolved from ServiceLocator rather than built with the session,
                // and it is shown with this view as owner.
                var frm = ServiceLocator.Resolve<SystemSettingsForm>();

                frm.ShowDialog(this);
                return;
            }

            // The admin screen is built with the session and disposed when its dialog closes; it
            // is shown without an owner, unlike the Shift path above.
            using (SystemSettingsAdminScreen sf = new SystemSettingsAdminScreen(was))
            {
                sf.ShowDialog();
            }
        }

        private void btnCreateNewReturn_Click(object sender, EventArgs e)
        {
            InvoiceScreenController.CreateNewReturn();
        }

        private void btnCreateNewPreselect_Click(object sender, EventArgs e)
        {
            InvoiceScreenController.CreateNewPreselect();
        }

        private void btnTakeMyInventory_Click(object sender, EventArgs e)
        {
            // Each tool form here is built with the session and shown modally, and the using block
            // disposes it afterwards, since a form shown with ShowDialog is not disposed when it
            // closes.
            using (InventoryTaskList inventoryForm = new InventoryTaskList(was))
            {
                inventoryForm.ShowDialog();
            }
        }

        private void btnMoveInventory_Click(object sender, EventArgs e)
        {
            using (MoveInventory moveInventoryForm = new MoveInventory(was))
            {
                moveInventoryForm.ShowDialog();
            }
        }

        private void btnGCBalance_Click(object sender, EventArgs e)
        {
            // Unlike most tool forms here, this one is built without the session.
            using (GiftCertificateBalanceForm gcBalanceForm = new GiftCertificateBalanceForm())
            {
                gcBalanceForm.ShowDialog();
            }
        }

        private void btnGiftReceipt_Click(object sender, EventArgs e)
        {
            // Although it is resolved from ServiceLocator, the using block still disposes the form
            // after its dialog closes.
            using (GiftReceiptForm giftReceiptForm = ServiceLocator.Resolve<GiftReceiptForm>())
            {
                giftReceiptForm.ShowDialog();
            }
        }

        private void sbClockIn_Click(object sender, EventArgs e)
        {
            using (var frm = new ClockInClockOutForm(was))
            {
                frm.ShowDialog(this);
            }

        }

        private void tabbedControlGroup1_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            // The page names are compared with the designer Name values, so renaming a layout
            // group breaks this refresh. The refreshData calls here pass no date range.
            if (e.Page.Name == "lcgSalesGraph")
            {
                salesByEmployeeChart1.refreshData();
            }
            else if (e.Page.Name == "lcgTop3")
            {
                top3SalesAssociates1.refreshData();
            }
        }

        private void sbQuickPickup_Click(object sender, EventArgs e)
        {
            using (var frm = new QuickPickupForm(was))
            {
                frm.ShowDialog();
            }
        }

        private void btnCashDrawers_Click(object sender, EventArgs e)
        {
            // Reached only when CheckSecurity found both the permission and at least one
            // controllable drawer; otherwise the button is hidden.
            using (var frm = new CashDrawerOpenPopup(was))
            {
                frm.ShowDialog(this);
            }
        }

        private void btnRunUltraInterface_Click(object sender, EventArgs e)
        {
            // The polling dialog takes no session and is shown modally with this view as owner.
            using (var popup = new UltraPosPollingDialog())
            {
                popup.ShowDialog(this);
            }
        }

        private void btnFiscalPrinters_Click(object sender, EventArgs e)
        {
            // Resolved from ServiceLocator and shown modally without an owner.
            var frm = ServiceLocator.Resolve<FiscalPrintersListingForm>();

            frm.ShowDialog();
        }

        private void btnCierreTda_Click(object sender, EventArgs e)
        {
            // The settings are read again at click time, so the screen that opens follows the
            // current values rather than those seen when the button was shown.
            var isUltra = was.settings.system.getSettingAsBool(SettingKeys.skSystemMallInterfaceSAPUltraEnabled);
            var isAzure = was.settings.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceEcuadorAzurEnabled);
            var isLAP = was.settings.system.getSettingAsBool(SettingKeys.skSystemExternalInterfacePeruLAPEnabled);

            // If more than one interface is enabled, the first match wins, in the order Ultra,
            // Azur, LAP. If none is enabled, nothing opens.
            if (isUltra)
            {
                using (var endday = new UltraCierreTda(was))
                {
                    endday.ShowDialog(this);
                }
            }
            else if (isAzure)
            {
                using (var endday = new AzurEndOfDay(was))
                {
                    endday.ShowDialog(this);
                }
            }
            else if (isLAP)
            {
                using (var endday = new VentasLAP(was))
                {
                    endday.ShowDialog(this);
                }
            }
        }

        private void top3SalesAssociates1_Load(object sender, EventArgs e)
        {
        }

        private void BtnConnectClarisa_Click(object sender, EventArgs e)
        {
            // The setting is checked again here, so a click after the setting has been turned off
            // opens nothing.
            if(was.settings.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceColombiaRUAEnabled))
            {
                using (var frm = new ConnectClarisa(was))
                {
                    frm.ShowDialog(this);
                }
            }
        }

        private void BtnExchangeRate_Click(object sender, EventArgs e)
        {
            // Built without the session; the button that opens it is visible only when the Ultra
            // mall interface setting is on.
            using (var tipodeCambio = new TipoDeCambioPanel())
            {
                tipodeCambio.ShowDialog(this);
            }
        }

        /// <summary>
        /// Managed resources are released only when disposing is true. First the designer container
        /// goes, taking the timer with it, then the unit of work opened on Load. Clearing _uow
        /// makes a second Dispose call skip it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _uow != null)
            {
                _uow.Dispose();
                _uow = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. The nav bar gets two groups: main actions and utilities. In
        /// the layout, the parked list fills the top 297 px of the 656 px root, and the tabbed Top
        /// 3/sales chart group (329 wide) and the top-selling group (355 wide) share the next 321
        /// px. The Refresh/Log off panel takes the last 38 px, since 297 + 321 + 38 = 656. The
        /// method also wires every Click handler, the tab change, the timer tick and Load. Most
        /// captions and sizes come from the resource file, and sbLogoff sits outside the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyTabView));
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.btnConnectClarisa = new DevExpress.XtraEditors.SimpleButton();
            this.btnCierreTda = new DevExpress.XtraEditors.SimpleButton();
            this.btnFiscalPrinters = new DevExpress.XtraEditors.SimpleButton();
            this.btnRunUltraInterface = new DevExpress.XtraEditors.SimpleButton();
            this.btnCashDrawers = new DevExpress.XtraEditors.SimpleButton();
            this.sbQuickPickup = new DevExpress.XtraEditors.SimpleButton();
            this.sbClockIn = new DevExpress.XtraEditors.SimpleButton();
            this.btnGiftReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.btnGCBalance = new DevExpress.XtraEditors.SimpleButton();
            this.btnTakeMyInventory = new DevExpress.XtraEditors.SimpleButton();
            this.sbNewPreselect = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateNewReturn = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewSale = new DevExpress.XtraEditors.SimpleButton();
            this.navBarItem4 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem3 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem2 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.btnExchangeRate = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveInventory = new DevExpress.XtraEditors.SimpleButton();
            this.btnSystemSettings = new DevExpress.XtraEditors.SimpleButton();
            this.nvbMyUtilities = new DevExpress.XtraNavBar.NavBarGroup();
            this.sbLogoff = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.salesByEmployeeChart1 = new Galtefen.JSMS.Application.TabControls.SubControls.SalesByEmployeeChart();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogOff = new DevExpress.XtraEditors.SimpleButton();
            this.inventoryTopSellingItems1 = new Galtefen.JSMS.Application.TabControls.SubControls.InventoryTopSellingItems();
            this.top3SalesAssociates1 = new Galtefen.JSMS.Application.TabControls.SubControls.Top3SalesAssociates();
            this.parkedInvoicesListView1 = new Galtefen.JSMS.Application.Lists.ParkedInvoicesListView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTopSelling = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPanel = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.lcgTop3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTopSalesAssociates = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSalesGraph = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTopSelling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTop3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTopSalesAssociates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSalesGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 438;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem4),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem3),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem2),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem1)});
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.btnConnectClarisa);
            this.navBarGroupControlContainer1.Controls.Add(this.btnCierreTda);
            this.navBarGroupControlContainer1.Controls.Add(this.btnFiscalPrinters);
            this.navBarGroupControlContainer1.Controls.Add(this.btnRunUltraInterface);
            this.navBarGroupControlContainer1.Controls.Add(this.btnCashDrawers);
            this.navBarGroupControlContainer1.Controls.Add(this.sbQuickPickup);
            this.navBarGroupControlContainer1.Controls.Add(this.sbClockIn);
            this.navBarGroupControlContainer1.Controls.Add(this.btnGiftReceipt);
            this.navBarGroupControlContainer1.Controls.Add(this.btnGCBalance);
            this.navBarGroupControlContainer1.Controls.Add(this.btnTakeMyInventory);
            this.navBarGroupControlContainer1.Controls.Add(this.sbNewPreselect);
            this.navBarGroupControlContainer1.Controls.Add(this.btnCreateNewReturn);
            this.navBarGroupControlContainer1.Controls.Add(this.btnNewSale);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            // 
            // btnConnectClarisa
            // 
            this.btnConnectClarisa.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConnectClarisa.ImageOptions.Image")));
            resources.ApplyResources(this.btnConnectClarisa, "btnConnectClarisa");
            this.btnConnectClarisa.Name = "btnConnectClarisa";
            this.btnConnectClarisa.Click += new System.EventHandler(this.BtnConnectClarisa_Click);
            // 
            // btnCierreTda
            // 
            this.btnCierreTda.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCierreTda.ImageOptions.Image")));
            resources.ApplyResources(this.btnCierreTda, "btnCierreTda");
            this.btnCierreTda.Name = "btnCierreTda";
            this.btnCierreTda.Click += new System.EventHandler(this.btnCierreTda_Click);
            // 
            // btnFiscalPrinters
            // 
            this.btnFiscalPrinters.ImageOptions.Image = Resources.print_24;
            resources.ApplyResources(this.btnFiscalPrinters, "btnFiscalPrinters");
            this.btnFiscalPrinters.Name = "btnFiscalPrinters";
            this.btnFiscalPrinters.Click += new System.EventHandler(this.btnFiscalPrinters_Click);
            // 
            // btnRunUltraInterface
            // 
            this.btnRunUltraInterface.ImageOptions.Image = Resources.refresh_24;
            resources.ApplyResources(this.btnRunUltraInterface, "btnRunUltraInterface");
            this.btnRunUltraInterface.Name = "btnRunUltraInterface";
            this.btnRunUltraInterface.Click += new System.EventHandler(this.btnRunUltraInterface_Click);
            // 
            // btnCashDrawers
            // 
            this.btnCashDrawers.ImageOptions.Image = Resources.cdrawer24;
            resources.ApplyResources(this.btnCashDrawers, "btnCashDrawers");
            this.btnCashDrawers.Name = "btnCashDrawers";
            this.btnCashDrawers.Click += new System.EventHandler(this.btnCashDrawers_Click);
            // 
            // sbQuickPickup
            // 
            this.sbQuickPickup.ImageOptions.Image = Resources.Very_Basic_Clock_icon1;
            resources.ApplyResources(this.sbQuickPickup, "sbQuickPickup");
            this.sbQuickPickup.Name = "sbQuickPickup";
            this.sbQuickPickup.Click += new System.EventHandler(this.sbQuickPickup_Click);
            // 
            // sbClockIn
            // 
            this.sbClockIn.ImageOptions.Image = Resources.TimeSheet_24;
            resources.ApplyResources(this.sbClockIn, "sbClockIn");
            this.sbClockIn.Name = "sbClockIn";
            this.sbClockIn.Click += new System.EventHandler(this.sbClockIn_Click);
            // 
            // btnGiftReceipt
            // 
            this.btnGiftReceipt.ImageOptions.Image = Resources.PaymentDetails_24;
            resources.ApplyResources(this.btnGiftReceipt, "btnGiftReceipt");
            this.btnGiftReceipt.Name = "btnGiftReceipt";
            this.btnGiftReceipt.Click += new System.EventHandler(this.btnGiftReceipt_Click);
            // 
            // btnGCBalance
            // 
            this.btnGCBalance.ImageOptions.Image = Resources.GiftCertificate_Sale_24;
            resources.ApplyResources(this.btnGCBalance, "btnGCBalance");
            this.btnGCBalance.Name = "btnGCBalance";
            this.btnGCBalance.Click += new System.EventHandler(this.btnGCBalance_Click);
            // 
            // btnTakeMyInventory
            // 
            this.btnTakeMyInventory.ImageOptions.Image = Resources.TakeInventory_24;
            resources.ApplyResources(this.btnTakeMyInventory, "btnTakeMyInventory");
            this.btnTakeMyInventory.Name = "btnTakeMyInventory";
            this.btnTakeMyInventory.Click += new System.EventHandler(this.btnTakeMyInventory_Click);
            // 
            // sbNewPreselect
            // 
            this.sbNewPreselect.ImageOptions.Image = Resources.Very_Basic_Clock_icon1;
            resources.ApplyResources(this.sbNewPreselect, "sbNewPreselect");
            this.sbNewPreselect.Name = "sbNewPreselect";
            this.sbNewPreselect.Click += new System.EventHandler(this.btnCreateNewPreselect_Click);
            // 
            // btnCreateNewReturn
            // 
            resources.ApplyResources(this.btnCreateNewReturn, "btnCreateNewReturn");
            this.btnCreateNewReturn.ImageOptions.Image = Resources.Sale_24_del;
            this.btnCreateNewReturn.Name = "btnCreateNewReturn";
            this.btnCreateNewReturn.Click += new System.EventHandler(this.btnCreateNewReturn_Click);
            // 
            // btnNewSale
            // 
            this.btnNewSale.ImageOptions.Image = Resources.Sale_24_add;
            resources.ApplyResources(this.btnNewSale, "btnNewSale");
            this.btnNewSale.Name = "btnNewSale";
            this.btnNewSale.Click += new System.EventHandler(this.btnNewSale_Click);
            // 
            // navBarItem4
            // 
            resources.ApplyResources(this.navBarItem4, "navBarItem4");
            this.navBarItem4.Name = "navBarItem4";
            // 
            // navBarItem3
            // 
            resources.ApplyResources(this.navBarItem3, "navBarItem3");
            this.navBarItem3.Name = "navBarItem3";
            // 
            // navBarItem2
            // 
            resources.ApplyResources(this.navBarItem2, "navBarItem2");
            this.navBarItem2.Name = "navBarItem2";
            // 
            // navBarItem1
            // 
            resources.ApplyResources(this.navBarItem1, "navBarItem1");
            this.navBarItem1.Name = "navBarItem1";
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.nvbMyUtilities});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItem1,
            this.navBarItem2,
            this.navBarItem3,
            this.navBarItem4});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.SkinExplorerBarViewInfoRegistrator();
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.btnExchangeRate);
            this.navBarGroupControlContainer2.Controls.Add(this.btnMoveInventory);
            this.navBarGroupControlContainer2.Controls.Add(this.btnSystemSettings);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
            // 
            // btnExchangeRate
            // 
            this.btnExchangeRate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExchangeRate.ImageOptions.Image")));
            resources.ApplyResources(this.btnExchangeRate, "btnExchangeRate");
            this.btnExchangeRate.Name = "btnExchangeRate";
            this.btnExchangeRate.Click += new System.EventHandler(this.BtnExchangeRate_Click);
            // 
            // btnMoveInventory
            // 
            this.btnMoveInventory.ImageOptions.Image = Resources.inventory_commit_24;
            resources.ApplyResources(this.btnMoveInventory, "btnMoveInventory");
            this.btnMoveInventory.Name = "btnMoveInventory";
            this.btnMoveInventory.Click += new System.EventHandler(this.btnMoveInventory_Click);
            // 
            // btnSystemSettings
            // 
            this.btnSystemSettings.ImageOptions.Image = Resources.SystemSettings_24;
            resources.ApplyResources(this.btnSystemSettings, "btnSystemSettings");
            this.btnSystemSettings.Name = "btnSystemSettings";
            this.btnSystemSettings.Click += new System.EventHandler(this.btnSystemSettings_Click);
            // 
            // nvbMyUtilities
            // 
            resources.ApplyResources(this.nvbMyUtilities, "nvbMyUtilities");
            this.nvbMyUtilities.ControlContainer = this.navBarGroupControlContainer2;
            this.nvbMyUtilities.Expanded = true;
            this.nvbMyUtilities.GroupClientHeight = 162;
            this.nvbMyUtilities.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nvbMyUtilities.Name = "nvbMyUtilities";
            // 
            // sbLogoff
            // 
            resources.ApplyResources(this.sbLogoff, "sbLogoff");
            this.sbLogoff.ImageOptions.Image = Resources.exit;
            this.sbLogoff.Name = "sbLogoff";
            this.sbLogoff.Click += new System.EventHandler(this.sbLogoff_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.salesByEmployeeChart1);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.inventoryTopSellingItems1);
            this.layoutControl1.Controls.Add(this.top3SalesAssociates1);
            this.layoutControl1.Controls.Add(this.parkedInvoicesListView1);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(912, 141, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // salesByEmployeeChart1
            // 
            resources.ApplyResources(this.salesByEmployeeChart1, "salesByEmployeeChart1");
            this.salesByEmployeeChart1.manager = null;
            this.salesByEmployeeChart1.Name = "salesByEmployeeChart1";
            this.salesByEmployeeChart1.title = "";
            this.salesByEmployeeChart1.was = null;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnRefresh);
            this.panelControl1.Controls.Add(this.btnLogOff);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.ImageOptions.Image = Resources.refresh_16;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnLogOff
            // 
            resources.ApplyResources(this.btnLogOff, "btnLogOff");
            this.btnLogOff.ImageOptions.Image = Resources.logoff_16;
            this.btnLogOff.Name = "btnLogOff";
            this.btnLogOff.Click += new System.EventHandler(this.sbLogoff_Click);
            // 
            // inventoryTopSellingItems1
            // 
            resources.ApplyResources(this.inventoryTopSellingItems1, "inventoryTopSellingItems1");
            this.inventoryTopSellingItems1.manager = null;
            this.inventoryTopSellingItems1.Name = "inventoryTopSellingItems1";
            this.inventoryTopSellingItems1.title = "";
            this.inventoryTopSellingItems1.was = null;
            // 
            // top3SalesAssociates1
            // 
            resources.ApplyResources(this.top3SalesAssociates1, "top3SalesAssociates1");
            this.top3SalesAssociates1.manager = null;
            this.top3SalesAssociates1.Name = "top3SalesAssociates1";
            this.top3SalesAssociates1.title = "";
            this.top3SalesAssociates1.was = null;
            this.top3SalesAssociates1.Load += new System.EventHandler(this.top3SalesAssociates1_Load);
            // 
            // parkedInvoicesListView1
            // 
            this.parkedInvoicesListView1.AppSession = null;
            this.parkedInvoicesListView1.dataSource = null;
            resources.ApplyResources(this.parkedInvoicesListView1, "parkedInvoicesListView1");
            this.parkedInvoicesListView1.manager = null;
            this.parkedInvoicesListView1.Name = "parkedInvoicesListView1";
            this.parkedInvoicesListView1.selectedItem = null;
            this.parkedInvoicesListView1.serverDataSource = null;
            this.parkedInvoicesListView1.title = "Parked Invoice List";
            this.parkedInvoicesListView1.was = null;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroup3,
            this.lciPanel,
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(684, 656);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.parkedInvoicesListView1;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(684, 297);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTopSelling});
            this.layoutControlGroup3.Location = new System.Drawing.Point(329, 297);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(355, 321);
            // 
            // lciTopSelling
            // 
            this.lciTopSelling.Control = this.inventoryTopSellingItems1;
            resources.ApplyResources(this.lciTopSelling, "lciTopSelling");
            this.lciTopSelling.Location = new System.Drawing.Point(0, 0);
            this.lciTopSelling.Name = "lciTopSelling";
            this.lciTopSelling.Size = new System.Drawing.Size(331, 276);
            this.lciTopSelling.TextSize = new System.Drawing.Size(0, 0);
            this.lciTopSelling.TextVisible = false;
            // 
            // lciPanel
            // 
            this.lciPanel.Control = this.panelControl1;
            resources.ApplyResources(this.lciPanel, "lciPanel");
            this.lciPanel.Location = new System.Drawing.Point(0, 618);
            this.lciPanel.Name = "lciPanel";
            this.lciPanel.Size = new System.Drawing.Size(684, 38);
            this.lciPanel.TextSize = new System.Drawing.Size(0, 0);
            this.lciPanel.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            resources.ApplyResources(this.tabbedControlGroup1, "tabbedControlGroup1");
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 297);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.lcgTop3;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(329, 321);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgTop3,
            this.lcgSalesGraph});
            this.tabbedControlGroup1.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);
            // 
            // lcgTop3
            // 
            resources.ApplyResources(this.lcgTop3, "lcgTop3");
            this.lcgTop3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTopSalesAssociates});
            this.lcgTop3.Location = new System.Drawing.Point(0, 0);
            this.lcgTop3.Name = "lcgTop3";
            this.lcgTop3.Size = new System.Drawing.Size(305, 274);
            // 
            // lciTopSalesAssociates
            // 
            this.lciTopSalesAssociates.Control = this.top3SalesAssociates1;
            resources.ApplyResources(this.lciTopSalesAssociates, "lciTopSalesAssociates");
            this.lciTopSalesAssociates.Location = new System.Drawing.Point(0, 0);
            this.lciTopSalesAssociates.Name = "lciTopSalesAssociates";
            this.lciTopSalesAssociates.Size = new System.Drawing.Size(305, 274);
            this.lciTopSalesAssociates.TextSize = new System.Drawing.Size(0, 0);
            this.lciTopSalesAssociates.TextVisible = false;
            // 
            // lcgSalesGraph
            // 
            resources.ApplyResources(this.lcgSalesGraph, "lcgSalesGraph");
            this.lcgSalesGraph.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.lcgSalesGraph.Location = new System.Drawing.Point(0, 0);
            this.lcgSalesGraph.Name = "lcgSalesGraph";
            this.lcgSalesGraph.Size = new System.Drawing.Size(305, 274);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.salesByEmployeeChart1;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(305, 274);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 30000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // MyTabView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.sbLogoff);
            this.Controls.Add(this.navBarControl1);
            this.Name = "MyTabView";
            this.Load += new System.EventHandler(this.MyTabView_Load);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTopSelling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTop3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTopSalesAssociates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSalesGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
