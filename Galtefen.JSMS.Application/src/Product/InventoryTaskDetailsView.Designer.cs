namespace Galtefen.JSMS.Application.Product
{
    partial class InventoryTaskDetailsView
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryTaskDetailsView));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode18 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode17 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            this.xpTask = new DevExpress.Xpo.XPCollection(this.components);
            this.ProductDetailViewConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbMarkCompleted = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.lkupLocation = new DevExpress.XtraEditors.LookUpEdit();
            this.xpLocation = new DevExpress.Xpo.XPCollection(this.components);
            this.lkVendor = new DevExpress.XtraEditors.LookUpEdit();
            this.xpVendor = new DevExpress.Xpo.XPCollection(this.components);
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.spinSystemQty = new DevExpress.XtraEditors.SpinEdit();
            this.chkDiscrepancy = new DevExpress.XtraEditors.CheckEdit();
            this.spinQtyFinal = new DevExpress.XtraEditors.SpinEdit();
            this.chkHasStarted = new DevExpress.XtraEditors.CheckEdit();
            this.spinQtyFound = new DevExpress.XtraEditors.SpinEdit();
            this.dtDateTaken = new DevExpress.XtraEditors.DateEdit();
            this.lkLocation = new DevExpress.XtraEditors.LookUpEdit();
            this.txtProduct = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lkUser = new DevExpress.XtraEditors.LookUpEdit();
            this.xpUsers = new DevExpress.Xpo.XPCollection(this.components);
            this.gcDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colmodifiedTimeAsSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colmodifiedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcreatedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colcomments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldateTaken = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtyFinal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldiscrepancy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colqtySystem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcountChanged = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.xpTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductDetailViewConvertedLayout)).BeginInit();
            this.ProductDetailViewConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkupLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSystemQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDiscrepancy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinQtyFinal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasStarted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinQtyFound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateTaken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateTaken.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // xpTask
            // 
            this.xpTask.LoadingEnabled = false;
            this.xpTask.ObjectType = typeof(Galtefen.JSMS.Business.Model.InventoryTask);
            // 
            // ProductDetailViewConvertedLayout
            // 
            this.ProductDetailViewConvertedLayout.Controls.Add(this.dateEdit1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.textEdit1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.lkupLocation);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.lkVendor);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.memoEdit1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.spinSystemQty);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.chkDiscrepancy);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.spinQtyFinal);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.chkHasStarted);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.spinQtyFound);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.dtDateTaken);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.lkLocation);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.txtProduct);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.imageComboBoxEdit1);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.lkUser);
            this.ProductDetailViewConvertedLayout.Controls.Add(this.gcDetail);
            resources.ApplyResources(this.ProductDetailViewConvertedLayout, "ProductDetailViewConvertedLayout");
            this.ProductDetailViewConvertedLayout.Name = "ProductDetailViewConvertedLayout";
            this.ProductDetailViewConvertedLayout.Root = this.layoutControlGroup1;
            // 
            // dateEdit1
            // 
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpTask, "dueDate", true));
            resources.ApplyResources(this.dateEdit1, "dateEdit1");
            this.dateEdit1.MenuManager = this.barManager1;
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit1.Properties.Buttons"))))});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.bbMarkCompleted});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 8;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.bbMarkCompleted)});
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
            this.btnSave.Id = 0;
            this.btnSave.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Save_12;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // bbMarkCompleted
            // 
            this.bbMarkCompleted.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Far;
            resources.ApplyResources(this.bbMarkCompleted, "bbMarkCompleted");
            this.bbMarkCompleted.Id = 7;
            this.bbMarkCompleted.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
            this.bbMarkCompleted.Name = "bbMarkCompleted";
            this.bbMarkCompleted.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbMarkCompleted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMarkCompleted_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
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
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpTask, "title", true));
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // lkupLocation
            // 
            this.lkupLocation.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpTask, "location!", true));
            resources.ApplyResources(this.lkupLocation, "lkupLocation");
            this.lkupLocation.MenuManager = this.barManager1;
            this.lkupLocation.Name = "lkupLocation";
            this.lkupLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkupLocation.Properties.Buttons"))))});
            this.lkupLocation.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns"), resources.GetString("lkupLocation.Properties.Columns1"), ((int)(resources.GetObject("lkupLocation.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns3"))), resources.GetString("lkupLocation.Properties.Columns4"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns9"), resources.GetString("lkupLocation.Properties.Columns10"), ((int)(resources.GetObject("lkupLocation.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns12"))), resources.GetString("lkupLocation.Properties.Columns13"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns18"), resources.GetString("lkupLocation.Properties.Columns19"), ((int)(resources.GetObject("lkupLocation.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns21"))), resources.GetString("lkupLocation.Properties.Columns22"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns26")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns27"), resources.GetString("lkupLocation.Properties.Columns28"), ((int)(resources.GetObject("lkupLocation.Properties.Columns29"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns30"))), resources.GetString("lkupLocation.Properties.Columns31"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns32"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns33"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns34"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns35")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns36"), resources.GetString("lkupLocation.Properties.Columns37"), ((int)(resources.GetObject("lkupLocation.Properties.Columns38"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns39"))), resources.GetString("lkupLocation.Properties.Columns40"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns41"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns42"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns43"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns44")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns45"), resources.GetString("lkupLocation.Properties.Columns46"), ((int)(resources.GetObject("lkupLocation.Properties.Columns47"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns48"))), resources.GetString("lkupLocation.Properties.Columns49"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns50"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns51"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns52"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns53")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns54"), resources.GetString("lkupLocation.Properties.Columns55"), ((int)(resources.GetObject("lkupLocation.Properties.Columns56"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns57"))), resources.GetString("lkupLocation.Properties.Columns58"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns59"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns60"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns61"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns62")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns63"), resources.GetString("lkupLocation.Properties.Columns64"), ((int)(resources.GetObject("lkupLocation.Properties.Columns65"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns66"))), resources.GetString("lkupLocation.Properties.Columns67"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns68"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns69"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns70"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns71")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns72"), resources.GetString("lkupLocation.Properties.Columns73"), ((int)(resources.GetObject("lkupLocation.Properties.Columns74"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns75"))), resources.GetString("lkupLocation.Properties.Columns76"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns77"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns78"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns79"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns80")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns81"), resources.GetString("lkupLocation.Properties.Columns82"), ((int)(resources.GetObject("lkupLocation.Properties.Columns83"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns84"))), resources.GetString("lkupLocation.Properties.Columns85"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns86"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns87"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns88"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns89")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns90"), resources.GetString("lkupLocation.Properties.Columns91"), ((int)(resources.GetObject("lkupLocation.Properties.Columns92"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns93"))), resources.GetString("lkupLocation.Properties.Columns94"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns95"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns96"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns97"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns98")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns99"), resources.GetString("lkupLocation.Properties.Columns100"), ((int)(resources.GetObject("lkupLocation.Properties.Columns101"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns102"))), resources.GetString("lkupLocation.Properties.Columns103"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns104"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns105"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns106"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns107")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns108"), resources.GetString("lkupLocation.Properties.Columns109"), ((int)(resources.GetObject("lkupLocation.Properties.Columns110"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns111"))), resources.GetString("lkupLocation.Properties.Columns112"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns113"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns114"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns115"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns116")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns117"), resources.GetString("lkupLocation.Properties.Columns118"), ((int)(resources.GetObject("lkupLocation.Properties.Columns119"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns120"))), resources.GetString("lkupLocation.Properties.Columns121"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns122"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns123"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns124"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns125")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns126"), resources.GetString("lkupLocation.Properties.Columns127"), ((int)(resources.GetObject("lkupLocation.Properties.Columns128"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns129"))), resources.GetString("lkupLocation.Properties.Columns130"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns131"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns132"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns133"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns134")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns135"), resources.GetString("lkupLocation.Properties.Columns136"), ((int)(resources.GetObject("lkupLocation.Properties.Columns137"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns138"))), resources.GetString("lkupLocation.Properties.Columns139"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns140"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns141"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns142"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns143")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns144"), resources.GetString("lkupLocation.Properties.Columns145"), ((int)(resources.GetObject("lkupLocation.Properties.Columns146"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns147"))), resources.GetString("lkupLocation.Properties.Columns148"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns149"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns150"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns151"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns152")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns153"), resources.GetString("lkupLocation.Properties.Columns154"), ((int)(resources.GetObject("lkupLocation.Properties.Columns155"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns156"))), resources.GetString("lkupLocation.Properties.Columns157"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns158"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns159"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns160"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns161")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns162"), resources.GetString("lkupLocation.Properties.Columns163"), ((int)(resources.GetObject("lkupLocation.Properties.Columns164"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns165"))), resources.GetString("lkupLocation.Properties.Columns166"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns167"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns168"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns169"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns170")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkupLocation.Properties.Columns171"), resources.GetString("lkupLocation.Properties.Columns172"), ((int)(resources.GetObject("lkupLocation.Properties.Columns173"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkupLocation.Properties.Columns174"))), resources.GetString("lkupLocation.Properties.Columns175"), ((bool)(resources.GetObject("lkupLocation.Properties.Columns176"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkupLocation.Properties.Columns177"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkupLocation.Properties.Columns178"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkupLocation.Properties.Columns179"))))});
            this.lkupLocation.Properties.DataSource = this.xpLocation;
            this.lkupLocation.Properties.DisplayMember = "description";
            this.lkupLocation.Properties.NullText = resources.GetString("lkupLocation.Properties.NullText");
            this.lkupLocation.Properties.SortColumnIndex = 15;
            this.lkupLocation.Properties.ValueMember = "This";
            this.lkupLocation.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // xpLocation
            // 
            this.xpLocation.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductLocation);
            this.xpLocation.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[description]", DevExpress.Xpo.DB.SortingDirection.Ascending)});
            // 
            // lkVendor
            // 
            this.lkVendor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpTask, "vendor!", true));
            resources.ApplyResources(this.lkVendor, "lkVendor");
            this.lkVendor.MenuManager = this.barManager1;
            this.lkVendor.Name = "lkVendor";
            this.lkVendor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkVendor.Properties.Buttons"))))});
            this.lkVendor.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns"), resources.GetString("lkVendor.Properties.Columns1"), ((int)(resources.GetObject("lkVendor.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns3"))), resources.GetString("lkVendor.Properties.Columns4"), ((bool)(resources.GetObject("lkVendor.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkVendor.Properties.Columns9"), resources.GetString("lkVendor.Properties.Columns10"), ((int)(resources.GetObject("lkVendor.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkVendor.Properties.Columns12"))), resources.GetString("lkVendor.Properties.Columns13"), ((bool)(resources.GetObject("lkVendor.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkVendor.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkVendor.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkVendor.Properties.Columns17"))))});
            this.lkVendor.Properties.DataSource = this.xpVendor;
            this.lkVendor.Properties.DisplayMember = "name";
            this.lkVendor.Properties.NullText = resources.GetString("lkVendor.Properties.NullText");
            this.lkVendor.Properties.ValueMember = "This";
            this.lkVendor.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // xpVendor
            // 
            this.xpVendor.ObjectType = typeof(Galtefen.JSMS.Business.Model.ProductVendor);
            this.xpVendor.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[name]", DevExpress.Xpo.DB.SortingDirection.Ascending)});
            // 
            // memoEdit1
            // 
            resources.ApplyResources(this.memoEdit1, "memoEdit1");
            this.memoEdit1.MenuManager = this.barManager1;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // spinSystemQty
            // 
            resources.ApplyResources(this.spinSystemQty, "spinSystemQty");
            this.spinSystemQty.MenuManager = this.barManager1;
            this.spinSystemQty.Name = "spinSystemQty";
            this.spinSystemQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinSystemQty.Properties.ReadOnly = true;
            this.spinSystemQty.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // chkDiscrepancy
            // 
            resources.ApplyResources(this.chkDiscrepancy, "chkDiscrepancy");
            this.chkDiscrepancy.MenuManager = this.barManager1;
            this.chkDiscrepancy.Name = "chkDiscrepancy";
            this.chkDiscrepancy.Properties.Caption = resources.GetString("chkDiscrepancy.Properties.Caption");
            this.chkDiscrepancy.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // spinQtyFinal
            // 
            resources.ApplyResources(this.spinQtyFinal, "spinQtyFinal");
            this.spinQtyFinal.MenuManager = this.barManager1;
            this.spinQtyFinal.Name = "spinQtyFinal";
            this.spinQtyFinal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinQtyFinal.Properties.ReadOnly = true;
            this.spinQtyFinal.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // chkHasStarted
            // 
            this.chkHasStarted.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpTask, "hasStarted", true));
            resources.ApplyResources(this.chkHasStarted, "chkHasStarted");
            this.chkHasStarted.MenuManager = this.barManager1;
            this.chkHasStarted.Name = "chkHasStarted";
            this.chkHasStarted.Properties.Caption = resources.GetString("chkHasStarted.Properties.Caption");
            this.chkHasStarted.Properties.ReadOnly = true;
            this.chkHasStarted.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // spinQtyFound
            // 
            resources.ApplyResources(this.spinQtyFound, "spinQtyFound");
            this.spinQtyFound.MenuManager = this.barManager1;
            this.spinQtyFound.Name = "spinQtyFound";
            this.spinQtyFound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinQtyFound.Properties.ReadOnly = true;
            this.spinQtyFound.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // dtDateTaken
            // 
            resources.ApplyResources(this.dtDateTaken, "dtDateTaken");
            this.dtDateTaken.MenuManager = this.barManager1;
            this.dtDateTaken.Name = "dtDateTaken";
            this.dtDateTaken.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtDateTaken.Properties.Buttons"))))});
            this.dtDateTaken.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDateTaken.Properties.ReadOnly = true;
            this.dtDateTaken.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // lkLocation
            // 
            resources.ApplyResources(this.lkLocation, "lkLocation");
            this.lkLocation.MenuManager = this.barManager1;
            this.lkLocation.Name = "lkLocation";
            this.lkLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkLocation.Properties.Buttons"))))});
            this.lkLocation.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns"), resources.GetString("lkLocation.Properties.Columns1"), ((int)(resources.GetObject("lkLocation.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns3"))), resources.GetString("lkLocation.Properties.Columns4"), ((bool)(resources.GetObject("lkLocation.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns9"), resources.GetString("lkLocation.Properties.Columns10"), ((int)(resources.GetObject("lkLocation.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns12"))), resources.GetString("lkLocation.Properties.Columns13"), ((bool)(resources.GetObject("lkLocation.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns18"), resources.GetString("lkLocation.Properties.Columns19"), ((int)(resources.GetObject("lkLocation.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns21"))), resources.GetString("lkLocation.Properties.Columns22"), ((bool)(resources.GetObject("lkLocation.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns26")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns27"), resources.GetString("lkLocation.Properties.Columns28"), ((int)(resources.GetObject("lkLocation.Properties.Columns29"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns30"))), resources.GetString("lkLocation.Properties.Columns31"), ((bool)(resources.GetObject("lkLocation.Properties.Columns32"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns33"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns34"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns35")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns36"), resources.GetString("lkLocation.Properties.Columns37"), ((int)(resources.GetObject("lkLocation.Properties.Columns38"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns39"))), resources.GetString("lkLocation.Properties.Columns40"), ((bool)(resources.GetObject("lkLocation.Properties.Columns41"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns42"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns43"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns44")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns45"), resources.GetString("lkLocation.Properties.Columns46"), ((int)(resources.GetObject("lkLocation.Properties.Columns47"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns48"))), resources.GetString("lkLocation.Properties.Columns49"), ((bool)(resources.GetObject("lkLocation.Properties.Columns50"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns51"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns52"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns53")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns54"), resources.GetString("lkLocation.Properties.Columns55"), ((int)(resources.GetObject("lkLocation.Properties.Columns56"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns57"))), resources.GetString("lkLocation.Properties.Columns58"), ((bool)(resources.GetObject("lkLocation.Properties.Columns59"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns60"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns61"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns62")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns63"), resources.GetString("lkLocation.Properties.Columns64"), ((int)(resources.GetObject("lkLocation.Properties.Columns65"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns66"))), resources.GetString("lkLocation.Properties.Columns67"), ((bool)(resources.GetObject("lkLocation.Properties.Columns68"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns69"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns70"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns71")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns72"), resources.GetString("lkLocation.Properties.Columns73"), ((int)(resources.GetObject("lkLocation.Properties.Columns74"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns75"))), resources.GetString("lkLocation.Properties.Columns76"), ((bool)(resources.GetObject("lkLocation.Properties.Columns77"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns78"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns79"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns80")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns81"), resources.GetString("lkLocation.Properties.Columns82"), ((int)(resources.GetObject("lkLocation.Properties.Columns83"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns84"))), resources.GetString("lkLocation.Properties.Columns85"), ((bool)(resources.GetObject("lkLocation.Properties.Columns86"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns87"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns88"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns89")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns90"), resources.GetString("lkLocation.Properties.Columns91"), ((int)(resources.GetObject("lkLocation.Properties.Columns92"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns93"))), resources.GetString("lkLocation.Properties.Columns94"), ((bool)(resources.GetObject("lkLocation.Properties.Columns95"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns96"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns97"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns98")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns99"), resources.GetString("lkLocation.Properties.Columns100"), ((int)(resources.GetObject("lkLocation.Properties.Columns101"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns102"))), resources.GetString("lkLocation.Properties.Columns103"), ((bool)(resources.GetObject("lkLocation.Properties.Columns104"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns105"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns106"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns107")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns108"), resources.GetString("lkLocation.Properties.Columns109"), ((int)(resources.GetObject("lkLocation.Properties.Columns110"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns111"))), resources.GetString("lkLocation.Properties.Columns112"), ((bool)(resources.GetObject("lkLocation.Properties.Columns113"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns114"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns115"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns116")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocation.Properties.Columns117"), resources.GetString("lkLocation.Properties.Columns118"), ((int)(resources.GetObject("lkLocation.Properties.Columns119"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocation.Properties.Columns120"))), resources.GetString("lkLocation.Properties.Columns121"), ((bool)(resources.GetObject("lkLocation.Properties.Columns122"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocation.Properties.Columns123"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocation.Properties.Columns124"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocation.Properties.Columns125"))))});
            this.lkLocation.Properties.DataSource = this.xpLocation;
            this.lkLocation.Properties.DisplayMember = "description";
            this.lkLocation.Properties.NullText = resources.GetString("lkLocation.Properties.NullText");
            this.lkLocation.Properties.ReadOnly = true;
            this.lkLocation.Properties.ValueMember = "id";
            this.lkLocation.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // txtProduct
            // 
            resources.ApplyResources(this.txtProduct, "txtProduct");
            this.txtProduct.MenuManager = this.barManager1;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Properties.ReadOnly = true;
            this.txtProduct.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // imageComboBoxEdit1
            // 
            this.imageComboBoxEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpTask, "statusAsInt", true));
            resources.ApplyResources(this.imageComboBoxEdit1, "imageComboBoxEdit1");
            this.imageComboBoxEdit1.MenuManager = this.barManager1;
            this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
            this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit1.Properties.Buttons"))))});
            this.imageComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit1.Properties.Items"), resources.GetObject("imageComboBoxEdit1.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit1.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit1.Properties.Items3"), resources.GetObject("imageComboBoxEdit1.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit1.Properties.Items5"))))});
            this.imageComboBoxEdit1.Properties.LargeImages = this.imageList2;
            this.imageComboBoxEdit1.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Check.ico");
            this.imageList2.Images.SetKeyName(1, "InProgress.ico");
            // 
            // lkUser
            // 
            this.lkUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpTask, "assignedUser!Key", true));
            resources.ApplyResources(this.lkUser, "lkUser");
            this.lkUser.MenuManager = this.barManager1;
            this.lkUser.Name = "lkUser";
            this.lkUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkUser.Properties.Buttons"))))});
            this.lkUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns"), resources.GetString("lkUser.Properties.Columns1"), ((int)(resources.GetObject("lkUser.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns3"))), resources.GetString("lkUser.Properties.Columns4"), ((bool)(resources.GetObject("lkUser.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns9"), resources.GetString("lkUser.Properties.Columns10"), ((int)(resources.GetObject("lkUser.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns12"))), resources.GetString("lkUser.Properties.Columns13"), ((bool)(resources.GetObject("lkUser.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns18"), resources.GetString("lkUser.Properties.Columns19"), ((int)(resources.GetObject("lkUser.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns21"))), resources.GetString("lkUser.Properties.Columns22"), ((bool)(resources.GetObject("lkUser.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns26")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns27"), resources.GetString("lkUser.Properties.Columns28"), ((int)(resources.GetObject("lkUser.Properties.Columns29"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns30"))), resources.GetString("lkUser.Properties.Columns31"), ((bool)(resources.GetObject("lkUser.Properties.Columns32"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns33"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns34"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns35")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns36"), resources.GetString("lkUser.Properties.Columns37"), ((int)(resources.GetObject("lkUser.Properties.Columns38"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns39"))), resources.GetString("lkUser.Properties.Columns40"), ((bool)(resources.GetObject("lkUser.Properties.Columns41"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns42"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns43"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns44")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns45"), resources.GetString("lkUser.Properties.Columns46"), ((int)(resources.GetObject("lkUser.Properties.Columns47"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns48"))), resources.GetString("lkUser.Properties.Columns49"), ((bool)(resources.GetObject("lkUser.Properties.Columns50"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns51"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns52"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns53")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns54"), resources.GetString("lkUser.Properties.Columns55"), ((int)(resources.GetObject("lkUser.Properties.Columns56"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns57"))), resources.GetString("lkUser.Properties.Columns58"), ((bool)(resources.GetObject("lkUser.Properties.Columns59"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns60"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns61"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns62")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns63"), resources.GetString("lkUser.Properties.Columns64"), ((int)(resources.GetObject("lkUser.Properties.Columns65"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns66"))), resources.GetString("lkUser.Properties.Columns67"), ((bool)(resources.GetObject("lkUser.Properties.Columns68"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns69"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns70"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns71")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns72"), resources.GetString("lkUser.Properties.Columns73"), ((int)(resources.GetObject("lkUser.Properties.Columns74"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns75"))), resources.GetString("lkUser.Properties.Columns76"), ((bool)(resources.GetObject("lkUser.Properties.Columns77"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns78"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns79"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns80")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns81"), resources.GetString("lkUser.Properties.Columns82"), ((int)(resources.GetObject("lkUser.Properties.Columns83"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns84"))), resources.GetString("lkUser.Properties.Columns85"), ((bool)(resources.GetObject("lkUser.Properties.Columns86"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns87"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns88"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns89")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns90"), resources.GetString("lkUser.Properties.Columns91"), ((int)(resources.GetObject("lkUser.Properties.Columns92"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns93"))), resources.GetString("lkUser.Properties.Columns94"), ((bool)(resources.GetObject("lkUser.Properties.Columns95"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns96"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns97"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns98")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns99"), resources.GetString("lkUser.Properties.Columns100"), ((int)(resources.GetObject("lkUser.Properties.Columns101"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns102"))), resources.GetString("lkUser.Properties.Columns103"), ((bool)(resources.GetObject("lkUser.Properties.Columns104"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns105"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns106"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns107")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns108"), resources.GetString("lkUser.Properties.Columns109"), ((int)(resources.GetObject("lkUser.Properties.Columns110"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns111"))), resources.GetString("lkUser.Properties.Columns112"), ((bool)(resources.GetObject("lkUser.Properties.Columns113"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns114"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns115"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns116")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns117"), resources.GetString("lkUser.Properties.Columns118"), ((int)(resources.GetObject("lkUser.Properties.Columns119"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns120"))), resources.GetString("lkUser.Properties.Columns121"), ((bool)(resources.GetObject("lkUser.Properties.Columns122"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns123"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns124"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns125")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns126"), resources.GetString("lkUser.Properties.Columns127"), ((int)(resources.GetObject("lkUser.Properties.Columns128"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns129"))), resources.GetString("lkUser.Properties.Columns130"), ((bool)(resources.GetObject("lkUser.Properties.Columns131"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns132"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns133"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns134")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkUser.Properties.Columns135"), resources.GetString("lkUser.Properties.Columns136"), ((int)(resources.GetObject("lkUser.Properties.Columns137"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkUser.Properties.Columns138"))), resources.GetString("lkUser.Properties.Columns139"), ((bool)(resources.GetObject("lkUser.Properties.Columns140"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkUser.Properties.Columns141"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkUser.Properties.Columns142"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkUser.Properties.Columns143"))))});
            this.lkUser.Properties.DataSource = this.xpUsers;
            this.lkUser.Properties.DisplayMember = "Name";
            this.lkUser.Properties.NullText = resources.GetString("lkUser.Properties.NullText");
            this.lkUser.Properties.ValueMember = "id";
            this.lkUser.StyleController = this.ProductDetailViewConvertedLayout;
            // 
            // xpUsers
            // 
            this.xpUsers.LoadingEnabled = false;
            this.xpUsers.ObjectType = typeof(Galtefen.JSMS.Business.Model.Admin.Security.User);
            // 
            // gcDetail
            // 
            resources.ApplyResources(this.gcDetail, "gcDetail");
            this.gcDetail.DataSource = this.xpTask;
            gridLevelNode18.RelationName = "createdBy";
            gridLevelNode17.RelationName = "inventoryTask";
            gridLevelNode2.RelationName = "product";
            gridLevelNode3.RelationName = "productLocation";
            this.gcDetail.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode18,
            gridLevelNode17,
            gridLevelNode2,
            gridLevelNode3});
            this.gcDetail.MainView = this.gvDetail;
            this.gcDetail.MenuManager = this.barManager1;
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.gcDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.colmodifiedTimeAsSerialNumber,
            this.gridColumn1,
            this.gridColumn2,
            this.colmodifiedTime,
            this.gridColumn3,
            this.gridColumn4,
            this.colcreatedTime,
            this.colcomments,
            this.gridColumn5,
            this.gridColumn6,
            this.colgid,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.coldateTaken,
            this.colqtyFound,
            this.colqtyFinal,
            this.coldiscrepancy,
            this.colqtySystem,
            this.gridColumn11,
            this.colcountChanged});
            this.gvDetail.GridControl = this.gcDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvDetail.OptionsDetail.EnableMasterViewMode = false;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDetail_FocusedRowChanged);
            this.gvDetail.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDetail_CellValueChanged);
            // 
            // colid
            // 
            this.colid.FieldName = "id";
            this.colid.Name = "colid";
            // 
            // colmodifiedTimeAsSerialNumber
            // 
            this.colmodifiedTimeAsSerialNumber.FieldName = "modifiedTimeAsSerialNumber";
            this.colmodifiedTimeAsSerialNumber.Name = "colmodifiedTimeAsSerialNumber";
            this.colmodifiedTimeAsSerialNumber.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "modifiedBy!";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "modifiedBy!Key";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // colmodifiedTime
            // 
            this.colmodifiedTime.ColumnEdit = this.repositoryItemTextEdit2;
            this.colmodifiedTime.DisplayFormat.FormatString = "d";
            this.colmodifiedTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colmodifiedTime.FieldName = "modifiedTime";
            this.colmodifiedTime.Name = "colmodifiedTime";
            this.colmodifiedTime.OptionsColumn.AllowEdit = false;
            this.colmodifiedTime.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.colmodifiedTime, "colmodifiedTime");
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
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
            this.colcreatedTime.ColumnEdit = this.repositoryItemTextEdit1;
            this.colcreatedTime.DisplayFormat.FormatString = "d";
            this.colcreatedTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colcreatedTime.FieldName = "createdTime";
            this.colcreatedTime.Name = "colcreatedTime";
            this.colcreatedTime.OptionsColumn.AllowEdit = false;
            this.colcreatedTime.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.colcreatedTime, "colcreatedTime");
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colcomments
            // 
            this.colcomments.FieldName = "comments";
            this.colcomments.Name = "colcomments";
            resources.ApplyResources(this.colcomments, "colcomments");
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "inventoryTask!";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "inventoryTask!Key";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // colgid
            // 
            this.colgid.FieldName = "gid";
            this.colgid.Name = "colgid";
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = "product.styleNumber";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = "product!Key";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "productLocation.description";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            // 
            // gridColumn10
            // 
            this.gridColumn10.FieldName = "productLocation!Key";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // coldateTaken
            // 
            this.coldateTaken.FieldName = "dateTaken";
            this.coldateTaken.Name = "coldateTaken";
            resources.ApplyResources(this.coldateTaken, "coldateTaken");
            // 
            // colqtyFound
            // 
            this.colqtyFound.FieldName = "qtyFound";
            this.colqtyFound.Name = "colqtyFound";
            resources.ApplyResources(this.colqtyFound, "colqtyFound");
            // 
            // colqtyFinal
            // 
            this.colqtyFinal.FieldName = "qtyFinal";
            this.colqtyFinal.Name = "colqtyFinal";
            resources.ApplyResources(this.colqtyFinal, "colqtyFinal");
            // 
            // coldiscrepancy
            // 
            this.coldiscrepancy.FieldName = "discrepancy";
            this.coldiscrepancy.Name = "coldiscrepancy";
            resources.ApplyResources(this.coldiscrepancy, "coldiscrepancy");
            // 
            // colqtySystem
            // 
            this.colqtySystem.FieldName = "qtySystem";
            this.colqtySystem.Name = "colqtySystem";
            this.colqtySystem.OptionsColumn.AllowEdit = false;
            this.colqtySystem.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.colqtySystem, "colqtySystem");
            // 
            // gridColumn11
            // 
            this.gridColumn11.FieldName = "product.styleNumber";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            // 
            // colcountChanged
            // 
            this.colcountChanged.FieldName = "countChanged";
            this.colcountChanged.Name = "colcountChanged";
            resources.ApplyResources(this.colcountChanged, "colcountChanged");
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(697, 392);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CaptionImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Users_16;
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem14,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem2});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(677, 141);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(297, 72);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(203, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lkUser;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.lkVendor;
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.lkupLocation;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit1;
            resources.ApplyResources(this.layoutControlItem14, "layoutControlItem14");
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(653, 24);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.chkHasStarted;
            resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
            this.layoutControlItem13.Location = new System.Drawing.Point(500, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(153, 72);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.dateEdit1;
            resources.ApplyResources(this.layoutControlItem15, "layoutControlItem15");
            this.layoutControlItem15.Location = new System.Drawing.Point(297, 48);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.imageComboBoxEdit1;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(297, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.TakeInventory_16;
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDetails,
            this.layoutControlGroup5});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 141);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(677, 231);
            this.layoutControlGroup2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciDetails
            // 
            this.lciDetails.Control = this.gcDetail;
            resources.ApplyResources(this.lciDetails, "lciDetails");
            this.lciDetails.Location = new System.Drawing.Point(0, 0);
            this.lciDetails.Name = "lciDetails";
            this.lciDetails.Size = new System.Drawing.Size(653, 24);
            this.lciDetails.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciDetails.TextSize = new System.Drawing.Size(0, 0);
            this.lciDetails.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            resources.ApplyResources(this.layoutControlGroup5, "layoutControlGroup5");
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlGroup6,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem12});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(653, 162);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtProduct;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lkLocation;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(202, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlGroup6
            // 
            resources.ApplyResources(this.layoutControlGroup6, "layoutControlGroup6");
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem9});
            this.layoutControlGroup6.Location = new System.Drawing.Point(404, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(225, 117);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.spinQtyFound;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(201, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.spinQtyFinal;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(201, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.spinSystemQty;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(201, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dtDateTaken;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chkDiscrepancy;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(202, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem12.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutControlItem12.Control = this.memoEdit1;
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(404, 69);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(109, 13);
            // 
            // InventoryTaskDetailsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProductDetailViewConvertedLayout);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("InventoryTaskDetailsView.IconOptions.Icon")));
            this.Name = "InventoryTaskDetailsView";
            ((System.ComponentModel.ISupportInitialize)(this.xpTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductDetailViewConvertedLayout)).EndInit();
            this.ProductDetailViewConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkupLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkVendor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpVendor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSystemQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDiscrepancy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinQtyFinal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasStarted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinQtyFound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateTaken.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateTaken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl ProductDetailViewConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.Xpo.XPCollection xpTask;
        private DevExpress.XtraGrid.GridControl gcDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraLayout.LayoutControlItem lciDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LookUpEdit lkUser;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit spinSystemQty;
        private DevExpress.XtraEditors.CheckEdit chkDiscrepancy;
        private DevExpress.XtraEditors.SpinEdit spinQtyFinal;
        private DevExpress.XtraEditors.SpinEdit spinQtyFound;
        private DevExpress.XtraEditors.DateEdit dtDateTaken;
        private DevExpress.XtraEditors.LookUpEdit lkLocation;
        private DevExpress.XtraEditors.TextEdit txtProduct;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn colmodifiedTimeAsSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colmodifiedTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colcreatedTime;
        private DevExpress.XtraGrid.Columns.GridColumn colcomments;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn colgid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn coldateTaken;
        private DevExpress.XtraGrid.Columns.GridColumn colqtyFound;
        private DevExpress.XtraGrid.Columns.GridColumn colqtyFinal;
        private DevExpress.XtraGrid.Columns.GridColumn coldiscrepancy;
        private DevExpress.XtraGrid.Columns.GridColumn colqtySystem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.Xpo.XPCollection xpUsers;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.Xpo.XPCollection xpLocation;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit chkHasStarted;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LookUpEdit lkupLocation;
        private DevExpress.XtraEditors.LookUpEdit lkVendor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.Xpo.XPCollection xpVendor;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraBars.BarButtonItem bbMarkCompleted;
        private DevExpress.XtraGrid.Columns.GridColumn colcountChanged;
    }
}
