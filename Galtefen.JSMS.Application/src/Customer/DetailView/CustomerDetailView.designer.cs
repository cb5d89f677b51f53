namespace Galtefen.JSMS.Application.Customer.DetailView
{
    partial class CustomerDetailView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private DevExpress.XtraTab.XtraTabPage tabWishList;
        private DevExpress.XtraTab.XtraTabPage tabLifeEvents;
        private DevExpress.XtraEditors.SimpleButton BtnLifeEventsPrint;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;

        #region Windows Form Designer generated code

        /// <summary>
        /// The customer's editors (bound to xpCollectionMain), the primary address, and the tabs of
        /// addresses and phones, notes, sales, house account, wish list and life events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnTools = new DevExpress.XtraBars.BarSubItem();
            this.btnMergeCustomer = new DevExpress.XtraBars.BarButtonItem();
            this.btnbarRecentSales = new DevExpress.XtraBars.BarButtonItem();
            this.btnFollowUp = new DevExpress.XtraBars.BarSubItem();
            this.btnPrev = new DevExpress.XtraBars.BarButtonItem();
            this.btnNext = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSale = new DevExpress.XtraBars.BarButtonItem();
            this.xpCollectionMain = new DevExpress.Xpo.XPCollection(this.components);
            this.xpCState = new DevExpress.Xpo.XPCollection(this.components);
            this.xpCCity = new DevExpress.Xpo.XPCollection(this.components);
            this.xpcSuffix = new DevExpress.Xpo.XPCollection(this.components);
            this.xpcPrefix = new DevExpress.Xpo.XPCollection(this.components);
            this.xpcAddressType = new DevExpress.Xpo.XPCollection(this.components);
            this.xpcPhoneType = new DevExpress.Xpo.XPCollection(this.components);
            this.xpcEventType = new DevExpress.Xpo.XPCollection(this.components);
            this.xpCollection1 = new DevExpress.Xpo.XPCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lbCompany = new DevExpress.XtraEditors.LabelControl();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.lkPrefix = new Galtefen.JSMS.Application.Framework.Controls.ObjLookupEdit();
            this.lkSuffix = new Galtefen.JSMS.Application.Framework.Controls.ObjLookupEdit();
            this.txtEmailAddress = new DevExpress.XtraEditors.TextEdit();
            this.dtDOB = new DevExpress.XtraEditors.DateEdit();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.txtNationality = new DevExpress.XtraEditors.TextEdit();
            this.txtClientId = new DevExpress.XtraEditors.TextEdit();
            this.lkPriceLevel = new DevExpress.XtraEditors.LookUpEdit();
            this.txtMainAddress = new DevExpress.XtraEditors.MemoEdit();
            this.sbModifyPrimaryAddress = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tabEmailId = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.tabHouseAccount = new DevExpress.XtraTab.XtraTabPage();
            this.tabWishList = new DevExpress.XtraTab.XtraTabPage();
            this.tabLifeEvents = new DevExpress.XtraTab.XtraTabPage();
            this.gcCustomerAddress = new DevExpress.XtraGrid.GridControl();
            this.gvCustomerAddress = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colfullAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprimary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sbAddressAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sbAddressDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gcPhone = new DevExpress.XtraGrid.GridControl();
            this.gvPhones = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colinvoiceNumberAsString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcreatedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colinvoiceTypeAsString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstateAsString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colbalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnPrintSalesHistory = new DevExpress.XtraEditors.SimpleButton();
            this.chkCreditEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtCreditLimit = new DevExpress.XtraEditors.TextEdit();
            this.txtBalance = new DevExpress.XtraEditors.TextEdit();
            this.gcCustomerCreditLog = new DevExpress.XtraGrid.GridControl();
            this.gvCustomerCreditLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coltimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colposted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnPrintCreditHistory = new DevExpress.XtraEditors.SimpleButton();
            this.gcWishList = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colforWhom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldateAdded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddWishList = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteWishList = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintWishList = new DevExpress.XtraEditors.SimpleButton();
            this.gcLifeEvents = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMilestoneDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddLifeEvents = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveLifeEvent = new DevExpress.XtraEditors.SimpleButton();
            this.BtnLifeEventsPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar2 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave, this.btnDelete, this.btnTools, this.btnMergeCustomer, this.btnbarRecentSales,
            this.btnFollowUp, this.btnPrev, this.btnNext, this.barBtnSale});
            this.barManager1.MainMenu = this.bar2;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTools, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnbarRecentSales),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSale),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrev, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNext)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            this.btnSave.Caption = "Save";
            this.btnSave.Name = "btnSave";
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            this.btnTools.Caption = "Tools";
            this.btnTools.Name = "btnTools";
            this.btnTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMergeCustomer)});
            this.btnMergeCustomer.Caption = "Merge Customer";
            this.btnMergeCustomer.Name = "btnMergeCustomer";
            this.btnMergeCustomer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMergeCustomer_ItemClick);
            this.btnbarRecentSales.Caption = "Recent Sales";
            this.btnbarRecentSales.Name = "btnbarRecentSales";
            this.btnbarRecentSales.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnbarRecentSales_ItemClick);
            this.btnFollowUp.Caption = "Follow Up";
            this.btnFollowUp.Name = "btnFollowUp";
            this.btnFollowUp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnPrev.Caption = "Previous";
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrev_ItemClick);
            this.btnNext.Caption = "Next";
            this.btnNext.Name = "btnNext";
            this.btnNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNext_ItemClick);
            this.barBtnSale.Caption = "New Sale";
            this.barBtnSale.Name = "barBtnSale";
            this.barBtnSale.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // data sources
            // 
            this.xpCollectionMain.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCState_ResolveSession);
            this.xpCState.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCState_ResolveSession);
            this.xpCCity.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCState_ResolveSession);
            this.xpcSuffix.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCState_ResolveSession);
            this.xpcPrefix.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCState_ResolveSession);
            this.xpcAddressType.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCState_ResolveSession);
            this.xpcPhoneType.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCState_ResolveSession);
            this.xpcEventType.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCState_ResolveSession);
            this.xpCollection1.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCState_ResolveSession);
            this.xpCollectionMain.ObjectType = typeof(Galtefen.JSMS.Business.Model.Customer);
            this.xpCollectionMain.DeleteObjectOnRemove = true;
            this.xpCState.ObjectType = typeof(Galtefen.JSMS.Business.Model.State);
            this.xpCCity.ObjectType = typeof(Galtefen.JSMS.Business.Model.City);
            this.xpcSuffix.ObjectType = typeof(Galtefen.JSMS.Business.Model.Suffix);
            this.xpcPrefix.ObjectType = typeof(Galtefen.JSMS.Business.Model.Prefix);
            this.xpcAddressType.ObjectType = typeof(Galtefen.JSMS.Business.Model.AddressType);
            this.xpcPhoneType.ObjectType = typeof(Galtefen.JSMS.Business.Model.PhoneType);
            this.xpcEventType.ObjectType = typeof(Galtefen.JSMS.Business.Model.EventType);
            this.xpCollection1.ObjectType = typeof(Galtefen.JSMS.Business.Model.PriceLevel);
            // 
            // customer editors
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 40);
            this.labelControl1.Text = "First Name";
            this.txtFirstName.Location = new System.Drawing.Point(100, 37);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(200, 20);
            this.txtFirstName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "firstName", true) { DataSourceNullValue = null });
            this.labelControl2.Location = new System.Drawing.Point(12, 66);
            this.labelControl2.Text = "Last Name";
            this.txtLastName.Location = new System.Drawing.Point(100, 63);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(200, 20);
            this.txtLastName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "lastName", true) { DataSourceNullValue = null });
            this.labelControl3.Location = new System.Drawing.Point(12, 92);
            this.labelControl3.Text = "Prefix";
            this.lkPrefix.Location = new System.Drawing.Point(100, 89);
            this.lkPrefix.Name = "lkPrefix";
            this.lkPrefix.Size = new System.Drawing.Size(90, 20);
            this.lkPrefix.Properties.DataSource = this.xpcPrefix;
            this.lkPrefix.Properties.DisplayMember = "description";
            this.lkPrefix.Properties.ObjectClassInfo = typeof(Galtefen.JSMS.Business.Model.Prefix).FullName;
            this.lkPrefix.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "prefix", true) { DataSourceNullValue = null });
            this.labelControl4.Location = new System.Drawing.Point(196, 92);
            this.labelControl4.Text = "Suffix";
            this.lkSuffix.Location = new System.Drawing.Point(236, 89);
            this.lkSuffix.Name = "lkSuffix";
            this.lkSuffix.Size = new System.Drawing.Size(64, 20);
            this.lkSuffix.Properties.DataSource = this.xpcSuffix;
            this.lkSuffix.Properties.DisplayMember = "description";
            this.lkSuffix.Properties.ObjectClassInfo = typeof(Galtefen.JSMS.Business.Model.Suffix).FullName;
            this.lkSuffix.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "suffix", true) { DataSourceNullValue = null });
            this.labelControl5.Location = new System.Drawing.Point(12, 118);
            this.labelControl5.Text = "E-mail";
            this.txtEmailAddress.Location = new System.Drawing.Point(100, 115);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(200, 20);
            this.txtEmailAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "email", true) { DataSourceNullValue = null });
            this.labelControl9.Location = new System.Drawing.Point(12, 144);
            this.labelControl9.Text = "Phone";
            this.txtPhone.Location = new System.Drawing.Point(100, 141);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(200, 20);
            this.txtPhone.Properties.Mask.EditMask = "(999) 000-0000";
            this.txtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txtPhone.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.labelControl6.Location = new System.Drawing.Point(12, 170);
            this.labelControl6.Text = "Date of Birth";
            this.dtDOB.Location = new System.Drawing.Point(100, 167);
            this.dtDOB.Name = "dtDOB";
            this.dtDOB.Size = new System.Drawing.Size(200, 20);
            this.dtDOB.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "DOB", true) { DataSourceNullValue = null });
            this.lbCompany.Location = new System.Drawing.Point(320, 40);
            this.lbCompany.Text = "Company";
            this.txtCompany.Location = new System.Drawing.Point(400, 37);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(200, 20);
            this.txtCompany.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "company", true) { DataSourceNullValue = null });
            this.labelControl14.Location = new System.Drawing.Point(320, 66);
            this.labelControl14.Text = "Nationality";
            this.txtNationality.Location = new System.Drawing.Point(400, 63);
            this.txtNationality.Name = "txtNationality";
            this.txtNationality.Size = new System.Drawing.Size(200, 20);
            this.txtNationality.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "Nationality", true) { DataSourceNullValue = null });
            this.labelControl13.Location = new System.Drawing.Point(320, 92);
            this.labelControl13.Text = "Client Id";
            this.txtClientId.Location = new System.Drawing.Point(400, 89);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(200, 20);
            this.txtClientId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "ClientId", true) { DataSourceNullValue = null });
            this.labelControl12.Location = new System.Drawing.Point(320, 118);
            this.labelControl12.Text = "Price Level";
            this.lkPriceLevel.Location = new System.Drawing.Point(400, 115);
            this.lkPriceLevel.Name = "lkPriceLevel";
            this.lkPriceLevel.Size = new System.Drawing.Size(200, 20);
            this.lkPriceLevel.Properties.DisplayMember = "Title";
            this.lkPriceLevel.Properties.ValueMember = "id";
            this.labelControl7.Location = new System.Drawing.Point(620, 40);
            this.labelControl7.Text = "Primary Address";
            this.txtMainAddress.Location = new System.Drawing.Point(620, 60);
            this.txtMainAddress.Name = "txtMainAddress";
            this.txtMainAddress.Size = new System.Drawing.Size(250, 100);
            this.txtMainAddress.Properties.ReadOnly = true;
            this.sbModifyPrimaryAddress.Location = new System.Drawing.Point(620, 165);
            this.sbModifyPrimaryAddress.Name = "sbModifyPrimaryAddress";
            this.sbModifyPrimaryAddress.Size = new System.Drawing.Size(250, 23);
            this.sbModifyPrimaryAddress.Text = "Modify Primary Address";
            this.sbModifyPrimaryAddress.Click += new System.EventHandler(this.sbModifyPrimaryAddress_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 200);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(860, 330);
            this.xtraTabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1, this.tabEmailId, this.xtraTabPage3, this.tabHouseAccount, this.tabWishList, this.tabLifeEvents});
            // 
            // xtraTabPage1: addresses and phones
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "Addresses / Phones";
            this.xtraTabPage1.Controls.Add(this.gcCustomerAddress);
            this.xtraTabPage1.Controls.Add(this.sbAddressAdd);
            this.xtraTabPage1.Controls.Add(this.sbAddressDelete);
            this.xtraTabPage1.Controls.Add(this.gcPhone);
            this.gcCustomerAddress.Location = new System.Drawing.Point(6, 6);
            this.gcCustomerAddress.Size = new System.Drawing.Size(500, 250);
            this.gcCustomerAddress.Name = "gcCustomerAddress";
            this.gcCustomerAddress.MainView = this.gvCustomerAddress;
            this.gvCustomerAddress.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colfullAddress, this.colprimary });
            this.gvCustomerAddress.OptionsBehavior.Editable = false;
            this.gvCustomerAddress.DoubleClick += new System.EventHandler(this.gvCustomerAddress_DoubleClick);
            this.colfullAddress.Caption = "Address";
            this.colfullAddress.FieldName = "AddressMultiLine";
            this.colfullAddress.Visible = true;
            this.colprimary.Caption = "Primary";
            this.colprimary.FieldName = "IsPrimary";
            this.colprimary.Visible = true;
            this.sbAddressAdd.Location = new System.Drawing.Point(6, 262);
            this.sbAddressAdd.Size = new System.Drawing.Size(120, 23);
            this.sbAddressAdd.Name = "sbAddressAdd";
            this.sbAddressAdd.Text = "Add Address";
            this.sbAddressAdd.Click += new System.EventHandler(this.sbAddressAdd_Click);
            this.sbAddressDelete.Location = new System.Drawing.Point(132, 262);
            this.sbAddressDelete.Size = new System.Drawing.Size(120, 23);
            this.sbAddressDelete.Name = "sbAddressDelete";
            this.sbAddressDelete.Text = "Delete Address";
            this.sbAddressDelete.Click += new System.EventHandler(this.sbAddressDelete_Click);
            this.gcPhone.Location = new System.Drawing.Point(512, 6);
            this.gcPhone.Size = new System.Drawing.Size(330, 250);
            this.gcPhone.Name = "gcPhone";
            this.gcPhone.MainView = this.gvPhones;
            this.gcPhone.RepositoryItems.Add(this.repositoryItemTextEdit1);
            this.gvPhones.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn13, this.colnumber });
            this.gridColumn13.Caption = "Type";
            this.gridColumn13.FieldName = "phoneType.description";
            this.gridColumn13.Visible = true;
            this.colnumber.Caption = "Number";
            this.colnumber.FieldName = "number";
            this.colnumber.ColumnEdit = this.repositoryItemTextEdit1;
            this.colnumber.Visible = true;
            this.repositoryItemTextEdit1.Mask.EditMask = "(999) 000-0000";
            this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = true;
            // 
            // tabEmailId: notes
            // 
            this.tabEmailId.Name = "tabEmailId";
            this.tabEmailId.Text = "Notes";
            this.tabEmailId.Controls.Add(this.memoEdit1);
            this.tabEmailId.Controls.Add(this.simpleButton3);
            this.memoEdit1.Location = new System.Drawing.Point(6, 6);
            this.memoEdit1.Size = new System.Drawing.Size(836, 250);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "Notes", true) { DataSourceNullValue = null });
            this.simpleButton3.Location = new System.Drawing.Point(6, 262);
            this.simpleButton3.Size = new System.Drawing.Size(180, 23);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Text = "Reset Policy Opt-In";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // xtraTabPage3: sales history
            // 
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Text = "Sales History";
            this.xtraTabPage3.Controls.Add(this.gridControl1);
            this.xtraTabPage3.Controls.Add(this.btnPrintSalesHistory);
            this.gridControl1.Location = new System.Drawing.Point(6, 6);
            this.gridControl1.Size = new System.Drawing.Size(836, 250);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colinvoiceNumberAsString, this.colcreatedTime, this.colinvoiceTypeAsString, this.colstateAsString, this.coltotal, this.colbalance});
            this.gridView1.OptionsBehavior.Editable = false;
            this.colinvoiceNumberAsString.Caption = "Invoice";
            this.colinvoiceNumberAsString.FieldName = "invoiceNumberAsString";
            this.colinvoiceNumberAsString.Visible = true;
            this.colcreatedTime.Caption = "Date";
            this.colcreatedTime.FieldName = "createdTime";
            this.colcreatedTime.Visible = true;
            this.colinvoiceTypeAsString.Caption = "Type";
            this.colinvoiceTypeAsString.FieldName = "invoiceTypeAsString";
            this.colinvoiceTypeAsString.Visible = true;
            this.colstateAsString.Caption = "State";
            this.colstateAsString.FieldName = "stateAsString";
            this.colstateAsString.Visible = true;
            this.coltotal.Caption = "Total";
            this.coltotal.FieldName = "total";
            this.coltotal.Visible = true;
            this.colbalance.Caption = "Balance";
            this.colbalance.FieldName = "balance";
            this.colbalance.Visible = true;
            this.btnPrintSalesHistory.Location = new System.Drawing.Point(6, 262);
            this.btnPrintSalesHistory.Size = new System.Drawing.Size(120, 23);
            this.btnPrintSalesHistory.Name = "btnPrintSalesHistory";
            this.btnPrintSalesHistory.Text = "Print";
            this.btnPrintSalesHistory.Click += new System.EventHandler(this.btnPrintSalesHistory_Click);
            // 
            // tabHouseAccount
            // 
            this.tabHouseAccount.Name = "tabHouseAccount";
            this.tabHouseAccount.Text = "House Account";
            this.tabHouseAccount.Controls.Add(this.chkCreditEnabled);
            this.tabHouseAccount.Controls.Add(this.labelControl10);
            this.tabHouseAccount.Controls.Add(this.txtCreditLimit);
            this.tabHouseAccount.Controls.Add(this.labelControl11);
            this.tabHouseAccount.Controls.Add(this.txtBalance);
            this.tabHouseAccount.Controls.Add(this.gcCustomerCreditLog);
            this.tabHouseAccount.Controls.Add(this.btnPrintCreditHistory);
            this.chkCreditEnabled.Location = new System.Drawing.Point(6, 8);
            this.chkCreditEnabled.Size = new System.Drawing.Size(140, 20);
            this.chkCreditEnabled.Name = "chkCreditEnabled";
            this.chkCreditEnabled.Properties.Caption = "Credit Enabled";
            this.chkCreditEnabled.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "creditEnabled", true) { DataSourceNullValue = null });
            this.labelControl10.Location = new System.Drawing.Point(160, 10);
            this.labelControl10.Text = "Credit Limit";
            this.txtCreditLimit.Location = new System.Drawing.Point(240, 7);
            this.txtCreditLimit.Size = new System.Drawing.Size(120, 20);
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "CreditLimit", true) { DataSourceNullValue = null });
            this.labelControl11.Location = new System.Drawing.Point(380, 10);
            this.labelControl11.Text = "Balance";
            this.txtBalance.Location = new System.Drawing.Point(440, 7);
            this.txtBalance.Size = new System.Drawing.Size(120, 20);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Properties.ReadOnly = true;
            this.txtBalance.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionMain, "CreditBalance", true) { DataSourceNullValue = null });
            this.gcCustomerCreditLog.Location = new System.Drawing.Point(6, 34);
            this.gcCustomerCreditLog.Size = new System.Drawing.Size(836, 222);
            this.gcCustomerCreditLog.Name = "gcCustomerCreditLog";
            this.gcCustomerCreditLog.MainView = this.gvCustomerCreditLog;
            this.gvCustomerCreditLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.coltimeStamp, this.coldescription1, this.colamount, this.colposted });
            this.gvCustomerCreditLog.OptionsBehavior.Editable = false;
            this.coltimeStamp.Caption = "Date";
            this.coltimeStamp.FieldName = "timeStamp";
            this.coltimeStamp.Visible = true;
            this.coldescription1.Caption = "Description";
            this.coldescription1.FieldName = "description";
            this.coldescription1.Visible = true;
            this.colamount.Caption = "Amount";
            this.colamount.FieldName = "amount";
            this.colamount.Visible = true;
            this.colposted.Caption = "Posted";
            this.colposted.FieldName = "posted";
            this.colposted.Visible = true;
            this.btnPrintCreditHistory.Location = new System.Drawing.Point(6, 262);
            this.btnPrintCreditHistory.Size = new System.Drawing.Size(120, 23);
            this.btnPrintCreditHistory.Name = "btnPrintCreditHistory";
            this.btnPrintCreditHistory.Text = "Print";
            this.btnPrintCreditHistory.Click += new System.EventHandler(this.btnPrintCreditHistory_Click);
            // 
            // tabWishList
            // 
            this.tabWishList.Name = "tabWishList";
            this.tabWishList.Text = "Wish List";
            this.tabWishList.Controls.Add(this.gcWishList);
            this.tabWishList.Controls.Add(this.btnAddWishList);
            this.tabWishList.Controls.Add(this.btnDeleteWishList);
            this.tabWishList.Controls.Add(this.btnPrintWishList);
            this.gcWishList.Location = new System.Drawing.Point(6, 6);
            this.gcWishList.Size = new System.Drawing.Size(836, 250);
            this.gcWishList.Name = "gcWishList";
            this.gcWishList.MainView = this.gridView2;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.coldateAdded, this.colQty, this.colDescription, this.colforWhom, this.colNotes });
            this.gridView2.OptionsBehavior.Editable = false;
            this.coldateAdded.Caption = "Added";
            this.coldateAdded.FieldName = "dateAdded";
            this.coldateAdded.Visible = true;
            this.colQty.Caption = "Qty";
            this.colQty.FieldName = "Qty";
            this.colQty.Visible = true;
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Visible = true;
            this.colforWhom.Caption = "For Whom";
            this.colforWhom.FieldName = "forWhom";
            this.colforWhom.Visible = true;
            this.colNotes.Caption = "Notes";
            this.colNotes.FieldName = "Notes";
            this.colNotes.Visible = true;
            this.btnAddWishList.Location = new System.Drawing.Point(6, 262);
            this.btnAddWishList.Size = new System.Drawing.Size(120, 23);
            this.btnAddWishList.Name = "btnAddWishList";
            this.btnAddWishList.Text = "Add";
            this.btnAddWishList.Click += new System.EventHandler(this.btnAddWishList_Click);
            this.btnDeleteWishList.Location = new System.Drawing.Point(132, 262);
            this.btnDeleteWishList.Size = new System.Drawing.Size(120, 23);
            this.btnDeleteWishList.Name = "btnDeleteWishList";
            this.btnDeleteWishList.Text = "Remove";
            this.btnDeleteWishList.Click += new System.EventHandler(this.btnDeleteWishList_Click);
            this.btnPrintWishList.Location = new System.Drawing.Point(258, 262);
            this.btnPrintWishList.Size = new System.Drawing.Size(120, 23);
            this.btnPrintWishList.Name = "btnPrintWishList";
            this.btnPrintWishList.Text = "Print";
            this.btnPrintWishList.Click += new System.EventHandler(this.btnPrintWishList_Click);
            // 
            // tabLifeEvents
            // 
            this.tabLifeEvents.Name = "tabLifeEvents";
            this.tabLifeEvents.Text = "Life Events";
            this.tabLifeEvents.Controls.Add(this.gcLifeEvents);
            this.tabLifeEvents.Controls.Add(this.btnAddLifeEvents);
            this.tabLifeEvents.Controls.Add(this.btnRemoveLifeEvent);
            this.tabLifeEvents.Controls.Add(this.BtnLifeEventsPrint);
            this.gcLifeEvents.Location = new System.Drawing.Point(6, 6);
            this.gcLifeEvents.Size = new System.Drawing.Size(836, 250);
            this.gcLifeEvents.Name = "gcLifeEvents";
            this.gcLifeEvents.MainView = this.gridView3;
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colMilestoneDate, this.colNotes1 });
            this.gridView3.OptionsBehavior.Editable = false;
            this.colMilestoneDate.Caption = "Date";
            this.colMilestoneDate.FieldName = "MilestoneDate";
            this.colMilestoneDate.Visible = true;
            this.colNotes1.Caption = "Event";
            this.colNotes1.FieldName = "Notes";
            this.colNotes1.Visible = true;
            this.btnAddLifeEvents.Location = new System.Drawing.Point(6, 262);
            this.btnAddLifeEvents.Size = new System.Drawing.Size(120, 23);
            this.btnAddLifeEvents.Name = "btnAddLifeEvents";
            this.btnAddLifeEvents.Text = "Add";
            this.btnAddLifeEvents.Click += new System.EventHandler(this.btnAddLifeEvents_Click);
            this.btnRemoveLifeEvent.Location = new System.Drawing.Point(132, 262);
            this.btnRemoveLifeEvent.Size = new System.Drawing.Size(120, 23);
            this.btnRemoveLifeEvent.Name = "btnRemoveLifeEvent";
            this.btnRemoveLifeEvent.Text = "Remove";
            this.btnRemoveLifeEvent.Click += new System.EventHandler(this.btnRemoveLifeEvent_Click);
            this.BtnLifeEventsPrint.Location = new System.Drawing.Point(258, 262);
            this.BtnLifeEventsPrint.Size = new System.Drawing.Size(120, 23);
            this.BtnLifeEventsPrint.Name = "BtnLifeEventsPrint";
            this.BtnLifeEventsPrint.Text = "Print";
            this.BtnLifeEventsPrint.Click += new System.EventHandler(this.BtnLifeEventsPrint_Click);
            // 
            // CustomerDetailView
            // 
            this.ClientSize = new System.Drawing.Size(884, 542);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl1, this.txtFirstName, this.labelControl2, this.txtLastName, this.labelControl3, this.lkPrefix,
            this.labelControl4, this.lkSuffix, this.labelControl5, this.txtEmailAddress, this.labelControl9, this.txtPhone,
            this.labelControl6, this.dtDOB, this.lbCompany, this.txtCompany, this.labelControl14, this.txtNationality,
            this.labelControl13, this.txtClientId, this.labelControl12, this.lkPriceLevel, this.labelControl7,
            this.txtMainAddress, this.sbModifyPrimaryAddress});
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CustomerDetailView";
            this.Text = "Customer Detail";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
