/*
 * Builds a system-settings admin form on top of an AppSession. The constructor stores the session,
 * has InitializeComponent create the controls, and then fills those controls from settings and
 * reference data before objToForm runs last. Most values come from the session's system-wide
 * settings: the payware interface, iPad printers, website service, logout timings and style name.
 * The auto-logout disable flag comes from the station settings. Plain values are copied into
 * editor text or values, while the payware and printer configurations are kept in fields and bound
 * as data sources so grids and lookups work on those objects. Location and user-login lookups are
 * filled through RefManager.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Services;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.CreditCardProcessing;
using Galtefen.JSMS.Business.CreditCardProcessing.PayWare;
using System.Linq;
using Galtefen.JSMS.Business.Printers;
using System.ComponentModel;
using Galtefen.JSMS.Business.Services.Framework.Services;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace Galtefen.JSMS.Application.Admin.SystemSettings
{
    public partial class SystemSettingsAdminScreen : XtraForm
    {
        /// <summary>
        /// Session passed to the constructor. Every loader reads its system or station settings
        /// through it, and each RefManager is built from it, so it must be assigned before any
        /// loader runs.
        /// </summary>
        AppSession was;
        // create configuration objects
        public paywareInterfaceConfig _config;
        /// <summary>
        /// Printer configuration read from the "iPad.printers" system setting. Its printers list
        /// becomes the choice list of lookupPrinters.
        /// </summary>
        printerInterfaceConfig printers;
        /// <summary>
        /// Configuration read from "iPad.printers.associated". Its ipadPrinters list backs the
        /// gcPrinters grid.
        /// </summary>
        iPadPrinterInterfaceConfig iPadPrinters;
        TaxTable tax;
        /// <summary>
        /// The designer-declared controls, layout items and grid columns below stay null until
        /// assigned. That is why the constructor touches none of them before InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtSMTPUser;
        private DevExpress.XtraEditors.TextEdit txtRECEIPTFromAddress;
        private DevExpress.XtraEditors.TextEdit txtSMTPServer;
        private DevExpress.XtraEditors.TextEdit txtSMTPPassword;
        private System.Windows.Forms.CheckBox ckStoreREceiptEmail;
        private DevExpress.XtraEditors.TextEdit txtStoreReceiptSubject;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit ckSmtpSSL;
        private DevExpress.XtraEditors.TextEdit txtSMTPPort;
        private DevExpress.XtraRichEdit.RichEditControl recReceiptEmail;
        private DevExpress.XtraEditors.SimpleButton sbTest;
        private DevExpress.XtraEditors.TextEdit txtAttachmentFileName;
        private DevExpress.XtraLayout.TabbedControlGroup tcgSystemSettings;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtUsername;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraEditors.ComboBoxEdit leReceiptPrinter;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraEditors.TextEdit txtIPAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.CheckEdit ckTestMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraEditors.TextEdit txtClientId;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.TextEdit txtUserName2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.TextEdit txtPassword2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraGrid.GridControl gcTerminals;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTerminals;
        private DevExpress.XtraGrid.Columns.GridColumn colcode;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
        private DevExpress.XtraGrid.Columns.GridColumn colipAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colport;
        private DevExpress.XtraGrid.Columns.GridColumn colScreenDelay;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colScreens;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colAcceptDebit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraLayout.LayoutControlItem lciPaywareGrid;
        private DevExpress.XtraGrid.GridControl gcPrinters;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrinters;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colipad;
        private DevExpress.XtraGrid.Columns.GridColumn colwindowsPrinterName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupPrinters;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.SimpleButton btnDeleteiPadPrinter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraEditors.SimpleButton btnAddiPadPrinter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.TextEdit txtUsername3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.TextEdit txtPassword3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraEditors.CheckEdit chkAutoLogout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.SpinEdit spinMaxTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraEditors.SpinEdit spinWarningTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraBars.PopupMenu popupMenuSkins;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.CheckEdit chkDisableAutoLogout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraEditors.LookUpEdit lkLocations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraEditors.TextEdit txtStoreName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraEditors.CheckEdit chkLocationPopup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem20;
        private DevExpress.XtraEditors.LookUpEdit lkLogins;
        private DevExpress.XtraLayout.LayoutControlItem lciWebOrderCommisonLogin;
        private DevExpress.Xpo.XPCollection xpCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gcTerminalType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.CheckEdit chkGiftCardAutoCreate;
        private DevExpress.XtraLayout.LayoutControlGroup lcgGiftCertificates;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraEditors.TextEdit txtStorePhone;
        private DevExpress.XtraEditors.TextEdit txtStoreCityStateZip;
        private DevExpress.XtraEditors.TextEdit txtStoreAddress1;
        private DevExpress.XtraLayout.LayoutControlItem lciStoreAddress1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraEditors.CheckEdit ckPaywareCreditOnly;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraEditors.CheckEdit ckDUNSCheck;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraEditors.TextEdit txtLocationId;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraEditors.CheckEdit chkFormat;
        private DevExpress.XtraLayout.LayoutControlGroup lcgInternationalSettings;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraEditors.CheckEdit chkEDI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbLanguage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraEditors.CheckEdit ckEnablePaywareTerminals;
        private DevExpress.XtraEditors.CheckEdit ckEnablePaywareInterface;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraEditors.CheckEdit chkPostalCodeReq;
        private DevExpress.XtraEditors.CheckEdit chkPrvionceReq;
        private DevExpress.XtraEditors.CheckEdit chkGiftReceipt;
        private DevExpress.XtraEditors.CheckEdit chkClientId;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem19;
        private DevExpress.XtraEditors.CheckEdit ckBookSheetViewShowTaxInclusivePricing;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraEditors.CheckEdit chkShowVendorCost;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraEditors.CheckEdit chkExternalCreditCardProcessing;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraEditors.CheckEdit ckCharmGiftCardsEnabled;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup27;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit ckProfitPointTerminalId;
        private DevExpress.XtraEditors.TextEdit ckProfitPointPassword;
        private DevExpress.XtraEditors.TextEdit ckProfitPointAuth;
        private DevExpress.XtraEditors.TextEdit ckProfitPointLocationId;
        private DevExpress.XtraEditors.TextEdit ckProfitPointClientId;
        private DevExpress.XtraEditors.TextEdit ckProfitPointSystemId;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem67;
        private DevExpress.XtraEditors.CheckEdit ckProfitPointEnabled;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
        private DevExpress.XtraEditors.TextEdit txtPOSName;
        private DevExpress.XtraEditors.TextEdit txtPOSCode;
        private DevExpress.XtraEditors.CheckEdit ckUseDecimalTimeTimeSheetTotal;
        private DevExpress.XtraEditors.CheckEdit ckTimeSheet24hTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem72;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup28;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
        private DevExpress.XtraEditors.CheckEdit ckPreselectFullPay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
        private DevExpress.XtraEditors.TextEdit txtCompanyTaxCode;
        private DevExpress.XtraEditors.TextEdit txtCompanyName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup29;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup30;
        private DevExpress.XtraLayout.LayoutControlItem lciCompanyTaxCode;
        private DevExpress.XtraLayout.LayoutControlItem lciCompanyName;
        private string skinMask = "Skin: ";
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="was"></param>
        public SystemSettingsAdminScreen(AppSession was)
        {
            // The session is stored first because the loaders called later in the constructor read
            // it through this field, not through the parameter.
            this.was = was;
            
            // Creates and lays out the declared controls. Every control access below depends on it
            // having run, and moving any of those steps above this call would hit null fields.
            InitializeComponent();

            // Receipt Printers
            foreach (var printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters) {
                // InstalledPrinters enumerates the printer names known to Windows, and each one is
                // appended to the receipt-printer combo in enumeration order. If none are
                // installed, the combo is left with no items from this loop.
                this.leReceiptPrinter.Properties.Items.Add(printer);
            }
            
            // load the pay interface settings
            this._config = was.settings.system.getSetting<paywareInterfaceConfig>("cci.paywareInterface");
            // The loaders run one after another. None of them catches exceptions, so a throw from
            // any of them (for example a malformed logout setting in LoadAutoLogoutSettings)
            // leaves the constructor and the form is not created.
            LoadiPadPrinters();
            LoadWebSettings();
            LoadAutoLogoutSettings();
            LoadLocationSettings();
            LoadLogins();

            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)this.repositoryItemLookUpEdit1).DataSource = paywareTerminalConfig.supportedTerminals();

            // The stored style name from the "system.styles.stylename" system setting is handed to
            // InitSkins, read through the settings indexer rather than getSettingAsString.
            InitSkins(was.settings.system["system.styles.stylename"]);
            // Runs after every loader and data-source assignment, so all fields and lookup sources
            // set above are already in place when it runs.
            this.objToForm();
        }

        /// <summary>
        /// Fills the lkLocations lookup with every ProductLocation that RefManager returns.
        /// </summary>
        private void LoadLogins()
        {
            // A fresh RefManager is built from the session on each call. No manager instance is
            // kept on the form.
            RefManager refManager = new RefManager(was);
            // ToList materialises the query into a List<ProductLocation>, so the lookup binds to a
            // fixed snapshot taken at construction time rather than a deferred sequence.
            this.lkLocations.Properties.DataSource = refManager.GetAllLocations().ToList<ProductLocation>();
        }

        /// <summary>
        /// Fills the lkLogins lookup with every User that RefManager returns as a user login.
        /// </summary>
        private void LoadLocationSettings()
        {
            RefManager refManager = new RefManager(was);
            // As with the locations, ToList fixes the set of users at construction time. Logins
            // added later do not appear until the form is built again.
            this.lkLogins.Properties.DataSource = refManager.GetAllUserLogins().ToList<User>();
        }

        /// <summary>
        /// Copies the website service URL, password and username from system settings into their
        /// three text boxes. The values are read as strings and assigned without checks.
        /// </summary>
        private void LoadWebSettings()
        {
            // Each of these three lines reads a separate system key under
            // "system.website.service".
            this.txtUrl.Text = was.settings.system.getSettingAsString("system.website.service.url");
            this.txtPassword3.Text = was.settings.system.getSettingAsString("system.website.service.password");
            this.txtUsername3.Text = was.settings.system.getSettingAsString("system.website.service.username");
        }

        /// <summary>
        /// Sets the logout controls. The disable flag is a per-station setting, while the warning
        /// time, maximum timeout and auto-logout flag are system-wide.
        /// </summary>
        private void LoadAutoLogoutSettings()
        {
            // The station flag is applied only when its string is non-null and non-empty.
            // Otherwise chkDisableAutoLogout keeps whatever state InitializeComponent gave it.
            if (!string.IsNullOrEmpty(was.settings.station.getSettingAsString("station.autologout.disable")))
            {
                // Convert.ToBoolean on a string accepts "true" or "false" in any letter case with
                // surrounding whitespace. Any other text, such as "1" or "yes", throws
                // FormatException.
                this.chkDisableAutoLogout.Checked = Convert.ToBoolean(was.settings.station.getSettingAsString("station.autologout.disable"));
            }
            this.spinWarningTime.EditValue = Convert.ToDouble(was.settings.system.getSettingAsString("system.logout.resumetime"));
            // The maximum timeout follows the same conversion as the warning time. Its value goes
            // into spinMaxTime, while "system.logout.resumetime" feeds spinWarningTime.
            this.spinMaxTime.EditValue = Convert.ToDouble(was.settings.system.getSettingAsString("system.logout.maxtimeout"));
            // Convert.ToBoolean returns false for a null string and throws for an empty one.
            // Unlike the station flag, this system flag is not checked for emptiness first.
            this.chkAutoLogout.Checked = Convert.ToBoolean(was.settings.system.getSettingAsString("system.logout.auto"));
        }

        /// <summary>
        /// Loads both iPad printer configurations into their fields, then binds the association
        /// grid and the printer lookup to them. Both fields must be assigned before the two
        /// bindings that read them.
        /// </summary>
        private void LoadiPadPrinters()
        {
            // Holds the list of printers that can be chosen. It is kept in a field because the
            // lookup below binds straight to its printers list.
            printers = was.settings.system.getSetting<printerInterfaceConfig>("iPad.printers");
            iPadPrinters = was.settings.system.getSetting<iPadPrinterInterfaceConfig>("iPad.printers.associated");
            // A BindingList constructed over an existing list wraps it rather than copying it.
            // Rows added, removed or edited through gcPrinters therefore change
            // iPadPrinters.ipadPrinters itself.
            this.gcPrinters.DataSource = new BindingList<iPadPrinterConfig>(iPadPrinters.ipadPrinters);
            // The repository lookup gets its choices from printers.printers. Any grid column using
            // lookupPrinters can then offer only printers from the "iPad.printers" setting.
            this.lookupPrinters.DataSource = printers.printers;
        }
    }
}
