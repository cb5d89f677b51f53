namespace Galtefen.JSMS.Application.Admin.SystemSettings
{
    partial class SystemSettingsAdminScreen {

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettingsAdminScreen));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.recReceiptEmail = new DevExpress.XtraRichEdit.RichEditControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuSkins = new DevExpress.XtraBars.PopupMenu(this.components);
            this.txtCompanyTaxCode = new DevExpress.XtraEditors.TextEdit();
            this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.ckPreselectFullPay = new DevExpress.XtraEditors.CheckEdit();
            this.txtPOSName = new DevExpress.XtraEditors.TextEdit();
            this.txtPOSCode = new DevExpress.XtraEditors.TextEdit();
            this.ckUseDecimalTimeTimeSheetTotal = new DevExpress.XtraEditors.CheckEdit();
            this.ckTimeSheet24hTime = new DevExpress.XtraEditors.CheckEdit();
            this.ckProfitPointEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.ckProfitPointTerminalId = new DevExpress.XtraEditors.TextEdit();
            this.ckProfitPointPassword = new DevExpress.XtraEditors.TextEdit();
            this.ckProfitPointAuth = new DevExpress.XtraEditors.TextEdit();
            this.ckProfitPointLocationId = new DevExpress.XtraEditors.TextEdit();
            this.ckProfitPointClientId = new DevExpress.XtraEditors.TextEdit();
            this.ckProfitPointSystemId = new DevExpress.XtraEditors.TextEdit();
            this.ckCharmGiftCardsEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.chkExternalCreditCardProcessing = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowVendorCost = new DevExpress.XtraEditors.CheckEdit();
            this.ckBookSheetViewShowTaxInclusivePricing = new DevExpress.XtraEditors.CheckEdit();
            this.chkPostalCodeReq = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrvionceReq = new DevExpress.XtraEditors.CheckEdit();
            this.chkGiftReceipt = new DevExpress.XtraEditors.CheckEdit();
            this.ckEnablePaywareTerminals = new DevExpress.XtraEditors.CheckEdit();
            this.ckEnablePaywareInterface = new DevExpress.XtraEditors.CheckEdit();
            this.cmbLanguage = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.chkClientId = new DevExpress.XtraEditors.CheckEdit();
            this.chkEDI = new DevExpress.XtraEditors.CheckEdit();
            this.chkFormat = new DevExpress.XtraEditors.CheckEdit();
            this.txtLocationId = new DevExpress.XtraEditors.TextEdit();
            this.ckDUNSCheck = new DevExpress.XtraEditors.CheckEdit();
            this.ckPaywareCreditOnly = new DevExpress.XtraEditors.CheckEdit();
            this.txtStorePhone = new DevExpress.XtraEditors.TextEdit();
            this.txtStoreCityStateZip = new DevExpress.XtraEditors.TextEdit();
            this.txtStoreAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.chkGiftCardAutoCreate = new DevExpress.XtraEditors.CheckEdit();
            this.lkLogins = new DevExpress.XtraEditors.LookUpEdit();
            this.xpCollection1 = new DevExpress.Xpo.XPCollection(this.components);
            this.chkLocationPopup = new DevExpress.XtraEditors.CheckEdit();
            this.txtStoreName = new DevExpress.XtraEditors.TextEdit();
            this.lkLocations = new DevExpress.XtraEditors.LookUpEdit();
            this.chkDisableAutoLogout = new DevExpress.XtraEditors.CheckEdit();
            this.spinWarningTime = new DevExpress.XtraEditors.SpinEdit();
            this.spinMaxTime = new DevExpress.XtraEditors.SpinEdit();
            this.chkAutoLogout = new DevExpress.XtraEditors.CheckEdit();
            this.txtPassword3 = new DevExpress.XtraEditors.TextEdit();
            this.txtUsername3 = new DevExpress.XtraEditors.TextEdit();
            this.txtUrl = new DevExpress.XtraEditors.TextEdit();
            this.btnAddiPadPrinter = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteiPadPrinter = new DevExpress.XtraEditors.SimpleButton();
            this.gcPrinters = new DevExpress.XtraGrid.GridControl();
            this.gvPrinters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colipad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colwindowsPrinterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupPrinters = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcTerminals = new DevExpress.XtraGrid.GridControl();
            this.gvTerminals = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colipAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colport = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colScreenDelay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colScreens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAcceptDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcTerminalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtPassword2 = new DevExpress.XtraEditors.TextEdit();
            this.txtUserName2 = new DevExpress.XtraEditors.TextEdit();
            this.txtClientId = new DevExpress.XtraEditors.TextEdit();
            this.ckTestMode = new DevExpress.XtraEditors.CheckEdit();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.txtIPAddress = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.leReceiptPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtUsername = new DevExpress.XtraEditors.TextEdit();
            this.txtAttachmentFileName = new DevExpress.XtraEditors.TextEdit();
            this.ckSmtpSSL = new DevExpress.XtraEditors.CheckEdit();
            this.txtSMTPPort = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.sbTest = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.ckStoreREceiptEmail = new System.Windows.Forms.CheckBox();
            this.txtStoreReceiptSubject = new DevExpress.XtraEditors.TextEdit();
            this.txtSMTPUser = new DevExpress.XtraEditors.TextEdit();
            this.txtRECEIPTFromAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtSMTPServer = new DevExpress.XtraEditors.TextEdit();
            this.txtSMTPPassword = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tcgSystemSettings = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup15 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup16 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup17 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWebOrderCommisonLogin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup20 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup29 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStoreAddress1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem71 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem72 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup30 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCompanyTaxCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCompanyName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgGiftCertificates = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup26 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup27 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem68 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem67 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup28 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem69 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem70 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem73 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup19 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem20 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgInternationalSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem19 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup18 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPaywareGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup25 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup14 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup24 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem21 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSkins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyTaxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPreselectFullPay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPOSCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckUseDecimalTimeTimeSheetTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTimeSheet24hTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckProfitPointEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckProfitPointTerminalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckProfitPointPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckProfitPointAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckProfitPointLocationId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckProfitPointClientId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckProfitPointSystemId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCharmGiftCardsEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExternalCreditCardProcessing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowVendorCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckBookSheetViewShowTaxInclusivePricing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPostalCodeReq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrvionceReq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGiftReceipt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnablePaywareTerminals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnablePaywareInterface.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClientId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEDI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDUNSCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPaywareCreditOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreCityStateZip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGiftCardAutoCreate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLogins.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocationPopup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableAutoLogout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinWarningTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMaxTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoLogout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupPrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTerminals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTerminals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTestMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leReceiptPrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttachmentFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckSmtpSSL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreReceiptSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRECEIPTFromAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcgSystemSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWebOrderCommisonLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStoreAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCompanyTaxCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGiftCertificates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInternationalSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaywareGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.recReceiptEmail);
            this.layoutControl1.Controls.Add(this.txtCompanyTaxCode);
            this.layoutControl1.Controls.Add(this.txtCompanyName);
            this.layoutControl1.Controls.Add(this.ckPreselectFullPay);
            this.layoutControl1.Controls.Add(this.txtPOSName);
            this.layoutControl1.Controls.Add(this.txtPOSCode);
            this.layoutControl1.Controls.Add(this.ckUseDecimalTimeTimeSheetTotal);
            this.layoutControl1.Controls.Add(this.ckTimeSheet24hTime);
            this.layoutControl1.Controls.Add(this.ckProfitPointEnabled);
            this.layoutControl1.Controls.Add(this.ckProfitPointTerminalId);
            this.layoutControl1.Controls.Add(this.ckProfitPointPassword);
            this.layoutControl1.Controls.Add(this.ckProfitPointAuth);
            this.layoutControl1.Controls.Add(this.ckProfitPointLocationId);
            this.layoutControl1.Controls.Add(this.ckProfitPointClientId);
            this.layoutControl1.Controls.Add(this.ckProfitPointSystemId);
            this.layoutControl1.Controls.Add(this.ckCharmGiftCardsEnabled);
            this.layoutControl1.Controls.Add(this.chkExternalCreditCardProcessing);
            this.layoutControl1.Controls.Add(this.chkShowVendorCost);
            this.layoutControl1.Controls.Add(this.ckBookSheetViewShowTaxInclusivePricing);
            this.layoutControl1.Controls.Add(this.chkPostalCodeReq);
            this.layoutControl1.Controls.Add(this.chkPrvionceReq);
            this.layoutControl1.Controls.Add(this.chkGiftReceipt);
            this.layoutControl1.Controls.Add(this.ckEnablePaywareTerminals);
            this.layoutControl1.Controls.Add(this.ckEnablePaywareInterface);
            this.layoutControl1.Controls.Add(this.cmbLanguage);
            this.layoutControl1.Controls.Add(this.chkClientId);
            this.layoutControl1.Controls.Add(this.chkEDI);
            this.layoutControl1.Controls.Add(this.chkFormat);
            this.layoutControl1.Controls.Add(this.txtLocationId);
            this.layoutControl1.Controls.Add(this.ckDUNSCheck);
            this.layoutControl1.Controls.Add(this.ckPaywareCreditOnly);
            this.layoutControl1.Controls.Add(this.txtStorePhone);
            this.layoutControl1.Controls.Add(this.txtStoreCityStateZip);
            this.layoutControl1.Controls.Add(this.txtStoreAddress1);
            this.layoutControl1.Controls.Add(this.chkGiftCardAutoCreate);
            this.layoutControl1.Controls.Add(this.lkLogins);
            this.layoutControl1.Controls.Add(this.chkLocationPopup);
            this.layoutControl1.Controls.Add(this.txtStoreName);
            this.layoutControl1.Controls.Add(this.lkLocations);
            this.layoutControl1.Controls.Add(this.chkDisableAutoLogout);
            this.layoutControl1.Controls.Add(this.spinWarningTime);
            this.layoutControl1.Controls.Add(this.spinMaxTime);
            this.layoutControl1.Controls.Add(this.chkAutoLogout);
            this.layoutControl1.Controls.Add(this.txtPassword3);
            this.layoutControl1.Controls.Add(this.txtUsername3);
            this.layoutControl1.Controls.Add(this.txtUrl);
            this.layoutControl1.Controls.Add(this.dropDownButton1);
            this.layoutControl1.Controls.Add(this.btnAddiPadPrinter);
            this.layoutControl1.Controls.Add(this.btnDeleteiPadPrinter);
            this.layoutControl1.Controls.Add(this.gcPrinters);
            this.layoutControl1.Controls.Add(this.gcTerminals);
            this.layoutControl1.Controls.Add(this.txtPassword2);
            this.layoutControl1.Controls.Add(this.txtUserName2);
            this.layoutControl1.Controls.Add(this.txtClientId);
            this.layoutControl1.Controls.Add(this.ckTestMode);
            this.layoutControl1.Controls.Add(this.txtPort);
            this.layoutControl1.Controls.Add(this.txtIPAddress);
            this.layoutControl1.Controls.Add(this.comboBoxEdit1);
            this.layoutControl1.Controls.Add(this.leReceiptPrinter);
            this.layoutControl1.Controls.Add(this.txtPassword);
            this.layoutControl1.Controls.Add(this.txtUsername);
            this.layoutControl1.Controls.Add(this.txtAttachmentFileName);
            this.layoutControl1.Controls.Add(this.ckSmtpSSL);
            this.layoutControl1.Controls.Add(this.txtSMTPPort);
            this.layoutControl1.Controls.Add(this.simpleButton2);
            this.layoutControl1.Controls.Add(this.sbTest);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.ckStoreREceiptEmail);
            this.layoutControl1.Controls.Add(this.txtStoreReceiptSubject);
            this.layoutControl1.Controls.Add(this.txtSMTPUser);
            this.layoutControl1.Controls.Add(this.txtRECEIPTFromAddress);
            this.layoutControl1.Controls.Add(this.txtSMTPServer);
            this.layoutControl1.Controls.Add(this.txtSMTPPassword);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(919, 541, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // recReceiptEmail
            // 
            resources.ApplyResources(this.recReceiptEmail, "recReceiptEmail");
            this.recReceiptEmail.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.recReceiptEmail.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.recReceiptEmail.MenuManager = this.barManager1;
            this.recReceiptEmail.Name = "recReceiptEmail";
            this.recReceiptEmail.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.CharacterFormatting = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.CharacterStyle = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.HeadersFooters = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.Hyperlinks = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.InlinePictures = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.Numbering.Bulleted = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.Numbering.MultiLevel = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.Numbering.Simple = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.ParagraphFormatting = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.ParagraphStyle = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.ParagraphTabs = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.Sections = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.Tables = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentCapabilities.TabSymbol = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            this.recReceiptEmail.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.PlainText;
            this.recReceiptEmail.Options.DocumentSaveOptions.DefaultFormat = DevExpress.XtraRichEdit.DocumentFormat.PlainText;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // dropDownButton1
            // 
            resources.ApplyResources(this.dropDownButton1, "dropDownButton1");
            this.dropDownButton1.DropDownControl = this.popupMenuSkins;
            this.dropDownButton1.MenuManager = this.barManager1;
            this.dropDownButton1.Name = "dropDownButton1";
            this.barManager1.SetPopupContextMenu(this.dropDownButton1, this.popupMenuSkins);
            this.dropDownButton1.StyleController = this.layoutControl1;
            // 
            // popupMenuSkins
            // 
            this.popupMenuSkins.Name = "popupMenuSkins";
            // 
            // txtCompanyTaxCode
            // 
            resources.ApplyResources(this.txtCompanyTaxCode, "txtCompanyTaxCode");
            this.txtCompanyTaxCode.MenuManager = this.barManager1;
            this.txtCompanyTaxCode.Name = "txtCompanyTaxCode";
            this.txtCompanyTaxCode.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtCompanyTaxCode.StyleController = this.layoutControl1;
            // 
            // txtCompanyName
            // 
            resources.ApplyResources(this.txtCompanyName, "txtCompanyName");
            this.txtCompanyName.MenuManager = this.barManager1;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtCompanyName.StyleController = this.layoutControl1;
            // 
            // ckPreselectFullPay
            // 
            resources.ApplyResources(this.ckPreselectFullPay, "ckPreselectFullPay");
            this.ckPreselectFullPay.MenuManager = this.barManager1;
            this.ckPreselectFullPay.Name = "ckPreselectFullPay";
            this.ckPreselectFullPay.Properties.Caption = resources.GetString("ckPreselectFullPay.Properties.Caption");
            this.ckPreselectFullPay.Properties.DisplayValueChecked = resources.GetString("ckPreselectFullPay.Properties.DisplayValueChecked");
            this.ckPreselectFullPay.Properties.DisplayValueGrayed = resources.GetString("ckPreselectFullPay.Properties.DisplayValueGrayed");
            this.ckPreselectFullPay.Properties.DisplayValueUnchecked = resources.GetString("ckPreselectFullPay.Properties.DisplayValueUnchecked");
            this.ckPreselectFullPay.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckPreselectFullPay.Properties.GlyphVerticalAlignment")));
            this.ckPreselectFullPay.StyleController = this.layoutControl1;
            // 
            // txtPOSName
            // 
            resources.ApplyResources(this.txtPOSName, "txtPOSName");
            this.txtPOSName.MenuManager = this.barManager1;
            this.txtPOSName.Name = "txtPOSName";
            this.txtPOSName.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtPOSName.StyleController = this.layoutControl1;
            // 
            // txtPOSCode
            // 
            resources.ApplyResources(this.txtPOSCode, "txtPOSCode");
            this.txtPOSCode.MenuManager = this.barManager1;
            this.txtPOSCode.Name = "txtPOSCode";
            this.txtPOSCode.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtPOSCode.StyleController = this.layoutControl1;
            // 
            // ckUseDecimalTimeTimeSheetTotal
            // 
            resources.ApplyResources(this.ckUseDecimalTimeTimeSheetTotal, "ckUseDecimalTimeTimeSheetTotal");
            this.ckUseDecimalTimeTimeSheetTotal.MenuManager = this.barManager1;
            this.ckUseDecimalTimeTimeSheetTotal.Name = "ckUseDecimalTimeTimeSheetTotal";
            this.ckUseDecimalTimeTimeSheetTotal.Properties.Caption = resources.GetString("ckUseDecimalTimeTimeSheetTotal.Properties.Caption");
            this.ckUseDecimalTimeTimeSheetTotal.Properties.DisplayValueChecked = resources.GetString("ckUseDecimalTimeTimeSheetTotal.Properties.DisplayValueChecked");
            this.ckUseDecimalTimeTimeSheetTotal.Properties.DisplayValueGrayed = resources.GetString("ckUseDecimalTimeTimeSheetTotal.Properties.DisplayValueGrayed");
            this.ckUseDecimalTimeTimeSheetTotal.Properties.DisplayValueUnchecked = resources.GetString("ckUseDecimalTimeTimeSheetTotal.Properties.DisplayValueUnchecked");
            this.ckUseDecimalTimeTimeSheetTotal.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckUseDecimalTimeTimeSheetTotal.Properties.GlyphVerticalAlignment")));
            this.ckUseDecimalTimeTimeSheetTotal.StyleController = this.layoutControl1;
            // 
            // ckTimeSheet24hTime
            // 
            resources.ApplyResources(this.ckTimeSheet24hTime, "ckTimeSheet24hTime");
            this.ckTimeSheet24hTime.MenuManager = this.barManager1;
            this.ckTimeSheet24hTime.Name = "ckTimeSheet24hTime";
            this.ckTimeSheet24hTime.Properties.Caption = resources.GetString("ckTimeSheet24hTime.Properties.Caption");
            this.ckTimeSheet24hTime.Properties.DisplayValueChecked = resources.GetString("ckTimeSheet24hTime.Properties.DisplayValueChecked");
            this.ckTimeSheet24hTime.Properties.DisplayValueGrayed = resources.GetString("ckTimeSheet24hTime.Properties.DisplayValueGrayed");
            this.ckTimeSheet24hTime.Properties.DisplayValueUnchecked = resources.GetString("ckTimeSheet24hTime.Properties.DisplayValueUnchecked");
            this.ckTimeSheet24hTime.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckTimeSheet24hTime.Properties.GlyphVerticalAlignment")));
            this.ckTimeSheet24hTime.StyleController = this.layoutControl1;
            // 
            // ckProfitPointEnabled
            // 
            resources.ApplyResources(this.ckProfitPointEnabled, "ckProfitPointEnabled");
            this.ckProfitPointEnabled.MenuManager = this.barManager1;
            this.ckProfitPointEnabled.Name = "ckProfitPointEnabled";
            this.ckProfitPointEnabled.Properties.Caption = resources.GetString("ckProfitPointEnabled.Properties.Caption");
            this.ckProfitPointEnabled.Properties.DisplayValueChecked = resources.GetString("ckProfitPointEnabled.Properties.DisplayValueChecked");
            this.ckProfitPointEnabled.Properties.DisplayValueGrayed = resources.GetString("ckProfitPointEnabled.Properties.DisplayValueGrayed");
            this.ckProfitPointEnabled.Properties.DisplayValueUnchecked = resources.GetString("ckProfitPointEnabled.Properties.DisplayValueUnchecked");
            this.ckProfitPointEnabled.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckProfitPointEnabled.Properties.GlyphVerticalAlignment")));
            this.ckProfitPointEnabled.StyleController = this.layoutControl1;
            // 
            // ckProfitPointTerminalId
            // 
            resources.ApplyResources(this.ckProfitPointTerminalId, "ckProfitPointTerminalId");
            this.ckProfitPointTerminalId.MenuManager = this.barManager1;
            this.ckProfitPointTerminalId.Name = "ckProfitPointTerminalId";
            this.ckProfitPointTerminalId.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.ckProfitPointTerminalId.StyleController = this.layoutControl1;
            // 
            // ckProfitPointPassword
            // 
            resources.ApplyResources(this.ckProfitPointPassword, "ckProfitPointPassword");
            this.ckProfitPointPassword.MenuManager = this.barManager1;
            this.ckProfitPointPassword.Name = "ckProfitPointPassword";
            this.ckProfitPointPassword.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.ckProfitPointPassword.StyleController = this.layoutControl1;
            // 
            // ckProfitPointAuth
            // 
            resources.ApplyResources(this.ckProfitPointAuth, "ckProfitPointAuth");
            this.ckProfitPointAuth.MenuManager = this.barManager1;
            this.ckProfitPointAuth.Name = "ckProfitPointAuth";
            this.ckProfitPointAuth.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.ckProfitPointAuth.StyleController = this.layoutControl1;
            // 
            // ckProfitPointLocationId
            // 
            resources.ApplyResources(this.ckProfitPointLocationId, "ckProfitPointLocationId");
            this.ckProfitPointLocationId.MenuManager = this.barManager1;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
