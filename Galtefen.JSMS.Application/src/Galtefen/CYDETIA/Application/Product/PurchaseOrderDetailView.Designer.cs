namespace Galtefen.CYDETIA.Application.Product
{
    partial class PurchaseOrderDetailView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseOrderDetailView));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.xpCPurchaseOrder = new DevExpress.Xpo.XPCollection(this.components);
            this.ProductDetailViewConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnBarPrintPO = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnSubmitVendor = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUnsubmit = new DevExpress.XtraBars.BarButtonItem();
            this.bbiClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnLabelExport = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnLog = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnReceive = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.xpcShippingAddresses = new DevExpress.Xpo.XPCollection(this.components);
            this.btnExcelImport = new DevExpress.XtraEditors.SimpleButton();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.dtTransmitDate = new DevExpress.XtraEditors.DateEdit();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.btnAddDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteDetail = new DevExpress.XtraEditors.SimpleButton();
            this.gcDetails = new DevExpress.XtraGrid.GridControl();
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colmodifiedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcreatedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcomments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtCost = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.coltotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyordered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtQtyOrdered = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colqtyreceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colvendorCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalVendorCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lkVendor = new Galtefen.JSMS.Application.Framework.Controls.ObjLookupEdit();
            this.cmbPurchaseOrderType = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbPurchaseOrderStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciTransmittedDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPurchaseOrderStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPurchaseOrderType = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCPurchaseOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductDetailViewConvertedLayout)).BeginInit();
            this.ProductDetailViewConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcShippingAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTransmitDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTransmitDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOrdered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchaseOrderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchaseOrderStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTransmittedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPurchaseOrderStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPurchaseOrderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "poNumber", true));
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AllowFocused = false;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // xpCPurchaseOrder
            // 
            this.xpCPurchaseOrder.BindingBehavior = DevExpress.Xpo.CollectionBindingBehavior.AllowRemove;
            this.xpCPurchaseOrder.LoadingEnabled = false;
            this.xpCPurchaseOrder.ObjectType = typeof(Galtefen.JSMS.Business.Model.PurchaseOrder);
            this.xpCPurchaseOrder.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCPurchaseOrder_ResolveSession);
            // 
            // ProductDetailViewConvertedLayout
            // 
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnExcelImport);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.dateEdit2);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.dtTransmitDate);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit4);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.dateEdit1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit3);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit2);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtName);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnAddDetail);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.btnDeleteDetail);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcDetails);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.lkVendor);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.cmbPurchaseOrderType);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.cmbPurchaseOrderStatus);
            resources.ApplyResources(this.ProductDetailViewConvertedLayout, "ProductDetailViewConvertedLayout");
            this.ProductDetailViewConvertedLayout.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem12,
            this.layoutControlItem9,
            this.layoutControlItem11});
            this.ProductDetailViewConvertedLayout.Name = "ProductDetailViewConvertedLayout";
            this.ProductDetailViewConvertedLayout.OptionsFocus.EnableAutoTabOrder = false;
            this.ProductDetailViewConvertedLayout.Root = this.layoutControlGroup1;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories")))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnBarPrintPO,
            this.btnDelete,
            this.btnReceive,
            this.barEditItem1,
            this.btnSubmitVendor,
            this.barButtonItem1,
            this.btnLabelExport,
            this.bbiClose,
            this.bbiUnsubmit,
            this.barButtonItem2,
            this.btnLog});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 13;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBarPrintPO, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSubmitVendor, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUnsubmit),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLabelExport)});
            this.bar2.OptionsBar.AllowDelete = true;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.CausesValidation = true;
            this.btnSave.Id = 0;
            this.btnSave.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Save_12;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // btnBarPrintPO
            // 
            resources.ApplyResources(this.btnBarPrintPO, "btnBarPrintPO");
            this.btnBarPrintPO.Id = 1;
            this.btnBarPrintPO.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.printer;
            this.btnBarPrintPO.Name = "btnBarPrintPO";
            this.btnBarPrintPO.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnBarPrintPO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBarPrintPO_ItemClick);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Id = 2;
            this.btnDelete.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.remove_1;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // btnSubmitVendor
            // 
            resources.ApplyResources(this.btnSubmitVendor, "btnSubmitVendor");
            this.btnSubmitVendor.Id = 6;
            this.btnSubmitVendor.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Accept_24;
            this.btnSubmitVendor.Name = "btnSubmitVendor";
            this.btnSubmitVendor.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSubmitVendor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSubmitVendor_ItemClick);
            // 
            // bbiUnsubmit
            // 
            resources.ApplyResources(this.bbiUnsubmit, "bbiUnsubmit");
            this.bbiUnsubmit.Id = 10;
            this.bbiUnsubmit.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Cancel_24;
            this.bbiUnsubmit.Name = "bbiUnsubmit";
            this.bbiUnsubmit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiUnsubmit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUnsubmit_ItemClick);
            // 
            // bbiClose
            // 
            resources.ApplyResources(this.bbiClose, "bbiClose");
            this.bbiClose.Id = 9;
            this.bbiClose.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Lookups_24;
            this.bbiClose.Name = "bbiClose";
            this.bbiClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiClose_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.CategoryGuid = new System.Guid("d1f8abf1-b35f-4518-afbe-be2a4d555361");
            this.barButtonItem1.Id = 8;
            this.barButtonItem1.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Excel_24;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick_1);
            // 
            // btnLabelExport
            // 
            this.btnLabelExport.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.btnLabelExport, "btnLabelExport");
            this.btnLabelExport.Id = 7;
            this.btnLabelExport.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.barcode_24;
            this.btnLabelExport.Name = "btnLabelExport";
            this.btnLabelExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnLabelExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLabelExport_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLog)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DisableClose = true;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = this.repositoryItemButtonEdit1;
            resources.ApplyResources(this.barEditItem1, "barEditItem1");
            this.barEditItem1.Id = 5;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryItemButtonEdit1.Buttons6"), resources.GetObject("repositoryItemButtonEdit1.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemButtonEdit1.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemButtonEdit1.Buttons9"))))});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonPressed);
            this.repositoryItemButtonEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemButtonEdit1_KeyDown);
            // 
            // btnLog
            // 
            this.btnLog.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.btnLog, "btnLog");
            this.btnLog.Id = 12;
            this.btnLog.Name = "btnLog";
            this.btnLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLog_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // btnReceive
            // 
            resources.ApplyResources(this.btnReceive, "btnReceive");
            this.btnReceive.Id = 4;
            this.btnReceive.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.prodadd;
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.CategoryGuid = new System.Guid("d1f8abf1-b35f-4518-afbe-be2a4d555361");
            this.barButtonItem2.Id = 11;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // xpcShippingAddresses
            // 
            this.xpcShippingAddresses.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductVendorShippingAddress);
            this.xpcShippingAddresses.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpCPurchaseOrder_ResolveSession);
            // 
            // btnExcelImport
            // 
            resources.ApplyResources(this.btnExcelImport, "btnExcelImport");
            this.btnExcelImport.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Excel_Import_24;
            this.btnExcelImport.Name = "btnExcelImport";
            this.btnExcelImport.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnExcelImport.Click += new System.EventHandler(this.btnExcelImport_Click);
            // 
            // dateEdit2
            // 
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "ackTime", true));
            resources.ApplyResources(this.dateEdit2, "dateEdit2");
            this.dateEdit2.MenuManager = this.barManager1;
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit2.Properties.Buttons"))))});
            this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit2.Properties.ReadOnly = true;
            this.dateEdit2.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // dtTransmitDate
            // 
            this.dtTransmitDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "transmitDt", true));
            resources.ApplyResources(this.dtTransmitDate, "dtTransmitDate");
            this.dtTransmitDate.MenuManager = this.barManager1;
            this.dtTransmitDate.Name = "dtTransmitDate";
            this.dtTransmitDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtTransmitDate.Properties.Buttons"))))});
            this.dtTransmitDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtTransmitDate.Properties.ReadOnly = true;
            this.dtTransmitDate.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "creditBalance", true));
            resources.ApplyResources(this.textEdit4, "textEdit4");
            this.textEdit4.MenuManager = this.barManager1;
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit4.Properties.Mask.EditMask = resources.GetString("textEdit4.Properties.Mask.EditMask");
            this.textEdit4.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit4.Properties.Mask.MaskType")));
            this.textEdit4.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit4.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit4.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "billDate", true));
            resources.ApplyResources(this.dateEdit1, "dateEdit1");
            this.dateEdit1.MenuManager = this.barManager1;
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit1.Properties.Buttons"))))});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "freight", true));
            resources.ApplyResources(this.textEdit3, "textEdit3");
            this.textEdit3.MenuManager = this.barManager1;
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit3.Properties.Mask.EditMask = resources.GetString("textEdit3.Properties.Mask.EditMask");
            this.textEdit3.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit3.Properties.Mask.MaskType")));
            this.textEdit3.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit3.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit3.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "invoiceNumber", true));
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // txtName
            // 
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "name", true));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.MenuManager = this.barManager1;
            this.txtName.Name = "txtName";
            this.txtName.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // btnAddDetail
            // 
            this.btnAddDetail.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.Add_24;
            resources.ApplyResources(this.btnAddDetail, "btnAddDetail");
            this.btnAddDetail.Name = "btnAddDetail";
            this.btnAddDetail.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnAddDetail.Click += new System.EventHandler(this.btnAddDetail_Click);
            // 
            // btnDeleteDetail
            // 
            this.btnDeleteDetail.ImageOptions.Image = global::Galtefen.CYDETIA.Application.Properties.Resources.remove_1;
            resources.ApplyResources(this.btnDeleteDetail, "btnDeleteDetail");
            this.btnDeleteDetail.Name = "btnDeleteDetail";
            this.btnDeleteDetail.StyleController = this.ProductDetailViewConvertedLayout;
            this.btnDeleteDetail.Click += new System.EventHandler(this.btnDeleteDetail_Click);
            // 
            // gcDetails
            // 
            resources.ApplyResources(this.gcDetails, "gcDetails");
            this.gcDetails.DataSource = this.xpCPurchaseOrder;
            this.xpCPurchaseOrder.ObjectType = typeof(Galtefen.JSMS.Business.Model.PurchaseOrder);
            this.gcDetails.DataMember = "purchaseOrderDetails";
            this.gcDetails.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcDetails.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcDetails.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcDetails.EmbeddedNavigator.TextLocation")));
            gridLevelNode1.RelationName = "createdBy";
            gridLevelNode2.RelationName = "purchaseOrder";
            gridLevelNode3.RelationName = "product";
            gridLevelNode4.RelationName = "inventoryLog";
            this.gcDetails.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3,
            gridLevelNode4});
            this.gcDetails.MainView = this.gvDetails;
            this.gcDetails.MenuManager = this.barManager1;
            this.gcDetails.Name = "gcDetails";
            this.gcDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.txtQtyOrdered,
            this.txtCost});
            this.gcDetails.UseEmbeddedNavigator = true;
            this.gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetails});
            // 
            // gvDetails
            // 
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.gridColumn1,
            this.gridColumn2,
            this.colmodifiedTime,
            this.gridColumn3,
            this.gridColumn4,
            this.colcreatedTime,
            this.colcomments,
            this.colcost,
            this.coltotal,
            this.colqtyordered,
            this.colqtyreceived,
            this.coltitle,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.colstyleNumber,
            this.gridColumn12,
            this.colvendorCost,
            this.coltotalVendorCost});
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.Name = "gvDetails";
            this.gvDetails.OptionsDetail.EnableMasterViewMode = false;
            this.gvDetails.OptionsNavigation.AutoFocusNewRow = true;
            this.gvDetails.OptionsView.ShowFooter = true;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDetails_CellValueChanged);
            this.gvDetails.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDetails_CellValueChanging);
            // 
            // colid
            // 
            this.colid.FieldName = "id";
            this.colid.Name = "colid";
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "modifiedBy!";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "modifiedBy!Key";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // colmodifiedTime
            // 
            this.colmodifiedTime.FieldName = "modifiedTime";
            this.colmodifiedTime.Name = "colmodifiedTime";
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "createdBy!";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "createdBy!Key";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // colcreatedTime
            // 
            this.colcreatedTime.FieldName = "createdTime";
            this.colcreatedTime.Name = "colcreatedTime";
            // 
            // colcomments
            // 
            this.colcomments.FieldName = "comments";
            this.colcomments.Name = "colcomments";
            // 
            // colcost
            // 
            resources.ApplyResources(this.colcost, "colcost");
            this.colcost.ColumnEdit = this.txtCost;
            this.colcost.DisplayFormat.FormatString = "c2";
            this.colcost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcost.FieldName = "cost";
            this.colcost.Name = "colcost";
            this.colcost.OptionsColumn.AllowEdit = false;
            // 
            // txtCost
            // 
            resources.ApplyResources(this.txtCost, "txtCost");
            this.txtCost.Mask.EditMask = resources.GetString("txtCost.Mask.EditMask");
            this.txtCost.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCost.Mask.MaskType")));
            this.txtCost.Name = "txtCost";
            // 
            // coltotal
            // 
            resources.ApplyResources(this.coltotal, "coltotal");
            this.coltotal.DisplayFormat.FormatString = "c2";
            this.coltotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotal.FieldName = "total";
            this.coltotal.Name = "coltotal";
            this.coltotal.OptionsColumn.AllowEdit = false;
            this.coltotal.OptionsColumn.ReadOnly = true;
            this.coltotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("coltotal.Summary"))), resources.GetString("coltotal.Summary1"), resources.GetString("coltotal.Summary2"))});
            // 
            // colqtyordered
            // 
            resources.ApplyResources(this.colqtyordered, "colqtyordered");
            this.colqtyordered.ColumnEdit = this.txtQtyOrdered;
            this.colqtyordered.DisplayFormat.FormatString = "{0}";
            this.colqtyordered.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colqtyordered.FieldName = "qtyordered";
            this.colqtyordered.Name = "colqtyordered";
            this.colqtyordered.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colqtyordered.Summary"))), resources.GetString("colqtyordered.Summary1"), resources.GetString("colqtyordered.Summary2"))});
            // 
            // txtQtyOrdered
            // 
            resources.ApplyResources(this.txtQtyOrdered, "txtQtyOrdered");
            this.txtQtyOrdered.Mask.EditMask = resources.GetString("txtQtyOrdered.Mask.EditMask");
            this.txtQtyOrdered.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtQtyOrdered.Mask.MaskType")));
            this.txtQtyOrdered.Name = "txtQtyOrdered";
            // 
            // colqtyreceived
            // 
            resources.ApplyResources(this.colqtyreceived, "colqtyreceived");
            this.colqtyreceived.DisplayFormat.FormatString = "n0";
            this.colqtyreceived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colqtyreceived.FieldName = "qtyreceived";
            this.colqtyreceived.Name = "colqtyreceived";
            this.colqtyreceived.OptionsColumn.AllowEdit = false;
            this.colqtyreceived.OptionsColumn.ReadOnly = true;
            // 
            // coltitle
            // 
            resources.ApplyResources(this.coltitle, "coltitle");
            this.coltitle.FieldName = "title";
            this.coltitle.Name = "coltitle";
            this.coltitle.OptionsColumn.AllowEdit = false;
            this.coltitle.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "purchaseOrder!";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "purchaseOrder!Key";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = "product!";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = "product!Key";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "inventoryLog!";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.FieldName = "inventoryLog!Key";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // colstyleNumber
            // 
            resources.ApplyResources(this.colstyleNumber, "colstyleNumber");
            this.colstyleNumber.FieldName = "styleNumber";
            this.colstyleNumber.Name = "colstyleNumber";
            this.colstyleNumber.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn12
            // 
            this.gridColumn12.FieldName = "product.title";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.ReadOnly = true;
            // 
            // colvendorCost
            // 
            resources.ApplyResources(this.colvendorCost, "colvendorCost");
            this.colvendorCost.DisplayFormat.FormatString = "c2";
            this.colvendorCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colvendorCost.FieldName = "vendorCost";
            this.colvendorCost.Name = "colvendorCost";
            // 
            // coltotalVendorCost
            // 
            resources.ApplyResources(this.coltotalVendorCost, "coltotalVendorCost");
            this.coltotalVendorCost.DisplayFormat.FormatString = "c2";
            this.coltotalVendorCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalVendorCost.FieldName = "totalVendorCost";
            this.coltotalVendorCost.Name = "coltotalVendorCost";
            this.coltotalVendorCost.OptionsColumn.AllowEdit = false;
            this.coltotalVendorCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("coltotalVendorCost.Summary"))), resources.GetString("coltotalVendorCost.Summary1"), resources.GetString("coltotalVendorCost.Summary2"))});
            // 
            // lkVendor
            // 
            this.lkVendor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "vendor!Key", true));
            resources.ApplyResources(this.lkVendor, "lkVendor");
            this.lkVendor.MenuManager = this.barManager1;
            this.lkVendor.Name = "lkVendor";
            this.lkVendor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkVendor.Properties.Buttons"))))});
            this.lkVendor.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns"), resources.GetString("lkVendor.Properties.Columns1"), ((int)(resources.GetObject("lkVendor.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns3"))), resources.GetString("lkVendor.Properties.Columns4"), ((bool)(resources.GetObject("lkVendor.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns9"), resources.GetString("lkVendor.Properties.Columns10"), ((int)(resources.GetObject("lkVendor.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns12"))), resources.GetString("lkVendor.Properties.Columns13"), ((bool)(resources.GetObject("lkVendor.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns18"), resources.GetString("lkVendor.Properties.Columns19"), ((int)(resources.GetObject("lkVendor.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns21"))), resources.GetString("lkVendor.Properties.Columns22"), ((bool)(resources.GetObject("lkVendor.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns26")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns27"), resources.GetString("lkVendor.Properties.Columns28"), ((int)(resources.GetObject("lkVendor.Properties.Columns29"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns30"))), resources.GetString("lkVendor.Properties.Columns31"), ((bool)(resources.GetObject("lkVendor.Properties.Columns32"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns33"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns34"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns35")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns36"), resources.GetString("lkVendor.Properties.Columns37"), ((int)(resources.GetObject("lkVendor.Properties.Columns38"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns39"))), resources.GetString("lkVendor.Properties.Columns40"), ((bool)(resources.GetObject("lkVendor.Properties.Columns41"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns42"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns43"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns44")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns45"), resources.GetString("lkVendor.Properties.Columns46"), ((int)(resources.GetObject("lkVendor.Properties.Columns47"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns48"))), resources.GetString("lkVendor.Properties.Columns49"), ((bool)(resources.GetObject("lkVendor.Properties.Columns50"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns51"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns52"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns53")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns54"), resources.GetString("lkVendor.Properties.Columns55"), ((int)(resources.GetObject("lkVendor.Properties.Columns56"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns57"))), resources.GetString("lkVendor.Properties.Columns58"), ((bool)(resources.GetObject("lkVendor.Properties.Columns59"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns60"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns61"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns62")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns63"), resources.GetString("lkVendor.Properties.Columns64"), ((int)(resources.GetObject("lkVendor.Properties.Columns65"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns66"))), resources.GetString("lkVendor.Properties.Columns67"), ((bool)(resources.GetObject("lkVendor.Properties.Columns68"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns69"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns70"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns71")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns72"), resources.GetString("lkVendor.Properties.Columns73"), ((int)(resources.GetObject("lkVendor.Properties.Columns74"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns75"))), resources.GetString("lkVendor.Properties.Columns76"), ((bool)(resources.GetObject("lkVendor.Properties.Columns77"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns78"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns79"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns80")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns81"), resources.GetString("lkVendor.Properties.Columns82"), ((int)(resources.GetObject("lkVendor.Properties.Columns83"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns84"))), resources.GetString("lkVendor.Properties.Columns85"), ((bool)(resources.GetObject("lkVendor.Properties.Columns86"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns87"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns88"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns89")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns90"), resources.GetString("lkVendor.Properties.Columns91"), ((int)(resources.GetObject("lkVendor.Properties.Columns92"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns93"))), resources.GetString("lkVendor.Properties.Columns94"), ((bool)(resources.GetObject("lkVendor.Properties.Columns95"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns96"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns97"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns98")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns99"), resources.GetString("lkVendor.Properties.Columns100"), ((int)(resources.GetObject("lkVendor.Properties.Columns101"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns102"))), resources.GetString("lkVendor.Properties.Columns103"), ((bool)(resources.GetObject("lkVendor.Properties.Columns104"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns105"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns106"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns107")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns108"), resources.GetString("lkVendor.Properties.Columns109"), ((int)(resources.GetObject("lkVendor.Properties.Columns110"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns111"))), resources.GetString("lkVendor.Properties.Columns112"), ((bool)(resources.GetObject("lkVendor.Properties.Columns113"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns114"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns115"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns116")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns117"), resources.GetString("lkVendor.Properties.Columns118"), ((int)(resources.GetObject("lkVendor.Properties.Columns119"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns120"))), resources.GetString("lkVendor.Properties.Columns121"), ((bool)(resources.GetObject("lkVendor.Properties.Columns122"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns123"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns124"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns125")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns126"), resources.GetString("lkVendor.Properties.Columns127"), ((int)(resources.GetObject("lkVendor.Properties.Columns128"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns129"))), resources.GetString("lkVendor.Properties.Columns130"), ((bool)(resources.GetObject("lkVendor.Properties.Columns131"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns132"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns133"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns134")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns135"), resources.GetString("lkVendor.Properties.Columns136"), ((int)(resources.GetObject("lkVendor.Properties.Columns137"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns138"))), resources.GetString("lkVendor.Properties.Columns139"), ((bool)(resources.GetObject("lkVendor.Properties.Columns140"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns141"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns142"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns143"))))});
            this.lkVendor.Properties.DisplayMember = "name";
            this.lkVendor.Properties.NullText = resources.GetString("lkVendor.Properties.NullText");
            this.lkVendor.Properties.ObjectClassInfo = null;
            this.lkVendor.Properties.ValueMember = "id";
            this.lkVendor.StyleController = this.ProductDetailViewConvertedLayout;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Vendor Cannot Be Blank.";
            this.dxValidationProvider1.SetValidationRule(this.lkVendor, conditionValidationRule1);
            this.lkVendor.EditValueChanged += new System.EventHandler(this.lkVendor_EditValueChanged);
            // 
            // cmbPurchaseOrderType
            // 
            this.cmbPurchaseOrderType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "type", true));
            resources.ApplyResources(this.cmbPurchaseOrderType, "cmbPurchaseOrderType");
            this.cmbPurchaseOrderType.MenuManager = this.barManager1;
            this.cmbPurchaseOrderType.Name = "cmbPurchaseOrderType";
            this.cmbPurchaseOrderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbPurchaseOrderType.Properties.Buttons"))))});
            this.cmbPurchaseOrderType.Properties.ImmediatePopup = true;
            this.cmbPurchaseOrderType.Properties.NullText = resources.GetString("cmbPurchaseOrderType.Properties.NullText");
            this.cmbPurchaseOrderType.Properties.PopupSizeable = false;
            this.cmbPurchaseOrderType.Properties.ReadOnly = true;
            this.cmbPurchaseOrderType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbPurchaseOrderType.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // cmbPurchaseOrderStatus
            // 
            this.cmbPurchaseOrderStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCPurchaseOrder, "status", true));
            resources.ApplyResources(this.cmbPurchaseOrderStatus, "cmbPurchaseOrderStatus");
            this.cmbPurchaseOrderStatus.MenuManager = this.barManager1;
            this.cmbPurchaseOrderStatus.Name = "cmbPurchaseOrderStatus";
            this.cmbPurchaseOrderStatus.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.cmbPurchaseOrderStatus.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.cmbPurchaseOrderStatus.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cmbPurchaseOrderStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.cmbPurchaseOrderStatus.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.cmbPurchaseOrderStatus.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.cmbPurchaseOrderStatus.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cmbPurchaseOrderStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cmbPurchaseOrderStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbPurchaseOrderStatus.Properties.Buttons"))))});
            this.cmbPurchaseOrderStatus.Properties.NullText = resources.GetString("cmbPurchaseOrderStatus.Properties.NullText");
            this.cmbPurchaseOrderStatus.Properties.PopupSizeable = false;
            this.cmbPurchaseOrderStatus.Properties.ReadOnly = true;
            this.cmbPurchaseOrderStatus.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit2;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(279, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit4;
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            this.layoutControlItem12.Location = new System.Drawing.Point(473, 362);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(289, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit3;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(473, 386);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(289, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.dateEdit1;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 386);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(256, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlGroup2,
            this.layoutControlItem7,
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.lciTransmittedDate,
            this.layoutControlItem4,
            this.lciPurchaseOrderStatus,
            this.lciPurchaseOrderType});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(993, 581);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit1;
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Location = new System.Drawing.Point(652, 0);
            this.layoutControlItem10.Name = "textEdit1item";
            this.layoutControlItem10.Size = new System.Drawing.Size(321, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(117, 13);
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem13});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 96);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(973, 465);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem5, "emptySpaceItem5");
            this.emptySpaceItem5.Location = new System.Drawing.Point(38, 400);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(849, 34);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcDetails;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(963, 400);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnDeleteDetail;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(887, 400);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(38, 34);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(38, 34);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(38, 34);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnAddDetail;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(925, 400);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(38, 34);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(38, 34);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(38, 34);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.btnExcelImport;
            resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 400);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(38, 34);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(38, 34);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(38, 34);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtName;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(386, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(117, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lkVendor;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(386, 72);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(117, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(386, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(266, 72);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(640, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(12, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciTransmittedDate
            // 
            this.lciTransmittedDate.Control = this.dtTransmitDate;
            resources.ApplyResources(this.lciTransmittedDate, "lciTransmittedDate");
            this.lciTransmittedDate.Location = new System.Drawing.Point(652, 48);
            this.lciTransmittedDate.Name = "lciTransmittedDate";
            this.lciTransmittedDate.Size = new System.Drawing.Size(321, 24);
            this.lciTransmittedDate.TextSize = new System.Drawing.Size(117, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dateEdit2;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(652, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(321, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(117, 13);
            // 
            // lciPurchaseOrderStatus
            // 
            this.lciPurchaseOrderStatus.Control = this.cmbPurchaseOrderStatus;
            this.lciPurchaseOrderStatus.Location = new System.Drawing.Point(652, 24);
            this.lciPurchaseOrderStatus.Name = "lciPurchaseOrderStatus";
            this.lciPurchaseOrderStatus.Size = new System.Drawing.Size(321, 24);
            resources.ApplyResources(this.lciPurchaseOrderStatus, "lciPurchaseOrderStatus");
            this.lciPurchaseOrderStatus.TextSize = new System.Drawing.Size(117, 13);
            // 
            // lciPurchaseOrderType
            // 
            this.lciPurchaseOrderType.Control = this.cmbPurchaseOrderType;
            this.lciPurchaseOrderType.Location = new System.Drawing.Point(386, 0);
            this.lciPurchaseOrderType.MinSize = new System.Drawing.Size(174, 24);
            this.lciPurchaseOrderType.Name = "lciPurchaseOrderType";
            this.lciPurchaseOrderType.Size = new System.Drawing.Size(254, 24);
            this.lciPurchaseOrderType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.lciPurchaseOrderType, "lciPurchaseOrderType");
            this.lciPurchaseOrderType.TextSize = new System.Drawing.Size(117, 13);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "purcahseorderpartial.ico");
            this.imageList1.Images.SetKeyName(1, "purcahseorderrec.ico");
            this.imageList1.Images.SetKeyName(2, "purchaseOrderDraft.ico");
            this.imageList1.Images.SetKeyName(3, "purchaseOrderSubmit.ico");
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(197, 48);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(183, 48);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PurchaseOrderDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProductDetailViewConvertedLayout);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PurchaseOrderDetailView.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "PurchaseOrderDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCPurchaseOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductDetailViewConvertedLayout)).EndInit();
            this.ProductDetailViewConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcShippingAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTransmitDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTransmitDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOrdered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchaseOrderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPurchaseOrderStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTransmittedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPurchaseOrderStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPurchaseOrderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControl ProductDetailViewConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnBarPrintPO;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.Xpo.XPCollection xpCPurchaseOrder;
        private Galtefen.JSMS.Application.Framework.Controls.ObjLookupEdit lkVendor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton btnDeleteDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton btnAddDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colmodifiedTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colcreatedTime;
        private DevExpress.XtraGrid.Columns.GridColumn colcomments;
        private DevExpress.XtraGrid.Columns.GridColumn colcost;
        private DevExpress.XtraGrid.Columns.GridColumn coltotal;
        private DevExpress.XtraGrid.Columns.GridColumn colqtyordered;
        private DevExpress.XtraGrid.Columns.GridColumn colqtyreceived;
        private DevExpress.XtraGrid.Columns.GridColumn coltitle;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn colstyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraBars.BarButtonItem btnReceive;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.BarButtonItem btnSubmitVendor;
        private DevExpress.XtraBars.BarButtonItem btnLabelExport;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtQtyOrdered;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.DateEdit dtTransmitDate;
        private DevExpress.XtraLayout.LayoutControlItem lciTransmittedDate;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton btnExcelImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.Columns.GridColumn colvendorCost;
        private DevExpress.XtraGrid.Columns.GridColumn coltotalVendorCost;
        private DevExpress.XtraBars.BarButtonItem bbiUnsubmit;
        private DevExpress.XtraBars.BarButtonItem bbiClose;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciPurchaseOrderType;
        private DevExpress.XtraLayout.LayoutControlItem lciPurchaseOrderStatus;
        private DevExpress.XtraBars.BarStaticItem btnLog;
        private DevExpress.XtraEditors.LookUpEdit cmbPurchaseOrderType;
        private DevExpress.XtraEditors.LookUpEdit cmbPurchaseOrderStatus;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.Xpo.XPCollection xpcShippingAddresses;
    }
}
