namespace Galtefen.JSMS.Application.Product
{
    public partial class ProductDetailView : Controls.BaseForms.DetailViewBaseForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductDetailView));
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.txtStyleNumber = new DevExpress.XtraEditors.TextEdit();
            this.xpcProduct = new DevExpress.Xpo.XPCollection(this.components);
            this.ProductDetailViewConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.ckIsVariablePricing = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSaveAndCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuTools = new DevExpress.XtraBars.BarSubItem();
            this.btnPrintTag = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnBack = new DevExpress.XtraBars.BarButtonItem();
            this.btnNext = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bbAdjustInventory = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.chkTaxable2 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.btnAddProductsToKit = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveProductsFromKit = new DevExpress.XtraEditors.SimpleButton();
            this.gcKits = new DevExpress.XtraGrid.GridControl();
            this.gvKits = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSequence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colid3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colhasErrors = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colmodifiedTimeAsSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colmodifiedTime1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcreatedTime2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcomments2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.collinkPrdStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.collinkPrdPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprice3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.sbSetAsMain = new DevExpress.XtraEditors.SimpleButton();
            this.sbWebImageRemove = new DevExpress.XtraEditors.SimpleButton();
            this.sbWebImageAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gcWebImages = new DevExpress.XtraGrid.GridControl();
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.txtCostVendor = new DevExpress.XtraEditors.TextEdit();
            this.AttributesContainer = new DevExpress.XtraEditors.XtraScrollableControl();
            this.btnEditChecks = new DevExpress.XtraEditors.SimpleButton();
            this.gcProductClassification = new DevExpress.XtraGrid.GridControl();
            this.gvProductClassification = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colClassificationTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClassifictionValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rliClassificationOptions = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rliClassificationsOptions2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcPriceLevels = new DevExpress.XtraGrid.GridControl();
            this.gvPriceLevels = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcExternalInventory = new DevExpress.XtraGrid.GridControl();
            this.gvExternalInventory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyOnHand2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSalesHistory = new DevExpress.XtraGrid.GridControl();
            this.linqInstantFeedbackSalesHistorySource = new DevExpress.Data.Linq.LinqInstantFeedbackSource();
            this.gvSalesHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSalesDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoldBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnEditType = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditStyleNumber = new DevExpress.XtraEditors.SimpleButton();
            this.btnImageDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnImageAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.gcPendingChanges = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPendingLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPendingQtyOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPendingQtyOnHandReserved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPendingQtyOnOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPendingQtyOnOrderReserved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.txtBIN = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.beGroupOwner = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.gcProductInventoryHistory = new DevExpress.XtraGrid.GridControl();
            this.gvProductInventoryHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colcreatedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChangeTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditChangeTypeId = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colchangeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyOnHand1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyOnHandReserved1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyOnOrder1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyOnOrderReserved1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcomments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.gcRelatedProducts = new DevExpress.XtraGrid.GridControl();
            this.gvRelatedProducts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colstyleNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.coltitle1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colwebVisible1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colproductType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xpcVendor = new DevExpress.Xpo.XPCollection(this.components);
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xpcDepartment = new DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemMemoExEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.txtVendorSku = new DevExpress.XtraEditors.TextEdit();
            this.gcSuggestedProducts = new DevExpress.XtraGrid.GridControl();
            this.gvSuggestedProducts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colstyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.coltitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colproductType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colwebVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemMemoEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemMemoExEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemImageComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.txtGroupName = new DevExpress.XtraEditors.TextEdit();
            this.cmbType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.gcProductGroups = new DevExpress.XtraGrid.GridControl();
            this.xpcProductGroup = new DevExpress.Xpo.XPCollection(this.components);
            this.gvProductGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colgroupValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstyleNumber2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltitle2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.chkSerial = new DevExpress.XtraEditors.CheckEdit();
            this.btnAddSerialDetail = new DevExpress.XtraEditors.SimpleButton();
            this.gcSerialNumbers = new DevExpress.XtraGrid.GridControl();
            this.xpSerialNumbers = new DevExpress.Xpo.XPCollection(this.components);
            this.gvSerialNumbers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colisavailable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gcPOs = new DevExpress.XtraGrid.GridControl();
            this.xpPurchaseOrders = new DevExpress.Xpo.XPCollection(this.components);
            this.gvPOs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colmodifiedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcreatedTime1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcomments1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstatusAsInt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpoNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colorderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.chkTaxable = new DevExpress.XtraEditors.CheckEdit();
            this.ckActive = new DevExpress.XtraEditors.CheckEdit();
            this.btnCopyTitle = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopyDescription = new DevExpress.XtraEditors.SimpleButton();
            this.txtAppraisal = new DevExpress.XtraEditors.TextEdit();
            this.btnDeleteSerialDetail = new DevExpress.XtraEditors.SimpleButton();
            this.gcProductImages = new DevExpress.XtraGrid.GridControl();
            this.lvProductImages = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colid = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colid = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemObjLookupEdit1 = new Framework.Controls.RepositoryItemObjLookupEdit();
            this.xpCImageType = new DevExpress.Xpo.XPCollection(this.components);
            this.layoutViewField_gridColumn4 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colimage = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.layoutViewField_colimage = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.txtSuggestedRetail = new DevExpress.XtraEditors.TextEdit();
            this.txtCost = new DevExpress.XtraEditors.TextEdit();
            this.gcCurrentProductInventory = new DevExpress.XtraGrid.GridControl();
            this.gvCurrentProductInventory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyOnHandReserved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyOnOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyOnOrderReserved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.collastTimeInventoried = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtPrice = new DevExpress.XtraEditors.TextEdit();
            this.chkCategories = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.xpcCategories = new DevExpress.Xpo.XPCollection(this.components);
            this.leDepartments = new DevExpress.XtraEditors.LookUpEdit();
            this.leVendor = new DevExpress.XtraEditors.LookUpEdit();
            this.memoDescription = new DevExpress.XtraEditors.MemoEdit();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.ckWebVisible = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbProductGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgProductDetail = new DevExpress.XtraLayout.LayoutControlGroup();
            this.leVendoritem = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookUpEdit2item = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciBIN = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem16 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcpPriceLevels = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPriceLevels = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCostVendor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.checkedListBoxControl1item = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgClassification = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciClassificationAssignments = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgExternalInventory = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciHistory = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgPendingInventoryChanges = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcWebImages = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgProductGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgGroupMembers = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgGroupMember = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGroupMemberValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgKits = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciKitsGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem19 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgProductsSuggested = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSuggestedProducts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgRelatedProducts = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciRelatedProducts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSerialized = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgSerialNumbers = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSerialNumbers = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcCost = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem17 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcChecks = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcCheckActive = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciActiveButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem18 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciFeeType = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciGroupOption = new DevExpress.XtraLayout.LayoutControlItem();
            this.xpcProductKits = new DevExpress.Xpo.XPCollection(this.components);
            this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.xpcProductType = new DevExpress.Xpo.XPCollection(this.components);
            this.xpcSalesHistoryModel = new DevExpress.Xpo.XPCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtStyleNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductDetailViewConvertedLayout)).BeginInit();
            this.ProductDetailViewConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckIsVariablePricing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxable2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWebImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostVendor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProductClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProductClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rliClassificationOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rliClassificationsOptions2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPriceLevels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPriceLevels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcExternalInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExternalInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalesHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalesHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPendingChanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beGroupOwner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProductInventoryHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProductInventoryHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditChangeTypeId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRelatedProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRelatedProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcVendor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendorSku.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSuggestedProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSuggestedProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProductGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcProductGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProductGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSerialNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpSerialNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSerialNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPOs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpPurchaseOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPOs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppraisal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProductImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvProductImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemObjLookupEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCImageType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_gridColumn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colimage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuggestedRetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCurrentProductInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCurrentProductInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDepartments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leVendor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWebVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProductGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgProductDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leVendoritem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit2item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcpPriceLevels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPriceLevels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCostVendor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClassificationAssignments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgExternalInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPendingInventoryChanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcWebImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgProductGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGroupMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGroupMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupMemberValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgKits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKitsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgProductsSuggested)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSuggestedProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRelatedProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRelatedProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSerialized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSerialNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSerialNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcCheckActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciActiveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcProductKits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcProductType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcSalesHistoryModel)).BeginInit();
            this.SuspendLayout();
            // 
            // txtStyleNumber
            // 
            this.txtStyleNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "styleNumber", true));
            resources.ApplyResources(this.txtStyleNumber, "txtStyleNumber");
            this.txtStyleNumber.Name = "txtStyleNumber";
            this.txtStyleNumber.Properties.ReadOnly = true;
            this.txtStyleNumber.StyleController = this.ProductDetailViewConvertedLayout;
            conditionValidationRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule.ErrorText = "Style Number Cannot Be Blank.";
            this.dxValidationProvider1.SetValidationRule(this.txtStyleNumber, conditionValidationRule);
            // 
            // xpcProduct
            // 
            this.xpcProduct.LoadingEnabled = false;
            this.xpcProduct.ObjectType = typeof(Galtefen.JSMS.Business.Model.Product);
            this.xpcProduct.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.ResolveSession);
            //
            // ProductDetailViewConvertedLayout
            // 
            this.ProductDetailViewConvertedLayout.Controls.Add(this.ckIsVariablePricing);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.chkTaxable2);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit5);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit4);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit3);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnAddProductsToKit);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnRemoveProductsFromKit);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcKits);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.sbSetAsMain);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.sbWebImageRemove);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.sbWebImageAdd);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcWebImages);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtCostVendor);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.AttributesContainer);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnEditChecks);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcProductClassification);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcPriceLevels);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcExternalInventory);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcSalesHistory);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnEditType);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnEditStyleNumber);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnImageDelete);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnImageAdd);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.simpleButton6);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.simpleButton5);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcPendingChanges);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit2);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtBIN);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.simpleButton4);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.simpleButton3);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.simpleButton2);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.beGroupOwner);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.simpleButton1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcProductInventoryHistory);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcRelatedProducts);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtVendorSku);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcSuggestedProducts);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtGroupName);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.cmbType);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcProductGroups);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.chkSerial);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnAddSerialDetail);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcSerialNumbers);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcPOs);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.chkTaxable);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.ckActive);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnCopyTitle);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnCopyDescription);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtAppraisal);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnDeleteSerialDetail);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcProductImages);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtSuggestedRetail);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtCost);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcCurrentProductInventory);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtPrice);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.chkCategories);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.leDepartments);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.leVendor);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.memoDescription);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtTitle);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtStyleNumber);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.ckWebVisible);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.comboBoxEdit1);
            resources.ApplyResources(this.ProductDetailViewConvertedLayout, "ProductDetailViewConvertedLayout");
            this.ProductDetailViewConvertedLayout.Name = "ProductDetailViewConvertedLayout";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }

        /// <summary>
        /// The tool bar, the check boxes and edits of the detail page, the kit, web image,
        /// classification, price level, external inventory, sales history, pending change and
        /// inventory history grids, and the buttons of the group, related and suggested pages.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.ProductDetailViewConvertedLayout.Root = this.layoutControlGroup1;
            // 
            // ckIsVariablePricing
            // 
            this.ckIsVariablePricing.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "VariablePricing", true));
            this.ckIsVariablePricing.MenuManager = this.barManager1;
            this.ckIsVariablePricing.Name = "ckIsVariablePricing";
            this.ckIsVariablePricing.Properties.Caption = "Variable Pricing";
            this.ckIsVariablePricing.Properties.ReadOnly = true;
            this.ckIsVariablePricing.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // barManager1
            // 
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiSave,
            this.barButtonItem2,
            this.btnDelete,
            this.bbiSaveAndCopy,
            this.barMenuTools,
            this.btnPrintTag,
            this.barButtonItem1,
            this.bbAdjustInventory,
            this.btnBack,
            this.btnNext,
            this.barEditItem1});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 11;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2});
            this.barManager1.StatusBar = this.bar3;
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSaveAndCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuTools, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNext)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            this.bbiSave.Caption = "Save";
            this.bbiSave.CausesValidation = true;
            this.bbiSave.Id = 0;
            this.bbiSave.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Save_12;
            this.bbiSave.Name = "bbiSave";
            this.bbiSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSave_ItemClick);
            this.bbiSaveAndCopy.Caption = "Save && Copy";
            this.bbiSaveAndCopy.Id = 3;
            this.bbiSaveAndCopy.Name = "bbiSaveAndCopy";
            this.bbiSaveAndCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSaveAndCopy_ItemClick);
            this.barButtonItem2.Caption = "Close";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Id = 2;
            this.btnDelete.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.remove_1;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            this.barMenuTools.Caption = "Tools";
            this.barMenuTools.Id = 4;
            this.barMenuTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintTag),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.barMenuTools.Name = "barMenuTools";
            this.btnPrintTag.Caption = "Print Tag";
            this.btnPrintTag.Id = 5;
            this.btnPrintTag.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.printer;
            this.btnPrintTag.Name = "btnPrintTag";
            this.btnPrintTag.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrintTag_ItemClick);
            this.barButtonItem1.Caption = "Copy Images To Products";
            this.barButtonItem1.Id = 6;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick_2);
            this.bbAdjustInventory.Caption = "Adjust Inventory";
            this.bbAdjustInventory.Id = 7;
            this.bbAdjustInventory.Name = "bbAdjustInventory";
            this.btnBack.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnBack.Caption = "Previous";
            this.btnBack.Id = 8;
            this.btnBack.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.back;
            this.btnBack.Name = "btnBack";
            this.btnBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBack_ItemClick);
            this.btnNext.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnNext.Caption = "Next";
            this.btnNext.Id = 9;
            this.btnNext.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.next;
            this.btnNext.Name = "btnNext";
            this.btnNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNext_ItemClick);
            this.barEditItem1.Edit = this.repositoryItemButtonEdit1;
            this.barEditItem1.Id = 10;
            this.barEditItem1.Name = "barEditItem1";
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DisableClose = true;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // chkTaxable2
            // 
            this.chkTaxable2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "Taxable2", true));
            this.chkTaxable2.MenuManager = this.barManager1;
            this.chkTaxable2.Name = "chkTaxable2";
            this.chkTaxable2.Properties.Caption = "Taxable 2";
            this.chkTaxable2.Properties.ReadOnly = true;
            this.chkTaxable2.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // textEdit5, textEdit4, textEdit3
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "LeadTime", true));
            this.textEdit5.MenuManager = this.barManager1;
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.StyleController = this.ProductDetailViewConvertedLayout;
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "release", true));
            this.textEdit4.MenuManager = this.barManager1;
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.StyleController = this.ProductDetailViewConvertedLayout;
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "ean", true));
            this.textEdit3.MenuManager = this.barManager1;
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // btnAddProductsToKit, btnRemoveProductsFromKit
            // 
            this.btnAddProductsToKit.Name = "btnAddProductsToKit";
            this.btnAddProductsToKit.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnAddProductsToKit.Text = "Add Products";
            this.btnAddProductsToKit.Click += new System.EventHandler(this.btnAddProductsToKit_Click);
            this.btnRemoveProductsFromKit.Name = "btnRemoveProductsFromKit";
            this.btnRemoveProductsFromKit.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnRemoveProductsFromKit.Text = "Remove Product";
            this.btnRemoveProductsFromKit.Click += new System.EventHandler(this.btnRemoveProductsFromKit_Click);
            // 
            // gcKits
            // 
            this.gcKits.MainView = this.gvKits;
            this.gcKits.MenuManager = this.barManager1;
            this.gcKits.Name = "gcKits";
            this.gcKits.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit4,
            this.repositoryItemLookUpEdit10});
            this.gcKits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKits});
            this.gvKits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSequence,
            this.collinkPrdStyleNumber,
            this.gridColumn21,
            this.collinkPrdPrice,
            this.colprice3});
            this.gvKits.GridControl = this.gcKits;
            this.gvKits.Name = "gvKits";
            this.gvKits.OptionsView.ShowGroupPanel = false;
            this.gvKits.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvKits_CellValueChanged);
            this.colSequence.Caption = "Sequence";
            this.colSequence.ColumnEdit = this.repositoryItemTextEdit4;
            this.colSequence.FieldName = "sequence";
            this.colSequence.Name = "colSequence";
            this.colSequence.Visible = true;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            this.collinkPrdStyleNumber.Caption = "Style Number";
            this.collinkPrdStyleNumber.FieldName = "linkPrdStyleNumber";
            this.collinkPrdStyleNumber.Name = "collinkPrdStyleNumber";
            this.collinkPrdStyleNumber.OptionsColumn.AllowEdit = false;
            this.collinkPrdStyleNumber.Visible = true;
            this.gridColumn21.Caption = "Title";
            this.gridColumn21.ColumnEdit = this.repositoryItemLookUpEdit10;
            this.gridColumn21.FieldName = "linkedProduct.title";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.AllowEdit = false;
            this.gridColumn21.Visible = true;
            this.repositoryItemLookUpEdit10.Name = "repositoryItemLookUpEdit10";
            this.collinkPrdPrice.Caption = "Product Price";
            this.collinkPrdPrice.DisplayFormat.FormatString = "c2";
            this.collinkPrdPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.collinkPrdPrice.FieldName = "linkPrdPrice";
            this.collinkPrdPrice.Name = "collinkPrdPrice";
            this.collinkPrdPrice.OptionsColumn.AllowEdit = false;
            this.collinkPrdPrice.Visible = true;
            this.colprice3.Caption = "Kit Price";
            this.colprice3.DisplayFormat.FormatString = "c2";
            this.colprice3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colprice3.FieldName = "price";
            this.colprice3.Name = "colprice3";
            this.colprice3.Visible = true;
            // 
            // sbSetAsMain, sbWebImageRemove, sbWebImageAdd
            // 
            this.sbSetAsMain.Enabled = false;
            this.sbSetAsMain.Name = "sbSetAsMain";
            this.sbSetAsMain.StyleController = this.ProductDetailViewConvertedLayout;
            this.sbSetAsMain.Text = "Set As Main";
            this.sbSetAsMain.Click += new System.EventHandler(this.sbSetAsMain_Click);
            this.sbWebImageRemove.Enabled = false;
            this.sbWebImageRemove.Name = "sbWebImageRemove";
            this.sbWebImageRemove.StyleController = this.ProductDetailViewConvertedLayout;
            this.sbWebImageRemove.Text = "Remove Image";
            this.sbWebImageRemove.Click += new System.EventHandler(this.sbWebImageRemove_Click);
            this.sbWebImageAdd.Name = "sbWebImageAdd";
            this.sbWebImageAdd.StyleController = this.ProductDetailViewConvertedLayout;
            this.sbWebImageAdd.Text = "Add Image";
            this.sbWebImageAdd.Click += new System.EventHandler(this.sbWebImageAdd_Click);
            // 
            // gcWebImages
            // 
            this.gcWebImages.MainView = this.cardView1;
            this.gcWebImages.MenuManager = this.barManager1;
            this.gcWebImages.Name = "gcWebImages";
            this.gcWebImages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit3});
            this.gcWebImages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView1});
            this.gcWebImages.DoubleClick += new System.EventHandler(this.gcWebImages_DoubleClick);
            this.cardView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn20});
            this.cardView1.GridControl = this.gcWebImages;
            this.cardView1.Name = "cardView1";
            this.cardView1.OptionsBehavior.Editable = false;
            this.cardView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.layoutView1_FocusedRowChanged);
            this.gridColumn8.Caption = "Image";
            this.gridColumn8.ColumnEdit = this.repositoryItemPictureEdit3;
            this.gridColumn8.FieldName = "ThumbnailImage.ImageData";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
            this.gridColumn20.Caption = "Image Number";
            this.gridColumn20.FieldName = "ImageNumber";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            // 
            // txtCostVendor
            // 
            this.txtCostVendor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "vendorCost", true));
            this.txtCostVendor.MenuManager = this.barManager1;
            this.txtCostVendor.Name = "txtCostVendor";
            this.txtCostVendor.Properties.Mask.EditMask = "c2";
            this.txtCostVendor.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCostVendor.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCostVendor.StyleController = this.ProductDetailViewConvertedLayout;
            this.txtCostVendor.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.noSpinBitch);
            // 
            // AttributesContainer
            // 
            this.AttributesContainer.Name = "AttributesContainer";
            // 
            // btnEditChecks
            // 
            this.btnEditChecks.Name = "btnEditChecks";
            this.btnEditChecks.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnEditChecks.Text = "Edit";
            this.btnEditChecks.Click += new System.EventHandler(this.btnActiveFlag_Click);
            // 
            // gcProductClassification
            // 
            this.gcProductClassification.MainView = this.gvProductClassification;
            this.gcProductClassification.MenuManager = this.barManager1;
            this.gcProductClassification.Name = "gcProductClassification";
            this.gcProductClassification.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rliClassificationOptions,
            this.rliClassificationsOptions2});
            this.gcProductClassification.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProductClassification});
            this.gvProductClassification.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colClassificationTitle,
            this.colClassifictionValue});
            this.gvProductClassification.GridControl = this.gcProductClassification;
            this.gvProductClassification.Name = "gvProductClassification";
            this.gvProductClassification.OptionsView.ShowGroupPanel = false;
            this.gvProductClassification.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvProductClassification_CustomRowCellEdit);
            this.gvProductClassification.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvProductClassification_CustomRowCellEditForEditing);
            this.colClassificationTitle.Caption = "Classification";
            this.colClassificationTitle.FieldName = "Title";
            this.colClassificationTitle.Name = "colClassificationTitle";
            this.colClassificationTitle.OptionsColumn.AllowEdit = false;
            this.colClassificationTitle.Visible = true;
            this.colClassifictionValue.Caption = "Value";
            this.colClassifictionValue.ColumnEdit = this.rliClassificationsOptions2;
            this.colClassifictionValue.FieldName = "Value";
            this.colClassifictionValue.Name = "colClassifictionValue";
            this.colClassifictionValue.Visible = true;
            this.rliClassificationOptions.DisplayMember = "Value";
            this.rliClassificationOptions.Name = "rliClassificationOptions";
            this.rliClassificationOptions.NullText = "";
            this.rliClassificationOptions.ValueMember = "Value";
            this.rliClassificationsOptions2.DisplayMember = "Value";
            this.rliClassificationsOptions2.Name = "rliClassificationsOptions2";
            this.rliClassificationsOptions2.NullText = "";
            this.rliClassificationsOptions2.ValueMember = "Value";
            // 
            // gcPriceLevels
            // 
            this.gcPriceLevels.MainView = this.gvPriceLevels;
            this.gcPriceLevels.MenuManager = this.barManager1;
            this.gcPriceLevels.Name = "gcPriceLevels";
            this.gcPriceLevels.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3});
            this.gcPriceLevels.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPriceLevels});
            this.gvPriceLevels.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn5,
            this.gridColumn6});
            this.gvPriceLevels.GridControl = this.gcPriceLevels;
            this.gvPriceLevels.Name = "gvPriceLevels";
            this.gvPriceLevels.OptionsView.ShowGroupPanel = false;
            this.gridColumn1.Caption = "Price Level";
            this.gridColumn1.FieldName = "PriceLevel.Name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn5.Caption = "Sales Price";
            this.gridColumn5.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumn5.FieldName = "SalesPrice";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.repositoryItemTextEdit2.Mask.EditMask = "c2";
            this.repositoryItemTextEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.gridColumn6.Caption = "Suggested Retail";
            this.gridColumn6.ColumnEdit = this.repositoryItemTextEdit3;
            this.gridColumn6.FieldName = "SuggestedRetail";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.repositoryItemTextEdit3.Mask.EditMask = "c2";
            this.repositoryItemTextEdit3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit3.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // gcExternalInventory
            // 
            this.gcExternalInventory.MainView = this.gvExternalInventory;
            this.gcExternalInventory.MenuManager = this.barManager1;
            this.gcExternalInventory.Name = "gcExternalInventory";
            this.gcExternalInventory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvExternalInventory});
            this.gcExternalInventory.Click += new System.EventHandler(this.GcExternalInventory_Click);
            this.gvExternalInventory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.colqtyOnHand2});
            this.gvExternalInventory.GridControl = this.gcExternalInventory;
            this.gvExternalInventory.Name = "gvExternalInventory";
            this.gvExternalInventory.OptionsBehavior.Editable = false;
            this.gvExternalInventory.OptionsView.ShowGroupPanel = false;
            this.gridColumn7.Caption = "Location";
            this.gridColumn7.FieldName = "externalLocation.Name";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.colqtyOnHand2.Caption = "Qty On Hand";
            this.colqtyOnHand2.FieldName = "qtyOnHand";
            this.colqtyOnHand2.Name = "colqtyOnHand2";
            this.colqtyOnHand2.Visible = true;
            // 
            // gcSalesHistory
            // 
            this.gcSalesHistory.MainView = this.gvSalesHistory;
            this.gcSalesHistory.MenuManager = this.barManager1;
            this.gcSalesHistory.Name = "gcSalesHistory";
            this.gcSalesHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSalesHistory});
            this.gcSalesHistory.DoubleClick += new System.EventHandler(this.gcSalesHistory_DoubleClick);
            this.linqInstantFeedbackSalesHistorySource.KeyExpression = "InvoiceDetailId";
            this.linqInstantFeedbackSalesHistorySource.GetQueryable += new System.EventHandler<DevExpress.Data.Linq.GetQueryableEventArgs>(this.linqInstantFeedbackSalesHistorySource_GetQueryable);
            this.xpcSalesHistoryModel.ObjectType = typeof(Galtefen.JSMS.Business.DataAccess.Reports.Sales.ProductSalesHistoryModel);
            this.gvSalesHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSalesDate,
            this.colInvoiceNumber,
            this.colCustomerName,
            this.colQty,
            this.colPrice2,
            this.colTotal,
            this.colSoldBy});
            this.gvSalesHistory.GridControl = this.gcSalesHistory;
            this.gvSalesHistory.Name = "gvSalesHistory";
            this.gvSalesHistory.OptionsBehavior.Editable = false;
            this.gvSalesHistory.OptionsView.ShowGroupPanel = false;
            this.colSalesDate.Caption = "Date";
            this.colSalesDate.DisplayFormat.FormatString = "g";
            this.colSalesDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSalesDate.FieldName = "SalesDate";
            this.colSalesDate.Name = "colSalesDate";
            this.colSalesDate.Visible = true;
            this.colInvoiceNumber.Caption = "Invoice";
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.Visible = true;
            this.colCustomerName.Caption = "Customer";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colQty.Caption = "Qty";
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.Visible = true;
            this.colPrice2.Caption = "Price";
            this.colPrice2.DisplayFormat.FormatString = "c2";
            this.colPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice2.FieldName = "Price";
            this.colPrice2.Name = "colPrice2";
            this.colPrice2.Visible = true;
            this.colTotal.Caption = "Total";
            this.colTotal.DisplayFormat.FormatString = "c2";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.Visible = true;
            this.colSoldBy.Caption = "Sold By";
            this.colSoldBy.FieldName = "SoldBy";
            this.colSoldBy.Name = "colSoldBy";
            this.colSoldBy.Visible = true;
            // 
            // btnEditType, btnEditStyleNumber, btnImageDelete, btnImageAdd
            // 
            this.btnEditType.Name = "btnEditType";
            this.btnEditType.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnEditType.Text = "Edit";
            this.btnEditType.Click += new System.EventHandler(this.btnEditType_Click);
            this.btnEditStyleNumber.Name = "btnEditStyleNumber";
            this.btnEditStyleNumber.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnEditStyleNumber.Text = "Edit";
            this.btnEditStyleNumber.Click += new System.EventHandler(this.btnEditStyleNumber_Click);
            this.btnImageDelete.Name = "btnImageDelete";
            this.btnImageDelete.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnImageDelete.Text = "Delete";
            this.btnImageDelete.Click += new System.EventHandler(this.btnTaskDelete_Click);
            this.btnImageAdd.Name = "btnImageAdd";
            this.btnImageAdd.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnImageAdd.Text = "Add";
            this.btnImageAdd.Click += new System.EventHandler(this.btnTaskAdd_Click);
            // 
            // simpleButton6, simpleButton5 (group members)
            // 
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.StyleController = this.ProductDetailViewConvertedLayout;
            this.simpleButton6.Text = "Remove Member";
            this.simpleButton6.Click += new System.EventHandler(this.btnRemoveGroupMember_Click);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.StyleController = this.ProductDetailViewConvertedLayout;
            this.simpleButton5.Text = "Add Members";
            this.simpleButton5.Click += new System.EventHandler(this.btnAddGroupMember_Click);
            // 
            // gcPendingChanges
            // 
            this.gcPendingChanges.MainView = this.gridView1;
            this.gcPendingChanges.MenuManager = this.barManager1;
            this.gcPendingChanges.Name = "gcPendingChanges";
            this.gcPendingChanges.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPendingLocation,
            this.gcPendingQtyOnHand,
            this.gcPendingQtyOnHandReserved,
            this.gcPendingQtyOnOrder,
            this.gcPendingQtyOnOrderReserved});
            this.gridView1.GridControl = this.gcPendingChanges;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gcPendingLocation.Caption = "Location";
            this.gcPendingLocation.FieldName = "productLocation.description";
            this.gcPendingLocation.Name = "gcPendingLocation";
            this.gcPendingLocation.Visible = true;
            this.gcPendingQtyOnHand.Caption = "On Hand";
            this.gcPendingQtyOnHand.FieldName = "qtyOnHand";
            this.gcPendingQtyOnHand.Name = "gcPendingQtyOnHand";
            this.gcPendingQtyOnHand.Visible = true;
            this.gcPendingQtyOnHandReserved.Caption = "On Hand Reserved";
            this.gcPendingQtyOnHandReserved.FieldName = "qtyOnHandReserved";
            this.gcPendingQtyOnHandReserved.Name = "gcPendingQtyOnHandReserved";
            this.gcPendingQtyOnHandReserved.Visible = true;
            this.gcPendingQtyOnOrder.Caption = "On Order";
            this.gcPendingQtyOnOrder.FieldName = "qtyOnOrder";
            this.gcPendingQtyOnOrder.Name = "gcPendingQtyOnOrder";
            this.gcPendingQtyOnOrder.Visible = true;
            this.gcPendingQtyOnOrderReserved.Caption = "On Order Reserved";
            this.gcPendingQtyOnOrderReserved.FieldName = "qtyOnOrderReserved";
            this.gcPendingQtyOnOrderReserved.Name = "gcPendingQtyOnOrderReserved";
            this.gcPendingQtyOnOrderReserved.Visible = true;
            // 
            // textEdit2, txtBIN
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "groupValue", true));
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.StyleController = this.ProductDetailViewConvertedLayout;
            this.txtBIN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcProduct, "bin", true));
            this.txtBIN.MenuManager = this.barManager1;
            this.txtBIN.Name = "txtBIN";
            this.txtBIN.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // simpleButton4, simpleButton3 (related), simpleButton2, simpleButton1 (suggested)
            // 
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.StyleController = this.ProductDetailViewConvertedLayout;
            this.simpleButton4.Text = "Remove Product";
            this.simpleButton4.Click += new System.EventHandler(this.btnRemoveRelated_Click);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.StyleController = this.ProductDetailViewConvertedLayout;
            this.simpleButton3.Text = "Add Products";
            this.simpleButton3.Click += new System.EventHandler(this.btnAddRelated_Click);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.StyleController = this.ProductDetailViewConvertedLayout;
            this.simpleButton2.Text = "Remove Product";
            this.simpleButton2.Click += new System.EventHandler(this.btnRemoveSuggested_Click);
            // 
            // beGroupOwner
            // 
            this.beGroupOwner.MenuManager = this.barManager1;
            this.beGroupOwner.Name = "beGroupOwner";
            this.beGroupOwner.Properties.ReadOnly = true;
            this.beGroupOwner.StyleController = this.ProductDetailViewConvertedLayout;
            this.beGroupOwner.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beGroupOwner_ButtonClick);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.StyleController = this.ProductDetailViewConvertedLayout;
            this.simpleButton1.Text = "Add Products";
            this.simpleButton1.Click += new System.EventHandler(this.btnAddSuggested_Click);
            // 
            // gcProductInventoryHistory
            // 
            this.gcProductInventoryHistory.MainView = this.gvProductInventoryHistory;
            this.gcProductInventoryHistory.MenuManager = this.barManager1;
            this.gcProductInventoryHistory.Name = "gcProductInventoryHistory";
            this.gcProductInventoryHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditChangeTypeId,
            this.repositoryItemMemoEdit1,
            this.repositoryItemMemoExEdit1});
            this.gcProductInventoryHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProductInventoryHistory});
            this.gvProductInventoryHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colcreatedTime,
            this.colChangeTypeId,
            this.colchangeType,
            this.gridColumn9,
            this.gridColumn14,
            this.colqtyOnHand1,
            this.colqtyOnHandReserved1,
            this.colqtyOnOrder1,
            this.colqtyOnOrderReserved1,
            this.colcomments});
            this.gvProductInventoryHistory.GridControl = this.gcProductInventoryHistory;
            this.gvProductInventoryHistory.Name = "gvProductInventoryHistory";
            this.gvProductInventoryHistory.OptionsBehavior.Editable = false;
            this.gvProductInventoryHistory.OptionsView.ShowGroupPanel = false;
        }
    }
}
