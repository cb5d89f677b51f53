using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class InvoiceForm
    {
        // The status bar at the foot of the sale (who is logged in, where, who sold) and the captions
        // of the total and balance fields.
        private Bar barStatus;
        private LabelControl lblInvoiceTotalCaption;
        private LabelControl lblInvoiceBalanceCaption;

        /// <summary>
        /// The sale screen, laid out in code: the sale's buttons in the top bar (tools and check lists
        /// drop down), the entry bar (style number, promotion, custom line, class) below it; the
        /// customer, invoice and totals groups; the promotion, return and compliance panels; the
        /// lines and payments grid; the custom fields; and the pop-ups for paying on account, the
        /// tax rate, the shipping carrier and the shipping amount.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new BarManager(this.components);
            this.bar1 = new Bar();
            this.bar2 = new Bar();
            this.barStatus = new Bar();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.bbProducts = new BarLargeButtonItem();
            this.bbCustomers = new BarLargeButtonItem();
            this.bbPayments = new BarLargeButtonItem();
            this.bbPark = new BarLargeButtonItem();
            this.bbReturn = new BarLargeButtonItem();
            this.bbReceipt = new BarLargeButtonItem();
            this.bbLayaway = new BarLargeButtonItem();
            this.btnCompleteShip = new BarLargeButtonItem();
            this.bbiReadyToPickup = new BarLargeButtonItem();
            this.btnCheckList = new BarLargeButtonItem();
            this.bbVoucher = new BarLargeButtonItem();
            this.bbFiscal = new BarLargeButtonItem();
            this.bbSendToPOS = new BarLargeButtonItem();
            this.btnCancel = new BarLargeButtonItem();
            this.bbiRollBack = new BarLargeButtonItem();
            this.bbTools = new BarLargeButtonItem();
            this.btnClose = new BarLargeButtonItem();
            this.bbVoid = new BarButtonItem();
            this.bbUnlock = new BarButtonItem();
            this.bbWebOrderCancel = new BarButtonItem();
            this.bbiConvertToPreselect = new BarButtonItem();
            this.barButtonItem7 = new BarButtonItem();
            this.btnInvoiceCorrection = new BarButtonItem();
            this.bbCancelLayaway = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.barButtonItem3 = new BarButtonItem();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barButtonItem5 = new BarButtonItem();
            this.barButtonItem6 = new BarButtonItem();
            this.bbiAddCustomLine = new BarButtonItem();
            this.bbiClass = new BarButtonItem();
            this.barEditStyleNumberType = new BarEditItem();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bbiPromotions = new BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barTextInfo = new BarStaticItem();
            this.lblSoldBy = new BarStaticItem();
            this.bsiLog = new BarStaticItem();
            this.barStaticItem1 = new BarStaticItem();
            this.popupMenu1 = new PopupMenu(this.components);
            this.popupMenu2 = new PopupMenu(this.components);

            this.layoutControl1 = new LayoutControl();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.lciPromotionPanel = new LayoutControlItem();
            this.lciReturnPanel = new LayoutControlItem();
            this.lciCompliancePanel = new LayoutControlItem();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();

            this.groupControl2 = new GroupControl();
            this.pnlCustomerData = new XtraScrollableControl();
            this.pnlNoCustomerData = new PanelControl();
            this.lblCustomerName = new LabelControl();
            this.lblCompnayName = new LabelControl();
            this.lblClientId = new LabelControl();
            this.lblTaxType = new LabelControl();
            this.lbBillingTitle = new LabelControl();
            this.lblCustAddress1 = new LabelControl();
            this.lblCustAddress2 = new LabelControl();
            this.lblCustCityStateZip = new LabelControl();
            this.lbShippingTitle = new LabelControl();
            this.lbShippingAddress1 = new LabelControl();
            this.lbShippingAddress2 = new LabelControl();
            this.lbShippingAddress3 = new LabelControl();
            this.lblCustEmail = new LabelControl();
            this.lbHomePhone = new LabelControl();
            this.lbWorkPhone = new LabelControl();
            this.lblCustomerHomePhone = new LabelControl();
            this.lblCustomerWorkPhone = new LabelControl();
            this.lbNotes = new LabelControl();
            this.lblCustomerNotes = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.btnCustomerDetail = new SimpleButton();
            this.btnShip = new SimpleButton();
            this.btnPayAcct = new SimpleButton();

            this.grpInvoiceDetails = new GroupControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelControl9 = new LabelControl();
            this.labelControl14 = new LabelControl();
            this.labelControl15 = new LabelControl();
            this.lblRefNumber = new LabelControl();
            this.txtInvoiceNumber = new TextEdit();
            this.txtInvoiceType = new TextEdit();
            this.txtInvoiceState = new TextEdit();
            this.txtInvoiceClass = new TextEdit();
            this.txtInvoiceShipMethod = new TextEdit();
            this.txtRefNumber = new TextEdit();
            this.txtUsoCFDI = new TextEdit();
            this.sbClass = new SimpleButton();
            this.btnShippingCarrier = new SimpleButton();
            this.sbUsoCFDI = new SimpleButton();

            this.groupControl4 = new GroupControl();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.lblInvoiceTotalCaption = new LabelControl();
            this.lblInvoiceBalanceCaption = new LabelControl();
            this.txtInvoiceSubTotal = new TextEdit();
            this.txtInvoiceShippingAmount = new TextEdit();
            this.txtInvoiceTaxRate = new TextEdit();
            this.txtInvoiceTaxAmount = new TextEdit();
            this.txtInvoiceTotal = new TextEdit();
            this.txtInvoiceBalance = new TextEdit();
            this.btnShippingAmount = new SimpleButton();
            this.TaxRateButton = new SimpleButton();

            this.pnlPromotion = new PanelControl();
            this.labelControl16 = new LabelControl();
            this.lblPromotionName = new LabelControl();
            this.labelControl17 = new LabelControl();
            this.txtTotalDiscount = new TextEdit();
            this.simpleButton1 = new SimpleButton();
            this.panelControl1 = new PanelControl();
            this.labelControl18 = new LabelControl();
            this.ckOtherStoreReturn = new CheckEdit();
            this.lblTicketSale = new LabelControl();
            this.txtOriginalInvoiceNumber = new TextEdit();
            this.chkNoReference = new CheckEdit();
            this.panelControl2 = new PanelControl();
            this.labelControl19 = new LabelControl();
            this.peBlocked = new PictureEdit();
            this.peWarning = new PictureEdit();
            this.peCheckBox = new PictureEdit();
            this.lblCompliance = new LabelControl();
            this.simpleButton2 = new SimpleButton();

            this.invoiceDetailListGrid1 = new InvoiceDetailsGrid.InvoiceDetailListGrid();
            this.lblCustomField1 = new LabelControl();
            this.lblCustomField2 = new LabelControl();
            this.lblCustomField3 = new LabelControl();
            this.txtCustomField1 = new TextEdit();
            this.txtCustomField2 = new TextEdit();
            this.txtCustomField3 = new TextEdit();

            this.popupControlContainer1 = new PopupControlContainer();
            this.groupControl1 = new GroupControl();
            this.labelControl5 = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.labelControl8 = new LabelControl();
            this.labelControl10 = new LabelControl();
            this.txtAccountBalance = new TextEdit();
            this.txtAvailableCredit = new TextEdit();
            this.txtCreditLimit = new TextEdit();
            this.txtPaymentAmount = new TextEdit();
            this.btnApplyPayment = new SimpleButton();
            this.btnCancelPayment = new SimpleButton();
            this.popupTaxRate = new PopupControlContainer();
            this.groupControl3 = new GroupControl();
            this.ckOverideTaxRate = new CheckEdit();
            this.lblTaxRate = new LabelControl();
            this.leTaxRate = new LookUpEdit();
            this.ckInvoiceIsTaxable = new CheckEdit();
            this.ApplyTaxRateChangesButton = new SimpleButton();
            this.CancelTaxRateChangesButton = new SimpleButton();
            this.popupShipCarrier = new PopupControlContainer();
            this.gcShipCarrier = new GroupControl();
            this.labelControl11 = new LabelControl();
            this.labelControl12 = new LabelControl();
            this.lkShippingCarrier = new LookUpEdit();
            this.lkShippingMethod = new LookUpEdit();
            this.btnShipCarrierApply = new SimpleButton();
            this.btnShipCarrierCancel = new SimpleButton();
            this.btnCancelShipping = new SimpleButton();
            this.popupShippingAmount = new PopupControlContainer();
            this.gcShippingAmount = new GroupControl();
            this.labelControl13 = new LabelControl();
            this.txtShippingAmount = new TextEdit();
            this.btnShippingAmountApply = new SimpleButton();
            this.btnCancelShippingAmount = new SimpleButton();

            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.SuspendLayout();

            // 
            // bar items: the sale's actions
            // 
            this.bbProducts.Caption = "Products";
            this.bbProducts.Hint = "Add a product to the sale";
            this.bbProducts.ItemClick += new ItemClickEventHandler(this.bbProducts_ItemClick);
            this.bbCustomers.Caption = "Customers";
            this.bbCustomers.Hint = "Assign the customer";
            this.bbCustomers.ItemClick += new ItemClickEventHandler(this.bbCustomers_ItemClick);
            this.bbPayments.Caption = "Payments";
            this.bbPayments.Hint = "Take a payment";
            this.bbPayments.ItemClick += new ItemClickEventHandler(this.bbPayments_ItemClick);
            this.bbPark.Caption = "Park";
            this.bbPark.ItemClick += new ItemClickEventHandler(this.barLargeButtonItem2_ItemClick);
            this.bbReturn.Caption = "Return";
            this.bbReturn.ItemClick += new ItemClickEventHandler(this.bbReturn_ItemClick);
            this.bbReceipt.Caption = "Receipt";
            this.bbReceipt.ItemClick += new ItemClickEventHandler(this.bbReceipt_ItemClick);
            this.bbLayaway.Caption = "Layaway";
            this.bbLayaway.ItemClick += new ItemClickEventHandler(this.bbLayaway_ItemClick);
            this.btnCompleteShip.Caption = "Ship";
            this.btnCompleteShip.ItemClick += new ItemClickEventHandler(this.btnCompleteShip_ItemClick);
            this.bbiReadyToPickup.Caption = "Ready For Pickup";
            this.bbiReadyToPickup.ItemClick += new ItemClickEventHandler(this.bbiReadyToPickup_ItemClick);
            this.btnCheckList.Caption = "Check List";
            this.btnCheckList.ButtonStyle = BarButtonStyle.DropDown;
            this.btnCheckList.ActAsDropDown = true;
            this.btnCheckList.DropDownControl = this.popupMenu1;
            this.bbVoucher.Caption = "Voucher";
            this.bbVoucher.ItemClick += new ItemClickEventHandler(this.bbVoucher_ItemClick);
            this.bbFiscal.Caption = "Fiscal Document";
            this.bbFiscal.ItemClick += new ItemClickEventHandler(this.bbFiscal_ItemClick);
            this.bbSendToPOS.Caption = "Send To POS";
            this.bbSendToPOS.ItemClick += new ItemClickEventHandler(this.bbSendToPOS_ItemClick);
            this.btnCancel.Caption = "Cancel Invoice";
            this.btnCancel.ItemClick += new ItemClickEventHandler(this.btnCancel_ItemClick);
            this.bbiRollBack.Caption = "Roll Back";
            this.bbiRollBack.ItemClick += new ItemClickEventHandler(this.bbiRollBack_ItemClick);
            this.bbTools.Caption = "Tools";
            this.bbTools.ButtonStyle = BarButtonStyle.DropDown;
            this.bbTools.ActAsDropDown = true;
            this.bbTools.DropDownControl = this.popupMenu2;
            this.btnClose.Caption = "Close";
            this.btnClose.Alignment = BarItemLinkAlignment.Right;
            this.btnClose.ItemClick += new ItemClickEventHandler(this.btnClose_ItemClick);
            // tools menu
            this.bbVoid.Caption = "Void Invoice";
            this.bbVoid.ItemClick += new ItemClickEventHandler(this.bbVoid_ItemClick);
            this.bbUnlock.Caption = "Unlock Web Order";
            this.bbUnlock.ItemClick += new ItemClickEventHandler(this.bbUnlock_ItemClick);
            this.bbWebOrderCancel.Caption = "Cancel Web Order";
            this.bbWebOrderCancel.ItemClick += new ItemClickEventHandler(this.bbWebOrderCancel_ItemClick);
            this.bbiConvertToPreselect.Caption = "Convert To Preselect";
            this.bbiConvertToPreselect.ItemClick += new ItemClickEventHandler(this.bbiConvertToPreselect_ItemClick);
            this.barButtonItem7.Caption = "Unvoid Invoice";
            this.barButtonItem7.ItemClick += new ItemClickEventHandler(this.barButtonItem7_ItemClick);
            this.btnInvoiceCorrection.Caption = "Invoice Correction";
            this.btnInvoiceCorrection.ItemClick += new ItemClickEventHandler(this.barButtonItem8_ItemClick);
            this.bbCancelLayaway.Caption = "Cancel Layaway";
            this.bbCancelLayaway.ItemClick += new ItemClickEventHandler(this.bbCancelLayaway_ItemClick);
            // check list menu
            this.barButtonItem2.Caption = "Pull Order Check List";
            this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.barButtonItem3.Caption = "Prepare Order Check List";
            this.barButtonItem3.ItemClick += new ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // entry bar: the style number box is its first link, where keys typed on the form go
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonPressed);
            this.repositoryItemButtonEdit1.KeyDown += new KeyEventHandler(this.repositoryItemButtonEdit1_KeyDown);
            this.barEditStyleNumberType.Caption = "Style #";
            this.barEditStyleNumberType.Hint = "Type a style number and press Enter to add the product";
            this.barEditStyleNumberType.Edit = this.repositoryItemButtonEdit1;
            this.barEditStyleNumberType.EditWidth = 180;
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.DisplayMember = "Value";
            this.repositoryItemLookUpEdit1.ValueMember = "Key";
            this.repositoryItemLookUpEdit1.NullText = "Promotion";
            this.bbiPromotions.Caption = "Promotion";
            this.bbiPromotions.Hint = "Promotion applied to the sale";
            this.bbiPromotions.Edit = this.repositoryItemLookUpEdit1;
            this.bbiPromotions.EditWidth = 180;
            this.bbiPromotions.EditValueChanged += new System.EventHandler(this.bbiPromotions_EditValueChanged);
            this.bbiAddCustomLine.Caption = "Add Custom Line";
            this.bbiAddCustomLine.ItemClick += new ItemClickEventHandler(this.bbiAddCustomLine_ItemClick);
            this.bbiClass.Caption = "Class";
            this.bbiClass.ItemClick += new ItemClickEventHandler(this.bbiClass_ItemClick);
            // status bar
            this.lblSoldBy.Caption = "Sold By: ";
            this.bsiLog.Caption = "Invoice Log";
            this.bsiLog.ItemClick += new ItemClickEventHandler(this.bsiLog_ItemClick);
            this.barTextInfo.Caption = "";
            this.barTextInfo.Alignment = BarItemLinkAlignment.Right;
            // 
            // popupMenu1, popupMenu2
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.ItemLinks.Add(this.barButtonItem2);
            this.popupMenu1.ItemLinks.Add(this.barButtonItem3);
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";
            this.popupMenu2.ItemLinks.Add(this.bbVoid);
            this.popupMenu2.ItemLinks.Add(this.barButtonItem7);
            this.popupMenu2.ItemLinks.Add(this.bbUnlock);
            this.popupMenu2.ItemLinks.Add(this.bbWebOrderCancel);
            this.popupMenu2.ItemLinks.Add(this.bbiConvertToPreselect, true);
            this.popupMenu2.ItemLinks.Add(this.btnInvoiceCorrection);
            this.popupMenu2.ItemLinks.Add(this.bbCancelLayaway);
            // 
            // bars
            // 
            this.bar2.BarName = "Invoice";
            this.bar2.DockStyle = BarDockStyle.Top;
            this.bar2.DockRow = 0;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.ItemLinks.Add(this.bbProducts);
            this.bar2.ItemLinks.Add(this.bbCustomers);
            this.bar2.ItemLinks.Add(this.bbPayments);
            this.bar2.ItemLinks.Add(this.bbPark, true);
            this.bar2.ItemLinks.Add(this.bbReturn);
            this.bar2.ItemLinks.Add(this.bbLayaway);
            this.bar2.ItemLinks.Add(this.bbReceipt);
            this.bar2.ItemLinks.Add(this.bbVoucher);
            this.bar2.ItemLinks.Add(this.btnCompleteShip, true);
            this.bar2.ItemLinks.Add(this.bbiReadyToPickup);
            this.bar2.ItemLinks.Add(this.btnCheckList);
            this.bar2.ItemLinks.Add(this.bbFiscal, true);
            this.bar2.ItemLinks.Add(this.bbSendToPOS);
            this.bar2.ItemLinks.Add(this.btnCancel, true);
            this.bar2.ItemLinks.Add(this.bbiRollBack);
            this.bar2.ItemLinks.Add(this.bbTools);
            this.bar2.ItemLinks.Add(this.btnClose);
            this.bar1.BarName = "Entry";
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.DockRow = 1;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.ItemLinks.Add(this.barEditStyleNumberType);
            this.bar1.ItemLinks.Add(this.bbiPromotions, true);
            this.bar1.ItemLinks.Add(this.bbiAddCustomLine, true);
            this.bar1.ItemLinks.Add(this.bbiClass);
            this.barStatus.BarName = "Status";
            this.barStatus.DockStyle = BarDockStyle.Bottom;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.ItemLinks.Add(this.lblSoldBy);
            this.barStatus.ItemLinks.Add(this.bsiLog, true);
            this.barStatus.ItemLinks.Add(this.barTextInfo);
            // 
            // barManager1
            // 
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
                this.bbProducts, this.bbCustomers, this.bbPayments, this.bbPark, this.bbReturn, this.bbReceipt,
                this.bbLayaway, this.btnCompleteShip, this.bbiReadyToPickup, this.btnCheckList, this.bbVoucher,
                this.bbFiscal, this.bbSendToPOS, this.btnCancel, this.bbiRollBack, this.bbTools, this.btnClose,
                this.bbVoid, this.bbUnlock, this.bbWebOrderCancel, this.bbiConvertToPreselect, this.barButtonItem7,
                this.btnInvoiceCorrection, this.bbCancelLayaway, this.barButtonItem2, this.barButtonItem3,
                this.barEditStyleNumberType, this.bbiPromotions, this.bbiAddCustomLine, this.bbiClass,
                this.lblSoldBy, this.bsiLog, this.barTextInfo,
                this.barButtonItem1, this.barButtonItem4, this.barButtonItem5, this.barButtonItem6, this.barStaticItem1});
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemButtonEdit1, this.repositoryItemLookUpEdit1});
            // The strip added last docks outermost: the actions bar stands above the entry bar.
            this.barManager1.Bars.AddRange(new Bar[] { this.bar1, this.bar2, this.barStatus });
            this.barManager1.StatusBar = this.barStatus;
            this.barManager1.MaxItemId = 40;

            // 
            // groupControl2: the customer
            // 
            this.lblCustomerName.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            SetLabel(this.lblCustomerName, "", 6, 2, 350);
            SetLabel(this.lblCompnayName, "", 6, 20, 350);
            SetLabel(this.lblClientId, "", 6, 37, 170);
            SetLabel(this.lblTaxType, "", 180, 37, 170);
            SetLabel(this.lbBillingTitle, "Bill To:", 6, 55, 48);
            SetLabel(this.lblCustAddress1, "", 54, 55, 125);
            SetLabel(this.lblCustAddress2, "", 54, 70, 125);
            SetLabel(this.lblCustCityStateZip, "", 54, 85, 125);
            SetLabel(this.lbShippingTitle, "Ship To:", 180, 55, 48);
            SetLabel(this.lbShippingAddress1, "", 228, 55, 125);
            SetLabel(this.lbShippingAddress2, "", 228, 70, 125);
            SetLabel(this.lbShippingAddress3, "", 228, 85, 125);
            SetLabel(this.lblCustEmail, "", 6, 102, 350);
            SetLabel(this.lbHomePhone, "", 6, 118, 170);
            SetLabel(this.lbWorkPhone, "", 180, 118, 170);
            SetLabel(this.lblCustomerHomePhone, "", 6, 134, 1);
            SetLabel(this.lblCustomerWorkPhone, "", 180, 134, 1);
            SetLabel(this.lbNotes, "Notes:", 6, 134, 48);
            SetLabel(this.lblCustomerNotes, "", 54, 134, 300);
            this.btnCustomerDetail.Text = "Customer...";
            this.btnCustomerDetail.SetBounds(6, 153, 104, 24);
            this.btnCustomerDetail.Click += new System.EventHandler(this.btnCustomerDetail_Click);
            this.btnShip.Text = "Ship To...";
            this.btnShip.SetBounds(116, 153, 104, 24);
            this.btnShip.Click += new System.EventHandler(this.simpleButton1_Click_1);
            this.btnPayAcct.Text = "Pay On Account";
            this.btnPayAcct.SetBounds(226, 153, 124, 24);
            this.btnPayAcct.Click += new System.EventHandler(this.btnPayAcct_Click);
            this.pnlCustomerData.Dock = DockStyle.Fill;
            this.pnlCustomerData.AutoScroll = true;
            this.pnlCustomerData.Name = "pnlCustomerData";
            this.pnlCustomerData.Controls.AddRange(new Control[] {
                this.lblCustomerName, this.lblCompnayName, this.lblClientId, this.lblTaxType,
                this.lbBillingTitle, this.lblCustAddress1, this.lblCustAddress2, this.lblCustCityStateZip,
                this.lbShippingTitle, this.lbShippingAddress1, this.lbShippingAddress2, this.lbShippingAddress3,
                this.lblCustEmail, this.lbHomePhone, this.lbWorkPhone, this.lblCustomerHomePhone, this.lblCustomerWorkPhone,
                this.lbNotes, this.lblCustomerNotes, this.btnCustomerDetail, this.btnShip, this.btnPayAcct});
            SetLabel(this.labelControl6, "No customer on this sale. Use Customers to assign one.", 8, 8, 380);
            this.pnlNoCustomerData.Dock = DockStyle.Fill;
            this.pnlNoCustomerData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNoCustomerData.Name = "pnlNoCustomerData";
            this.pnlNoCustomerData.Controls.Add(this.labelControl6);
            this.groupControl2.Text = "Customer";
            this.groupControl2.Dock = DockStyle.Fill;
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Controls.Add(this.pnlCustomerData);
            this.groupControl2.Controls.Add(this.pnlNoCustomerData);

            // 
            // grpInvoiceDetails: number, type, state, class, shipping, reference
            // 
            this.label1.Text = "Invoice #:";
            this.label3.Text = "Type:";
            this.labelControl9.Text = "State:";
            this.labelControl14.Text = "Class:";
            this.labelControl15.Text = "Shipping:";
            this.lblRefNumber.Text = "Reference #:";
            SetReadOnly(this.txtInvoiceNumber);
            SetReadOnly(this.txtInvoiceType);
            SetReadOnly(this.txtInvoiceState);
            SetReadOnly(this.txtInvoiceClass);
            SetReadOnly(this.txtInvoiceShipMethod);
            SetReadOnly(this.txtUsoCFDI);
            this.txtRefNumber.Name = "txtRefNumber";
            this.txtRefNumber.EditValueChanged += new System.EventHandler(this.txtRefNumber_EditValueChanged);
            this.sbClass.Text = "...";
            this.sbClass.Click += new System.EventHandler(this.simpleButton1_Click);
            this.btnShippingCarrier.Text = "...";
            this.btnShippingCarrier.Click += new System.EventHandler(this.btnShippingCarrier_Click);
            this.sbUsoCFDI.Text = "Uso CFDI";
            this.sbUsoCFDI.Click += new System.EventHandler(this.SbUsoCFDI_Click);
            SetTable(this.tableLayoutPanel2, 7);
            AddRow(this.tableLayoutPanel2, 0, this.label1, this.txtInvoiceNumber, null);
            AddRow(this.tableLayoutPanel2, 1, this.label3, this.txtInvoiceType, null);
            AddRow(this.tableLayoutPanel2, 2, this.labelControl9, this.txtInvoiceState, null);
            AddRow(this.tableLayoutPanel2, 3, this.labelControl14, this.txtInvoiceClass, this.sbClass);
            AddRow(this.tableLayoutPanel2, 4, this.labelControl15, this.txtInvoiceShipMethod, this.btnShippingCarrier);
            AddRow(this.tableLayoutPanel2, 5, this.lblRefNumber, this.txtRefNumber, null);
            AddRow(this.tableLayoutPanel2, 6, this.sbUsoCFDI, this.txtUsoCFDI, null);
            this.grpInvoiceDetails.Text = "Invoice";
            this.grpInvoiceDetails.Dock = DockStyle.Fill;
            this.grpInvoiceDetails.Name = "grpInvoiceDetails";
            this.grpInvoiceDetails.Controls.Add(this.tableLayoutPanel2);

            // 
            // groupControl4: the totals
            // 
            this.labelControl1.Text = "Sub Total:";
            this.labelControl2.Text = "Shipping:";
            this.labelControl3.Text = "Tax Rate:";
            this.labelControl3.Click += new System.EventHandler(this.labelControl3_Click);
            this.labelControl4.Text = "Tax:";
            this.lblInvoiceTotalCaption.Text = "Total:";
            this.lblInvoiceTotalCaption.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblInvoiceBalanceCaption.Text = "Balance:";
            this.lblInvoiceBalanceCaption.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            SetReadOnly(this.txtInvoiceSubTotal);
            SetReadOnly(this.txtInvoiceShippingAmount);
            SetReadOnly(this.txtInvoiceTaxRate);
            SetReadOnly(this.txtInvoiceTaxAmount);
            SetReadOnly(this.txtInvoiceTotal);
            SetReadOnly(this.txtInvoiceBalance);
            this.txtInvoiceTotal.Properties.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.txtInvoiceBalance.Properties.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.btnShippingAmount.Text = "...";
            this.btnShippingAmount.Click += new System.EventHandler(this.btnShippingAmount_Click);
            this.TaxRateButton.Text = "...";
            this.TaxRateButton.Click += new System.EventHandler(this.TaxRateButton_Click);
            SetTable(this.tableLayoutPanel3, 6);
            AddRow(this.tableLayoutPanel3, 0, this.labelControl1, this.txtInvoiceSubTotal, null);
            AddRow(this.tableLayoutPanel3, 1, this.labelControl2, this.txtInvoiceShippingAmount, this.btnShippingAmount);
            AddRow(this.tableLayoutPanel3, 2, this.labelControl3, this.txtInvoiceTaxRate, this.TaxRateButton);
            AddRow(this.tableLayoutPanel3, 3, this.labelControl4, this.txtInvoiceTaxAmount, null);
            AddRow(this.tableLayoutPanel3, 4, this.lblInvoiceTotalCaption, this.txtInvoiceTotal, null);
            AddRow(this.tableLayoutPanel3, 5, this.lblInvoiceBalanceCaption, this.txtInvoiceBalance, null);
            this.groupControl4.Text = "Totals";
            this.groupControl4.Dock = DockStyle.Fill;
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Controls.Add(this.tableLayoutPanel3);

            // 
            // tableLayoutPanel1: customer, invoice and totals side by side
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupControl2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpInvoiceDetails, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupControl4, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // 
            // pnlPromotion, panelControl1 (return), panelControl2 (compliance)
            // 
            SetLabel(this.labelControl16, "Promotion:", 4, 9, 62);
            SetLabel(this.lblPromotionName, "", 66, 9, 120);
            SetLabel(this.labelControl17, "Discount:", 188, 9, 52);
            SetReadOnly(this.txtTotalDiscount);
            this.txtTotalDiscount.SetBounds(240, 6, 62, 22);
            this.simpleButton1.Text = "X";
            this.simpleButton1.SetBounds(304, 5, 24, 24);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_2);
            this.pnlPromotion.Name = "pnlPromotion";
            this.pnlPromotion.Controls.AddRange(new Control[] { this.labelControl16, this.lblPromotionName, this.labelControl17, this.txtTotalDiscount, this.simpleButton1 });
            this.labelControl18.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            SetLabel(this.labelControl18, "Return", 4, 9, 42);
            this.ckOtherStoreReturn.Properties.Caption = "Other store";
            this.ckOtherStoreReturn.SetBounds(46, 6, 90, 22);
            this.ckOtherStoreReturn.EditValueChanged += new System.EventHandler(this.CkOtherStoreReturn_EditValueChanged);
            SetLabel(this.lblTicketSale, "Sale ticket:", 138, 9, 62);
            this.txtOriginalInvoiceNumber.SetBounds(200, 6, 72, 22);
            this.txtOriginalInvoiceNumber.EditValueChanged += new System.EventHandler(this.TxtOriginalInvoiceNumber_EditValueChanged);
            this.chkNoReference.Properties.Caption = "No ref.";
            this.chkNoReference.SetBounds(274, 6, 58, 22);
            this.chkNoReference.CheckStateChanged += new System.EventHandler(this.chkNoReference_CheckStateChanged);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Controls.AddRange(new Control[] { this.labelControl18, this.ckOtherStoreReturn, this.lblTicketSale, this.txtOriginalInvoiceNumber, this.chkNoReference });
            SetLabel(this.labelControl19, "Compliance:", 4, 9, 66);
            // No art for the three state icons: each shows as a coloured mark (blocked, warning, ok).
            this.peBlocked.SetBounds(72, 6, 22, 22);
            this.peBlocked.BackColor = Color.Firebrick;
            this.peWarning.SetBounds(72, 6, 22, 22);
            this.peWarning.BackColor = Color.Orange;
            this.peCheckBox.SetBounds(72, 6, 22, 22);
            this.peCheckBox.BackColor = Color.ForestGreen;
            SetLabel(this.lblCompliance, "", 98, 9, 150);
            this.simpleButton2.Text = "Compliance...";
            this.simpleButton2.SetBounds(250, 4, 82, 26);
            this.simpleButton2.Click += new System.EventHandler(this.SimpleButton2_Click);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Controls.AddRange(new Control[] { this.labelControl19, this.peBlocked, this.peWarning, this.peCheckBox, this.lblCompliance, this.simpleButton2 });

            // 
            // invoiceDetailListGrid1: the sale's lines and payments
            // 
            this.invoiceDetailListGrid1.Name = "invoiceDetailListGrid1";

            // 
            // flowLayoutPanel1: the custom fields
            // 
            this.lblCustomField1.Text = "Custom Field 1:";
            this.lblCustomField2.Text = "Custom Field 2:";
            this.lblCustomField3.Text = "Custom Field 3:";
            foreach (var l in new[] { this.lblCustomField1, this.lblCustomField2, this.lblCustomField3 })
            {
                l.AutoSizeMode = LabelAutoSizeMode.None;
                l.Size = new Size(110, 22);
                l.Margin = new Padding(6, 7, 2, 0);
            }
            this.txtCustomField1.Size = new Size(170, 22);
            this.txtCustomField1.EditValueChanged += new System.EventHandler(this.txtCustomField1_EditValueChanged);
            this.txtCustomField2.Size = new Size(170, 22);
            this.txtCustomField2.EditValueChanged += new System.EventHandler(this.txtCustomField2_EditValueChanged);
            this.txtCustomField3.Size = new Size(170, 22);
            this.txtCustomField3.EditValueChanged += new System.EventHandler(this.txtCustomField3_EditValueChanged);
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Controls.AddRange(new Control[] {
                this.lblCustomField1, this.txtCustomField1, this.lblCustomField2, this.txtCustomField2, this.lblCustomField3, this.txtCustomField3 });

            // 
            // layoutControl1: the form's body; the items stretch with the form
            // 
            SetItem(this.layoutControlItem1, this.tableLayoutPanel1, "layoutControlItem1", 0, 0, 1000, 222);
            SetItem(this.lciPromotionPanel, this.pnlPromotion, "lciPromotionPanel", 0, 222, 334, 40);
            SetItem(this.lciReturnPanel, this.panelControl1, "lciReturnPanel", 334, 222, 334, 40);
            SetItem(this.lciCompliancePanel, this.panelControl2, "lciCompliancePanel", 668, 222, 332, 40);
            SetItem(this.layoutControlItem2, this.invoiceDetailListGrid1, "layoutControlItem2", 0, 262, 1000, 326);
            SetItem(this.layoutControlItem3, this.flowLayoutPanel1, "layoutControlItem3", 0, 588, 1000, 32);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.Root.Name = "Root";
            this.Root.GroupBordersVisible = false;
            this.Root.TextVisible = false;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.Size = new Size(1000, 620);
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1, this.lciPromotionPanel, this.lciReturnPanel, this.lciCompliancePanel,
                this.layoutControlItem2, this.layoutControlItem3 });
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";

            // 
            // popupControlContainer1: a payment on the customer's account
            // 
            SetLabel(this.labelControl5, "Account Balance:", 10, 32, 110);
            SetLabel(this.labelControl7, "Available Credit:", 10, 58, 110);
            SetLabel(this.labelControl8, "Credit Limit:", 10, 84, 110);
            SetLabel(this.labelControl10, "Payment Amount:", 10, 110, 110);
            SetReadOnly(this.txtAccountBalance);
            this.txtAccountBalance.SetBounds(124, 29, 130, 22);
            SetReadOnly(this.txtAvailableCredit);
            this.txtAvailableCredit.SetBounds(124, 55, 130, 22);
            SetReadOnly(this.txtCreditLimit);
            this.txtCreditLimit.SetBounds(124, 81, 130, 22);
            this.txtPaymentAmount.EditValue = 0m;
            this.txtPaymentAmount.SetBounds(124, 107, 130, 22);
            this.txtPaymentAmount.KeyDown += new KeyEventHandler(this.txtPaymentAmount_KeyDown);
            this.btnApplyPayment.Text = "Apply";
            this.btnApplyPayment.SetBounds(70, 140, 88, 26);
            this.btnApplyPayment.Click += new System.EventHandler(this.btnApplyPayment_Click);
            this.btnCancelPayment.Text = "Cancel";
            this.btnCancelPayment.SetBounds(166, 140, 88, 26);
            this.btnCancelPayment.Click += new System.EventHandler(this.btnCancelPayment_Click);
            SetPopup(this.popupControlContainer1, this.groupControl1, "Pay On Account", 270, 180, new Control[] {
                this.labelControl5, this.txtAccountBalance, this.labelControl7, this.txtAvailableCredit, this.labelControl8, this.txtCreditLimit,
                this.labelControl10, this.txtPaymentAmount, this.btnApplyPayment, this.btnCancelPayment });

            // 
            // popupTaxRate: the invoice's tax table and whether it is taxed
            // 
            this.ckOverideTaxRate.Properties.Caption = "Override the tax rate";
            this.ckOverideTaxRate.SetBounds(10, 28, 250, 22);
            this.ckOverideTaxRate.CheckedChanged += new System.EventHandler(this.ckOverideTaxRate_CheckedChanged);
            SetLabel(this.lblTaxRate, "Tax Table:", 10, 57, 70);
            this.leTaxRate.SetBounds(82, 54, 180, 22);
            this.leTaxRate.Enabled = false;
            this.leTaxRate.Properties.DisplayMember = "AsString";
            this.leTaxRate.Properties.NullText = "";
            this.ckInvoiceIsTaxable.Properties.Caption = "Invoice is taxable";
            this.ckInvoiceIsTaxable.SetBounds(10, 82, 250, 22);
            this.ckInvoiceIsTaxable.CheckStateChanged += new System.EventHandler(this.ckInvoiceIsTaxable_CheckStateChanged);
            this.ApplyTaxRateChangesButton.Text = "Apply";
            this.ApplyTaxRateChangesButton.SetBounds(78, 114, 88, 26);
            this.ApplyTaxRateChangesButton.Click += new System.EventHandler(this.ApplyTaxRateChangesButton_Click);
            this.CancelTaxRateChangesButton.Text = "Cancel";
            this.CancelTaxRateChangesButton.SetBounds(174, 114, 88, 26);
            this.CancelTaxRateChangesButton.Click += new System.EventHandler(this.CancelTaxRateChangesButton_Click);
            SetPopup(this.popupTaxRate, this.groupControl3, "Tax Rate", 275, 152, new Control[] {
                this.ckOverideTaxRate, this.lblTaxRate, this.leTaxRate, this.ckInvoiceIsTaxable, this.ApplyTaxRateChangesButton, this.CancelTaxRateChangesButton });
            this.popupTaxRate.Popup += new System.EventHandler(this.popupTaxRate_Popup);
            this.popupTaxRate.CloseUp += new System.EventHandler(this.popupTaxRate_CloseUp);

            // 
            // popupShipCarrier: the shipping carrier and method
            // 
            SetLabel(this.labelControl11, "Carrier:", 10, 32, 60);
            SetLabel(this.labelControl12, "Method:", 10, 58, 60);
            this.lkShippingCarrier.SetBounds(72, 29, 200, 22);
            this.lkShippingCarrier.Properties.DisplayMember = "description";
            this.lkShippingCarrier.Properties.ValueMember = "id";
            this.lkShippingCarrier.Properties.NullText = "";
            this.lkShippingMethod.SetBounds(72, 55, 200, 22);
            this.lkShippingMethod.Properties.DisplayMember = "description";
            this.lkShippingMethod.Properties.ValueMember = "id";
            this.lkShippingMethod.Properties.NullText = "";
            this.btnShipCarrierApply.Text = "Apply";
            this.btnShipCarrierApply.SetBounds(10, 90, 84, 26);
            this.btnShipCarrierApply.Click += new System.EventHandler(this.btnShipCarrierApply_Click);
            this.btnShipCarrierCancel.Text = "Cancel";
            this.btnShipCarrierCancel.SetBounds(100, 90, 84, 26);
            this.btnShipCarrierCancel.Click += new System.EventHandler(this.btnShipCarrierCancel_Click);
            this.btnCancelShipping.Text = "No Shipping";
            this.btnCancelShipping.SetBounds(190, 90, 84, 26);
            this.btnCancelShipping.Click += new System.EventHandler(this.btnCancelShipping_Click);
            SetPopup(this.popupShipCarrier, this.gcShipCarrier, "Shipping", 285, 128, new Control[] {
                this.labelControl11, this.lkShippingCarrier, this.labelControl12, this.lkShippingMethod,
                this.btnShipCarrierApply, this.btnShipCarrierCancel, this.btnCancelShipping });

            // 
            // popupShippingAmount: the shipping charge
            // 
            SetLabel(this.labelControl13, "Amount:", 10, 32, 60);
            this.txtShippingAmount.EditValue = 0m;
            this.txtShippingAmount.SetBounds(72, 29, 150, 22);
            this.btnShippingAmountApply.Text = "Apply";
            this.btnShippingAmountApply.SetBounds(42, 62, 84, 26);
            this.btnShippingAmountApply.Click += new System.EventHandler(this.btnShippingAmountApply_Click);
            this.btnCancelShippingAmount.Text = "Cancel";
            this.btnCancelShippingAmount.SetBounds(136, 62, 84, 26);
            this.btnCancelShippingAmount.Click += new System.EventHandler(this.btnCancelShippingAmount_Click);
            SetPopup(this.popupShippingAmount, this.gcShippingAmount, "Shipping Amount", 240, 100, new Control[] {
                this.labelControl13, this.txtShippingAmount, this.btnShippingAmountApply, this.btnCancelShippingAmount });

            // 
            // InvoiceForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1008, 700);
            this.MinimumSize = new Size(800, 600);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this.popupTaxRate);
            this.Controls.Add(this.popupShipCarrier);
            this.Controls.Add(this.popupShippingAmount);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "InvoiceForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Invoice";
            this.KeyDown += new KeyEventHandler(this.InvoiceForm_KeyDown);
            this.Load += new System.EventHandler(this.InvoiceView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        static void SetLabel(LabelControl label, string text, int x, int y, int width)
        {
            label.AutoSizeMode = LabelAutoSizeMode.None;
            label.AutoEllipsis = true;
            label.Text = text;
            label.SetBounds(x, y, width, 17);
        }

        static void SetReadOnly(TextEdit edit)
        {
            edit.Properties.ReadOnly = true;
            edit.TabStop = false;
        }

        /// <summary>A caption, editor and optional button column, one row of the given height each.</summary>
        static void SetTable(TableLayoutPanel table, int rows)
        {
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 3;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            table.RowCount = rows;
            for (int i = 0; i < rows; i++) table.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
        }

        static void AddRow(TableLayoutPanel table, int row, Control caption, Control edit, Control button)
        {
            caption.Dock = DockStyle.Fill;
            caption.Margin = new Padding(2, 4, 2, 0);
            table.Controls.Add(caption, 0, row);
            edit.Dock = DockStyle.Fill;
            edit.Margin = new Padding(2, 1, 2, 1);
            if (button == null)
            {
                table.Controls.Add(edit, 1, row);
                table.SetColumnSpan(edit, 2);
            }
            else
            {
                table.Controls.Add(edit, 1, row);
                button.Dock = DockStyle.Fill;
                button.Margin = new Padding(0);
                table.Controls.Add(button, 2, row);
            }
        }

        static void SetItem(LayoutControlItem item, Control control, string name, int x, int y, int width, int height)
        {
            item.Name = name;
            item.Control = control;
            item.TextVisible = false;
            item.Location = new Point(x, y);
            item.Size = new Size(width, height);
        }

        static void SetPopup(PopupControlContainer popup, GroupControl group, string caption, int width, int height, Control[] controls)
        {
            group.Text = caption;
            group.Dock = DockStyle.Fill;
            group.Controls.AddRange(controls);
            popup.Size = new Size(width, height);
            popup.Controls.Add(group);
            popup.Visible = false;
        }
    }

    /// <summary>
    /// The texts of the retail sale screen.
    /// </summary>
    internal static class RetailInvoiceScreenResources
    {
        internal static string InvoiceView_Promotion_None => "None";
        internal static string InvoiceView_bbVoid_ItemClick_Voiding_Invoice => "Voiding Invoice";
        internal static string GAceptar => "OK";
        internal static string GCancelar => "Cancel";
        internal static string mustHaveCustomerTitle => "Customer Required";
        internal static string mustHaveCustomerBody => "This sale needs a customer before it can be paid. Add a customer now?";
        internal static string mustHaveCustomeTitle2 => "Add Customer";
        internal static string mustHaveCustomerBody2 => "Choose the customer for this sale in the search that opens next.";
    }
}
