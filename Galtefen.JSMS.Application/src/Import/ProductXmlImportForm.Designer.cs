namespace Galtefen.JSMS.Application.Import
{
    partial class ProductXmlImportForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductXmlImportForm));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ckSuggested = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.sbStop = new DevExpress.XtraEditors.SimpleButton();
            this.txtCreated = new DevExpress.XtraEditors.TextEdit();
            this.txtFileDescription = new DevExpress.XtraEditors.TextEdit();
            this.ckImportDescription = new DevExpress.XtraEditors.CheckEdit();
            this.ckImportPrice = new DevExpress.XtraEditors.CheckEdit();
            this.ckIncludeCost = new DevExpress.XtraEditors.CheckEdit();
            this.txtLoadingStatus = new DevExpress.XtraEditors.TextEdit();
            this.ckImportTitle = new DevExpress.XtraEditors.CheckEdit();
            this.txtStatus = new DevExpress.XtraEditors.TextEdit();
            this.gcLabelExportGrid = new DevExpress.XtraGrid.GridControl();
            this.gvLabelExportGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.ckIncludeImages = new DevExpress.XtraEditors.CheckEdit();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.progressPanel2 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgProductList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLabelExportGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgProgress = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgLoadFile = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgImportDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ckImportTitle2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bwFileReader = new System.ComponentModel.BackgroundWorker();
            this.bwReaderAndMapper = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckSuggested.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckImportDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckImportPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckIncludeCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckImportTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcLabelExportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLabelExportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckIncludeImages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgProductList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLabelExportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLoadFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgImportDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckImportTitle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.SuspendLayout();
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
            // layoutControl1
            // 
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.FontSizeDelta = ((int)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutGroupCaption.FontSizeDelta")));
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutGroupCaption.FontStyleDelta")));
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutGroupCaption.GradientMode")));
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Image = ((System.Drawing.Image)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutGroupCaption.Image")));
            this.layoutControl1.Appearance.DisabledLayoutItem.FontSizeDelta = ((int)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutItem.FontSizeDelta")));
            this.layoutControl1.Appearance.DisabledLayoutItem.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutItem.FontStyleDelta")));
            this.layoutControl1.Appearance.DisabledLayoutItem.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutItem.GradientMode")));
            this.layoutControl1.Appearance.DisabledLayoutItem.Image = ((System.Drawing.Image)(resources.GetObject("layoutControl1.Appearance.DisabledLayoutItem.Image")));
            this.layoutControl1.Controls.Add(this.ckSuggested);
            this.layoutControl1.Controls.Add(this.sbStop);
            this.layoutControl1.Controls.Add(this.txtCreated);
            this.layoutControl1.Controls.Add(this.txtFileDescription);
            this.layoutControl1.Controls.Add(this.ckImportDescription);
            this.layoutControl1.Controls.Add(this.ckImportPrice);
            this.layoutControl1.Controls.Add(this.ckIncludeCost);
            this.layoutControl1.Controls.Add(this.txtLoadingStatus);
            this.layoutControl1.Controls.Add(this.ckImportTitle);
            this.layoutControl1.Controls.Add(this.txtStatus);
            this.layoutControl1.Controls.Add(this.gcLabelExportGrid);
            this.layoutControl1.Controls.Add(this.progressBarControl1);
            this.layoutControl1.Controls.Add(this.ckIncludeImages);
            this.layoutControl1.Controls.Add(this.progressPanel1);
            this.layoutControl1.Controls.Add(this.progressPanel2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1166, 308, 250, 350);
            this.layoutControl1.OptionsPrint.AppearanceGroupCaption.FontSizeDelta = ((int)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceGroupCaption.FontSizeDelta")));
            this.layoutControl1.OptionsPrint.AppearanceGroupCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceGroupCaption.FontStyleDelta")));
            this.layoutControl1.OptionsPrint.AppearanceGroupCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceGroupCaption.GradientMode")));
            this.layoutControl1.OptionsPrint.AppearanceGroupCaption.Image = ((System.Drawing.Image)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceGroupCaption.Image")));
            this.layoutControl1.OptionsPrint.AppearanceItemCaption.FontSizeDelta = ((int)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceItemCaption.FontSizeDelta")));
            this.layoutControl1.OptionsPrint.AppearanceItemCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceItemCaption.FontStyleDelta")));
            this.layoutControl1.OptionsPrint.AppearanceItemCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceItemCaption.GradientMode")));
            this.layoutControl1.OptionsPrint.AppearanceItemCaption.Image = ((System.Drawing.Image)(resources.GetObject("layoutControl1.OptionsPrint.AppearanceItemCaption.Image")));
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // ckSuggested
            // 
            resources.ApplyResources(this.ckSuggested, "ckSuggested");
            this.ckSuggested.MenuManager = this.barManager1;
            this.ckSuggested.Name = "ckSuggested";
            this.ckSuggested.Properties.AccessibleDescription = resources.GetString("ckSuggested.Properties.AccessibleDescription");
            this.ckSuggested.Properties.AccessibleName = resources.GetString("ckSuggested.Properties.AccessibleName");
            this.ckSuggested.Properties.AutoHeight = ((bool)(resources.GetObject("ckSuggested.Properties.AutoHeight")));
            this.ckSuggested.Properties.Caption = resources.GetString("ckSuggested.Properties.Caption");
            this.ckSuggested.Properties.DisplayValueChecked = resources.GetString("ckSuggested.Properties.DisplayValueChecked");
            this.ckSuggested.Properties.DisplayValueGrayed = resources.GetString("ckSuggested.Properties.DisplayValueGrayed");
            this.ckSuggested.Properties.DisplayValueUnchecked = resources.GetString("ckSuggested.Properties.DisplayValueUnchecked");
            this.ckSuggested.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckSuggested.Properties.GlyphVerticalAlignment")));
            this.ckSuggested.StyleController = this.layoutControl1;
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
            this.bbiImport});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 2;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // bbiImport
            // 
            resources.ApplyResources(this.bbiImport, "bbiImport");
            this.bbiImport.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.bbiImport.Enabled = false;
            this.bbiImport.Id = 0;
            this.bbiImport.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.ProductImport_24;
            this.bbiImport.ImageOptions.ImageIndex = ((int)(resources.GetObject("bbiImport.ImageOptions.ImageIndex")));
            this.bbiImport.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.barcode_24;
            this.bbiImport.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("bbiImport.ImageOptions.LargeImageIndex")));
            this.bbiImport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiImport.ImageOptions.SvgImage")));
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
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
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlTop.Appearance.FontSizeDelta")));
            this.barDockControlTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlTop.Appearance.FontStyleDelta")));
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta")));
            this.barDockControlBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta")));
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta")));
            this.barDockControlLeft.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta")));
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlRight.Appearance.FontSizeDelta")));
            this.barDockControlRight.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlRight.Appearance.FontStyleDelta")));
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // sbStop
            // 
            resources.ApplyResources(this.sbStop, "sbStop");
            this.sbStop.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbStop.ImageOptions.ImageIndex")));
            this.sbStop.Name = "sbStop";
            this.sbStop.StyleController = this.layoutControl1;
            this.sbStop.Click += new System.EventHandler(this.sbStop_Click);
            // 
            // txtCreated
            // 
            resources.ApplyResources(this.txtCreated, "txtCreated");
            this.txtCreated.MenuManager = this.barManager1;
            this.txtCreated.Name = "txtCreated";
            this.txtCreated.Properties.AccessibleDescription = resources.GetString("txtCreated.Properties.AccessibleDescription");
            this.txtCreated.Properties.AccessibleName = resources.GetString("txtCreated.Properties.AccessibleName");
            this.txtCreated.Properties.AutoHeight = ((bool)(resources.GetObject("txtCreated.Properties.AutoHeight")));
            this.txtCreated.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCreated.Properties.Mask.AutoComplete")));
            this.txtCreated.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCreated.Properties.Mask.BeepOnError")));
            this.txtCreated.Properties.Mask.EditMask = resources.GetString("txtCreated.Properties.Mask.EditMask");
            this.txtCreated.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCreated.Properties.Mask.IgnoreMaskBlank")));
            this.txtCreated.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCreated.Properties.Mask.MaskType")));
            this.txtCreated.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCreated.Properties.Mask.PlaceHolder")));
            this.txtCreated.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCreated.Properties.Mask.SaveLiteral")));
            this.txtCreated.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCreated.Properties.Mask.ShowPlaceHolders")));
            this.txtCreated.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCreated.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCreated.Properties.NullValuePrompt = resources.GetString("txtCreated.Properties.NullValuePrompt");
            this.txtCreated.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCreated.Properties.NullValuePromptShowForEmptyValue")));
            this.txtCreated.Properties.ReadOnly = true;
            this.txtCreated.StyleController = this.layoutControl1;
            // 
            // txtFileDescription
            // 
            resources.ApplyResources(this.txtFileDescription, "txtFileDescription");
            this.txtFileDescription.MenuManager = this.barManager1;
            this.txtFileDescription.Name = "txtFileDescription";
            this.txtFileDescription.Properties.AccessibleDescription = resources.GetString("txtFileDescription.Properties.AccessibleDescription");
            this.txtFileDescription.Properties.AccessibleName = resources.GetString("txtFileDescription.Properties.AccessibleName");
            this.txtFileDescription.Properties.AutoHeight = ((bool)(resources.GetObject("txtFileDescription.Properties.AutoHeight")));
            this.txtFileDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFileDescription.Properties.Mask.AutoComplete")));
            this.txtFileDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFileDescription.Properties.Mask.BeepOnError")));
            this.txtFileDescription.Properties.Mask.EditMask = resources.GetString("txtFileDescription.Properties.Mask.EditMask");
            this.txtFileDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFileDescription.Properties.Mask.IgnoreMaskBlank")));
            this.txtFileDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFileDescription.Properties.Mask.MaskType")));
            this.txtFileDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFileDescription.Properties.Mask.PlaceHolder")));
            this.txtFileDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFileDescription.Properties.Mask.SaveLiteral")));
            this.txtFileDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFileDescription.Properties.Mask.ShowPlaceHolders")));
            this.txtFileDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFileDescription.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFileDescription.Properties.NullValuePrompt = resources.GetString("txtFileDescription.Properties.NullValuePrompt");
            this.txtFileDescription.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFileDescription.Properties.NullValuePromptShowForEmptyValue")));
            this.txtFileDescription.Properties.ReadOnly = true;
            this.txtFileDescription.StyleController = this.layoutControl1;
            // 
            // ckImportDescription
            // 
            resources.ApplyResources(this.ckImportDescription, "ckImportDescription");
            this.ckImportDescription.MenuManager = this.barManager1;
            this.ckImportDescription.Name = "ckImportDescription";
            this.ckImportDescription.Properties.AccessibleDescription = resources.GetString("ckImportDescription.Properties.AccessibleDescription");
            this.ckImportDescription.Properties.AccessibleName = resources.GetString("ckImportDescription.Properties.AccessibleName");
            this.ckImportDescription.Properties.AutoHeight = ((bool)(resources.GetObject("ckImportDescription.Properties.AutoHeight")));
            this.ckImportDescription.Properties.Caption = resources.GetString("ckImportDescription.Properties.Caption");
            this.ckImportDescription.Properties.DisplayValueChecked = resources.GetString("ckImportDescription.Properties.DisplayValueChecked");
            this.ckImportDescription.Properties.DisplayValueGrayed = resources.GetString("ckImportDescription.Properties.DisplayValueGrayed");
            this.ckImportDescription.Properties.DisplayValueUnchecked = resources.GetString("ckImportDescription.Properties.DisplayValueUnchecked");
            this.ckImportDescription.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckImportDescription.Properties.GlyphVerticalAlignment")));
            this.ckImportDescription.StyleController = this.layoutControl1;
            // 
            // ckImportPrice
            // 
            resources.ApplyResources(this.ckImportPrice, "ckImportPrice");
            this.ckImportPrice.MenuManager = this.barManager1;
            this.ckImportPrice.Name = "ckImportPrice";
            this.ckImportPrice.Properties.AccessibleDescription = resources.GetString("ckImportPrice.Properties.AccessibleDescription");
            this.ckImportPrice.Properties.AccessibleName = resources.GetString("ckImportPrice.Properties.AccessibleName");
            this.ckImportPrice.Properties.AutoHeight = ((bool)(resources.GetObject("ckImportPrice.Properties.AutoHeight")));
            this.ckImportPrice.Properties.Caption = resources.GetString("ckImportPrice.Properties.Caption");
            this.ckImportPrice.Properties.DisplayValueChecked = resources.GetString("ckImportPrice.Properties.DisplayValueChecked");
            this.ckImportPrice.Properties.DisplayValueGrayed = resources.GetString("ckImportPrice.Properties.DisplayValueGrayed");
            this.ckImportPrice.Properties.DisplayValueUnchecked = resources.GetString("ckImportPrice.Properties.DisplayValueUnchecked");
            this.ckImportPrice.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckImportPrice.Properties.GlyphVerticalAlignment")));
            this.ckImportPrice.StyleController = this.layoutControl1;
            // 
            // ckIncludeCost
            // 
            resources.ApplyResources(this.ckIncludeCost, "ckIncludeCost");
            this.ckIncludeCost.MenuManager = this.barManager1;
            this.ckIncludeCost.Name = "ckIncludeCost";
            this.ckIncludeCost.Properties.AccessibleDescription = resources.GetString("ckIncludeCost.Properties.AccessibleDescription");
            this.ckIncludeCost.Properties.AccessibleName = resources.GetString("ckIncludeCost.Properties.AccessibleName");
            this.ckIncludeCost.Properties.AutoHeight = ((bool)(resources.GetObject("ckIncludeCost.Properties.AutoHeight")));
            this.ckIncludeCost.Properties.Caption = resources.GetString("ckIncludeCost.Properties.Caption");
            this.ckIncludeCost.Properties.DisplayValueChecked = resources.GetString("ckIncludeCost.Properties.DisplayValueChecked");
            this.ckIncludeCost.Properties.DisplayValueGrayed = resources.GetString("ckIncludeCost.Properties.DisplayValueGrayed");
            this.ckIncludeCost.Properties.DisplayValueUnchecked = resources.GetString("ckIncludeCost.Properties.DisplayValueUnchecked");
            this.ckIncludeCost.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckIncludeCost.Properties.GlyphVerticalAlignment")));
            this.ckIncludeCost.StyleController = this.layoutControl1;
            this.ckIncludeCost.CheckedChanged += new System.EventHandler(this.ckIncludeCost_CheckedChanged);
            // 
            // txtLoadingStatus
            // 
            resources.ApplyResources(this.txtLoadingStatus, "txtLoadingStatus");
            this.txtLoadingStatus.MenuManager = this.barManager1;
            this.txtLoadingStatus.Name = "txtLoadingStatus";
            this.txtLoadingStatus.Properties.AccessibleDescription = resources.GetString("txtLoadingStatus.Properties.AccessibleDescription");
            this.txtLoadingStatus.Properties.AccessibleName = resources.GetString("txtLoadingStatus.Properties.AccessibleName");
            this.txtLoadingStatus.Properties.AutoHeight = ((bool)(resources.GetObject("txtLoadingStatus.Properties.AutoHeight")));
            this.txtLoadingStatus.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtLoadingStatus.Properties.Mask.AutoComplete")));
            this.txtLoadingStatus.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtLoadingStatus.Properties.Mask.BeepOnError")));
            this.txtLoadingStatus.Properties.Mask.EditMask = resources.GetString("txtLoadingStatus.Properties.Mask.EditMask");
            this.txtLoadingStatus.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtLoadingStatus.Properties.Mask.IgnoreMaskBlank")));
            this.txtLoadingStatus.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtLoadingStatus.Properties.Mask.MaskType")));
            this.txtLoadingStatus.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtLoadingStatus.Properties.Mask.PlaceHolder")));
            this.txtLoadingStatus.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtLoadingStatus.Properties.Mask.SaveLiteral")));
            this.txtLoadingStatus.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtLoadingStatus.Properties.Mask.ShowPlaceHolders")));
            this.txtLoadingStatus.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtLoadingStatus.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtLoadingStatus.Properties.NullValuePrompt = resources.GetString("txtLoadingStatus.Properties.NullValuePrompt");
            this.txtLoadingStatus.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtLoadingStatus.Properties.NullValuePromptShowForEmptyValue")));
            this.txtLoadingStatus.Properties.ReadOnly = true;
            this.txtLoadingStatus.StyleController = this.layoutControl1;
            // 
            // ckImportTitle
            // 
            resources.ApplyResources(this.ckImportTitle, "ckImportTitle");
            this.ckImportTitle.MenuManager = this.barManager1;
            this.ckImportTitle.Name = "ckImportTitle";
            this.ckImportTitle.Properties.AccessibleDescription = resources.GetString("ckImportTitle.Properties.AccessibleDescription");
            this.ckImportTitle.Properties.AccessibleName = resources.GetString("ckImportTitle.Properties.AccessibleName");
            this.ckImportTitle.Properties.AutoHeight = ((bool)(resources.GetObject("ckImportTitle.Properties.AutoHeight")));
            this.ckImportTitle.Properties.Caption = resources.GetString("ckImportTitle.Properties.Caption");
            this.ckImportTitle.Properties.DisplayValueChecked = resources.GetString("ckImportTitle.Properties.DisplayValueChecked");
            this.ckImportTitle.Properties.DisplayValueGrayed = resources.GetString("ckImportTitle.Properties.DisplayValueGrayed");
            this.ckImportTitle.Properties.DisplayValueUnchecked = resources.GetString("ckImportTitle.Properties.DisplayValueUnchecked");
            this.ckImportTitle.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckImportTitle.Properties.GlyphVerticalAlignment")));
            this.ckImportTitle.StyleController = this.layoutControl1;
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.MenuManager = this.barManager1;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Properties.AccessibleDescription = resources.GetString("txtStatus.Properties.AccessibleDescription");
            this.txtStatus.Properties.AccessibleName = resources.GetString("txtStatus.Properties.AccessibleName");
            this.txtStatus.Properties.AutoHeight = ((bool)(resources.GetObject("txtStatus.Properties.AutoHeight")));
            this.txtStatus.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtStatus.Properties.Mask.AutoComplete")));
            this.txtStatus.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtStatus.Properties.Mask.BeepOnError")));
            this.txtStatus.Properties.Mask.EditMask = resources.GetString("txtStatus.Properties.Mask.EditMask");
            this.txtStatus.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtStatus.Properties.Mask.IgnoreMaskBlank")));
            this.txtStatus.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtStatus.Properties.Mask.MaskType")));
            this.txtStatus.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtStatus.Properties.Mask.PlaceHolder")));
            this.txtStatus.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtStatus.Properties.Mask.SaveLiteral")));
            this.txtStatus.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtStatus.Properties.Mask.ShowPlaceHolders")));
            this.txtStatus.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtStatus.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtStatus.Properties.NullValuePrompt = resources.GetString("txtStatus.Properties.NullValuePrompt");
            this.txtStatus.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtStatus.Properties.NullValuePromptShowForEmptyValue")));
            this.txtStatus.Properties.ReadOnly = true;
            this.txtStatus.StyleController = this.layoutControl1;
            // 
            // gcLabelExportGrid
            // 
            resources.ApplyResources(this.gcLabelExportGrid, "gcLabelExportGrid");
            this.gcLabelExportGrid.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcLabelExportGrid.EmbeddedNavigator.AccessibleDescription");
            this.gcLabelExportGrid.EmbeddedNavigator.AccessibleName = resources.GetString("gcLabelExportGrid.EmbeddedNavigator.AccessibleName");
            this.gcLabelExportGrid.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcLabelExportGrid.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gcLabelExportGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcLabelExportGrid.EmbeddedNavigator.Anchor")));
            this.gcLabelExportGrid.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcLabelExportGrid.EmbeddedNavigator.BackgroundImage")));
            this.gcLabelExportGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcLabelExportGrid.EmbeddedNavigator.BackgroundImageLayout")));
            this.gcLabelExportGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcLabelExportGrid.EmbeddedNavigator.ImeMode")));
            this.gcLabelExportGrid.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcLabelExportGrid.EmbeddedNavigator.MaximumSize")));
            this.gcLabelExportGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcLabelExportGrid.EmbeddedNavigator.TextLocation")));
            this.gcLabelExportGrid.EmbeddedNavigator.ToolTip = resources.GetString("gcLabelExportGrid.EmbeddedNavigator.ToolTip");
            this.gcLabelExportGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcLabelExportGrid.EmbeddedNavigator.ToolTipIconType")));
            this.gcLabelExportGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcLabelExportGrid.EmbeddedNavigator.ToolTipTitle");
            this.gcLabelExportGrid.MainView = this.gvLabelExportGrid;
            this.gcLabelExportGrid.Name = "gcLabelExportGrid";
            this.gcLabelExportGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcLabelExportGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLabelExportGrid});
            // 
            // gvLabelExportGrid
            // 
            resources.ApplyResources(this.gvLabelExportGrid, "gvLabelExportGrid");
            this.gvLabelExportGrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProduct,
            this.colstyleNumber,
            this.colPrint,
            this.gridColumn1,
            this.gridColumn2});
            this.gvLabelExportGrid.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            styleFormatCondition1.Appearance.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta")));
            styleFormatCondition1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta")));
            styleFormatCondition1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            styleFormatCondition1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition1.Expression = "[hasErrored]";
            styleFormatCondition1.Value1 = true;
            this.gvLabelExportGrid.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gvLabelExportGrid.GridControl = this.gcLabelExportGrid;
            this.gvLabelExportGrid.Name = "gvLabelExportGrid";
            this.gvLabelExportGrid.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvLabelExportGrid.OptionsView.ShowGroupPanel = false;
            // 
            // colProduct
            // 
            resources.ApplyResources(this.colProduct, "colProduct");
            this.colProduct.FieldName = "title";
            this.colProduct.ImageOptions.ImageIndex = ((int)(resources.GetObject("colProduct.ImageOptions.ImageIndex")));
            this.colProduct.Name = "colProduct";
            this.colProduct.OptionsColumn.AllowEdit = false;
            this.colProduct.OptionsColumn.ReadOnly = true;
            this.colProduct.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colstyleNumber
            // 
            resources.ApplyResources(this.colstyleNumber, "colstyleNumber");
            this.colstyleNumber.FieldName = "styleNumber";
            this.colstyleNumber.ImageOptions.ImageIndex = ((int)(resources.GetObject("colstyleNumber.ImageOptions.ImageIndex")));
            this.colstyleNumber.Name = "colstyleNumber";
            this.colstyleNumber.OptionsColumn.AllowEdit = false;
            this.colstyleNumber.OptionsColumn.ReadOnly = true;
            this.colstyleNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colPrint
            // 
            resources.ApplyResources(this.colPrint, "colPrint");
            this.colPrint.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colPrint.FieldName = "import";
            this.colPrint.ImageOptions.ImageIndex = ((int)(resources.GetObject("colPrint.ImageOptions.ImageIndex")));
            this.colPrint.Name = "colPrint";
            this.colPrint.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn1.FieldName = "hasErrored";
            this.gridColumn1.ImageOptions.ImageIndex = ((int)(resources.GetObject("gridColumn1.ImageOptions.ImageIndex")));
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "result";
            this.gridColumn2.ImageOptions.ImageIndex = ((int)(resources.GetObject("gridColumn2.ImageOptions.ImageIndex")));
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // progressBarControl1
            // 
            resources.ApplyResources(this.progressBarControl1, "progressBarControl1");
            this.progressBarControl1.MenuManager = this.barManager1;
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.AccessibleDescription = resources.GetString("progressBarControl1.Properties.AccessibleDescription");
            this.progressBarControl1.Properties.AccessibleName = resources.GetString("progressBarControl1.Properties.AccessibleName");
            this.progressBarControl1.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("progressBarControl1.Properties.Appearance.FontSizeDelta")));
            this.progressBarControl1.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("progressBarControl1.Properties.Appearance.FontStyleDelta")));
            this.progressBarControl1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressBarControl1.Properties.Appearance.GradientMode")));
            this.progressBarControl1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressBarControl1.Properties.Appearance.Image")));
            this.progressBarControl1.Properties.AppearanceDisabled.FontSizeDelta = ((int)(resources.GetObject("progressBarControl1.Properties.AppearanceDisabled.FontSizeDelta")));
            this.progressBarControl1.Properties.AppearanceDisabled.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("progressBarControl1.Properties.AppearanceDisabled.FontStyleDelta")));
            this.progressBarControl1.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressBarControl1.Properties.AppearanceDisabled.GradientMode")));
            this.progressBarControl1.Properties.AppearanceDisabled.Image = ((System.Drawing.Image)(resources.GetObject("progressBarControl1.Properties.AppearanceDisabled.Image")));
            this.progressBarControl1.Properties.AppearanceFocused.FontSizeDelta = ((int)(resources.GetObject("progressBarControl1.Properties.AppearanceFocused.FontSizeDelta")));
            this.progressBarControl1.Properties.AppearanceFocused.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("progressBarControl1.Properties.AppearanceFocused.FontStyleDelta")));
            this.progressBarControl1.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressBarControl1.Properties.AppearanceFocused.GradientMode")));
            this.progressBarControl1.Properties.AppearanceFocused.Image = ((System.Drawing.Image)(resources.GetObject("progressBarControl1.Properties.AppearanceFocused.Image")));
            this.progressBarControl1.Properties.AppearanceReadOnly.FontSizeDelta = ((int)(resources.GetObject("progressBarControl1.Properties.AppearanceReadOnly.FontSizeDelta")));
            this.progressBarControl1.Properties.AppearanceReadOnly.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("progressBarControl1.Properties.AppearanceReadOnly.FontStyleDelta")));
            this.progressBarControl1.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressBarControl1.Properties.AppearanceReadOnly.GradientMode")));
            this.progressBarControl1.Properties.AppearanceReadOnly.Image = ((System.Drawing.Image)(resources.GetObject("progressBarControl1.Properties.AppearanceReadOnly.Image")));
            this.progressBarControl1.Properties.AutoHeight = ((bool)(resources.GetObject("progressBarControl1.Properties.AutoHeight")));
            this.progressBarControl1.Properties.ShowTitle = true;
            this.progressBarControl1.StyleController = this.layoutControl1;
            this.progressBarControl1.EditValueChanged += new System.EventHandler(this.progressBarControl1_EditValueChanged);
            // 
            // ckIncludeImages
            // 
            resources.ApplyResources(this.ckIncludeImages, "ckIncludeImages");
            this.ckIncludeImages.MenuManager = this.barManager1;
            this.ckIncludeImages.Name = "ckIncludeImages";
            this.ckIncludeImages.Properties.AccessibleDescription = resources.GetString("ckIncludeImages.Properties.AccessibleDescription");
            this.ckIncludeImages.Properties.AccessibleName = resources.GetString("ckIncludeImages.Properties.AccessibleName");
            this.ckIncludeImages.Properties.AutoHeight = ((bool)(resources.GetObject("ckIncludeImages.Properties.AutoHeight")));
            this.ckIncludeImages.Properties.Caption = resources.GetString("ckIncludeImages.Properties.Caption");
            this.ckIncludeImages.Properties.DisplayValueChecked = resources.GetString("ckIncludeImages.Properties.DisplayValueChecked");
            this.ckIncludeImages.Properties.DisplayValueGrayed = resources.GetString("ckIncludeImages.Properties.DisplayValueGrayed");
            this.ckIncludeImages.Properties.DisplayValueUnchecked = resources.GetString("ckIncludeImages.Properties.DisplayValueUnchecked");
            this.ckIncludeImages.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckIncludeImages.Properties.GlyphVerticalAlignment")));
            this.ckIncludeImages.StyleController = this.layoutControl1;
            // 
            // progressPanel1
            // 
            resources.ApplyResources(this.progressPanel1, "progressPanel1");
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.FontSizeDelta = ((int)(resources.GetObject("progressPanel1.Appearance.FontSizeDelta")));
            this.progressPanel1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("progressPanel1.Appearance.FontStyleDelta")));
            this.progressPanel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressPanel1.Appearance.GradientMode")));
            this.progressPanel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressPanel1.Appearance.Image")));
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.progressPanel1.AppearanceCaption.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta1")));
            this.progressPanel1.AppearanceCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta1")));
            this.progressPanel1.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
            this.progressPanel1.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.progressPanel1.AppearanceDescription.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta2")));
            this.progressPanel1.AppearanceDescription.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta2")));
            this.progressPanel1.AppearanceDescription.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode2")));
            this.progressPanel1.AppearanceDescription.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.BarAnimationElementThickness = 2;
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.ShowCaption = false;
            this.progressPanel1.ShowDescription = false;
            this.progressPanel1.StyleController = this.layoutControl1;
            // 
            // progressPanel2
            // 
            resources.ApplyResources(this.progressPanel2, "progressPanel2");
            this.progressPanel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel2.Appearance.FontSizeDelta = ((int)(resources.GetObject("progressPanel2.Appearance.FontSizeDelta")));
            this.progressPanel2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("progressPanel2.Appearance.FontStyleDelta")));
            this.progressPanel2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("progressPanel2.Appearance.GradientMode")));
            this.progressPanel2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("progressPanel2.Appearance.Image")));
            this.progressPanel2.Appearance.Options.UseBackColor = true;
            this.progressPanel2.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font2")));
            this.progressPanel2.AppearanceCaption.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta3")));
            this.progressPanel2.AppearanceCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta3")));
            this.progressPanel2.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode3")));
            this.progressPanel2.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            this.progressPanel2.AppearanceCaption.Options.UseFont = true;
            this.progressPanel2.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font3")));
            this.progressPanel2.AppearanceDescription.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta4")));
            this.progressPanel2.AppearanceDescription.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta4")));
            this.progressPanel2.AppearanceDescription.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode4")));
            this.progressPanel2.AppearanceDescription.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
            this.progressPanel2.AppearanceDescription.Options.UseFont = true;
            this.progressPanel2.BarAnimationElementThickness = 2;
            this.progressPanel2.Name = "progressPanel2";
            this.progressPanel2.ShowCaption = false;
            this.progressPanel2.ShowDescription = false;
            this.progressPanel2.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.BackgroundImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup1.BackgroundImageOptions.ImageIndex")));
            this.layoutControlGroup1.CaptionImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.ImageIndex")));
            this.layoutControlGroup1.ContentImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup1.ContentImageOptions.ImageIndex")));
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgProductList,
            this.lcgProgress,
            this.lcgLoadFile,
            this.lcgImportDetails});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(792, 511);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgProductList
            // 
            this.lcgProductList.BackgroundImageOptions.ImageIndex = ((int)(resources.GetObject("lcgProductList.BackgroundImageOptions.ImageIndex")));
            this.lcgProductList.CaptionImageOptions.ImageIndex = ((int)(resources.GetObject("lcgProductList.CaptionImageOptions.ImageIndex")));
            this.lcgProductList.ContentImageOptions.ImageIndex = ((int)(resources.GetObject("lcgProductList.ContentImageOptions.ImageIndex")));
            resources.ApplyResources(this.lcgProductList, "lcgProductList");
            this.lcgProductList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLabelExportGrid});
            this.lcgProductList.Location = new System.Drawing.Point(0, 316);
            this.lcgProductList.Name = "lcgProductList";
            this.lcgProductList.Size = new System.Drawing.Size(772, 175);
            this.lcgProductList.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciLabelExportGrid
            // 
            resources.ApplyResources(this.lciLabelExportGrid, "lciLabelExportGrid");
            this.lciLabelExportGrid.Control = this.gcLabelExportGrid;
            this.lciLabelExportGrid.ImageOptions.ImageIndex = ((int)(resources.GetObject("lciLabelExportGrid.ImageOptions.ImageIndex")));
            this.lciLabelExportGrid.Location = new System.Drawing.Point(0, 0);
            this.lciLabelExportGrid.Name = "lciLabelExportGrid";
            this.lciLabelExportGrid.Size = new System.Drawing.Size(748, 133);
            this.lciLabelExportGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciLabelExportGrid.TextVisible = false;
            // 
            // lcgProgress
            // 
            this.lcgProgress.BackgroundImageOptions.ImageIndex = ((int)(resources.GetObject("lcgProgress.BackgroundImageOptions.ImageIndex")));
            this.lcgProgress.CaptionImageOptions.ImageIndex = ((int)(resources.GetObject("lcgProgress.CaptionImageOptions.ImageIndex")));
            this.lcgProgress.ContentImageOptions.ImageIndex = ((int)(resources.GetObject("lcgProgress.ContentImageOptions.ImageIndex")));
            resources.ApplyResources(this.lcgProgress, "lcgProgress");
            this.lcgProgress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem12});
            this.lcgProgress.Location = new System.Drawing.Point(0, 230);
            this.lcgProgress.Name = "lcgProgress";
            this.lcgProgress.Size = new System.Drawing.Size(772, 86);
            this.lcgProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem6
            // 
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Control = this.progressBarControl1;
            this.layoutControlItem6.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem6.ImageOptions.ImageIndex")));
            this.layoutControlItem6.Location = new System.Drawing.Point(54, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(593, 20);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem1
            // 
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Control = this.txtStatus;
            this.layoutControlItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem1.ImageOptions.ImageIndex")));
            this.layoutControlItem1.Location = new System.Drawing.Point(54, 20);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(593, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem2
            // 
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Control = this.progressPanel1;
            this.layoutControlItem2.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem2.ImageOptions.ImageIndex")));
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(54, 20);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(54, 44);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            this.layoutControlItem12.Control = this.sbStop;
            this.layoutControlItem12.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem12.ImageOptions.ImageIndex")));
            this.layoutControlItem12.Location = new System.Drawing.Point(647, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(101, 44);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // lcgLoadFile
            // 
            this.lcgLoadFile.BackgroundImageOptions.ImageIndex = ((int)(resources.GetObject("lcgLoadFile.BackgroundImageOptions.ImageIndex")));
            this.lcgLoadFile.CaptionImageOptions.ImageIndex = ((int)(resources.GetObject("lcgLoadFile.CaptionImageOptions.ImageIndex")));
            this.lcgLoadFile.ContentImageOptions.ImageIndex = ((int)(resources.GetObject("lcgLoadFile.ContentImageOptions.ImageIndex")));
            resources.ApplyResources(this.lcgLoadFile, "lcgLoadFile");
            this.lcgLoadFile.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.lcgLoadFile.Location = new System.Drawing.Point(0, 0);
            this.lcgLoadFile.Name = "lcgLoadFile";
            this.lcgLoadFile.Size = new System.Drawing.Size(772, 117);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(636, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(112, 75);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Control = this.progressPanel2;
            this.layoutControlItem3.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem3.ImageOptions.ImageIndex")));
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(54, 20);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(65, 75);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Control = this.txtLoadingStatus;
            this.layoutControlItem4.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem4.ImageOptions.ImageIndex")));
            this.layoutControlItem4.Location = new System.Drawing.Point(65, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 75);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(100, 75);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(571, 75);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(100, 13);
            // 
            // lcgImportDetails
            // 
            this.lcgImportDetails.BackgroundImageOptions.ImageIndex = ((int)(resources.GetObject("lcgImportDetails.BackgroundImageOptions.ImageIndex")));
            this.lcgImportDetails.CaptionImageOptions.ImageIndex = ((int)(resources.GetObject("lcgImportDetails.CaptionImageOptions.ImageIndex")));
            this.lcgImportDetails.ContentImageOptions.ImageIndex = ((int)(resources.GetObject("lcgImportDetails.ContentImageOptions.ImageIndex")));
            resources.ApplyResources(this.lcgImportDetails, "lcgImportDetails");
            this.lcgImportDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.ckImportTitle2,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem13});
            this.lcgImportDetails.Location = new System.Drawing.Point(0, 117);
            this.lcgImportDetails.Name = "lcgImportDetails";
            this.lcgImportDetails.Size = new System.Drawing.Size(772, 113);
            this.lcgImportDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Control = this.ckIncludeImages;
            this.layoutControlItem5.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem5.ImageOptions.ImageIndex")));
            this.layoutControlItem5.Location = new System.Drawing.Point(537, 48);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(100, 23);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(100, 23);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Control = this.ckIncludeCost;
            this.layoutControlItem7.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem7.ImageOptions.ImageIndex")));
            this.layoutControlItem7.Location = new System.Drawing.Point(387, 48);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(87, 23);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(150, 23);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Control = this.ckImportPrice;
            this.layoutControlItem8.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem8.ImageOptions.ImageIndex")));
            this.layoutControlItem8.Location = new System.Drawing.Point(272, 48);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(88, 23);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(115, 23);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Control = this.ckImportDescription;
            this.layoutControlItem9.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem9.ImageOptions.ImageIndex")));
            this.layoutControlItem9.Location = new System.Drawing.Point(137, 48);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(118, 23);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(135, 23);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // ckImportTitle2
            // 
            resources.ApplyResources(this.ckImportTitle2, "ckImportTitle2");
            this.ckImportTitle2.Control = this.ckImportTitle;
            this.ckImportTitle2.ImageOptions.ImageIndex = ((int)(resources.GetObject("ckImportTitle2.ImageOptions.ImageIndex")));
            this.ckImportTitle2.Location = new System.Drawing.Point(0, 48);
            this.ckImportTitle2.MaxSize = new System.Drawing.Size(0, 23);
            this.ckImportTitle2.MinSize = new System.Drawing.Size(85, 23);
            this.ckImportTitle2.Name = "ckImportTitle2";
            this.ckImportTitle2.Size = new System.Drawing.Size(137, 23);
            this.ckImportTitle2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ckImportTitle2.TextSize = new System.Drawing.Size(0, 0);
            this.ckImportTitle2.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Control = this.txtFileDescription;
            this.layoutControlItem10.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem10.ImageOptions.ImageIndex")));
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(130, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(748, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem11
            // 
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Control = this.txtCreated;
            this.layoutControlItem11.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem11.ImageOptions.ImageIndex")));
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(130, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(748, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem13
            // 
            resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
            this.layoutControlItem13.Control = this.ckSuggested;
            this.layoutControlItem13.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem13.ImageOptions.ImageIndex")));
            this.layoutControlItem13.Location = new System.Drawing.Point(637, 48);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(111, 23);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // bwFileReader
            // 
            this.bwFileReader.WorkerReportsProgress = true;
            this.bwFileReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFileReader_DoWork);
            this.bwFileReader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwFileReader_ProgressChanged);
            this.bwFileReader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFileReader_RunWorkerCompleted);
            // 
            // bwReaderAndMapper
            // 
            this.bwReaderAndMapper.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwReaderAndMapper_DoWork);
            // 
            // ProductXmlImportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "ProductXmlImportForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProductXmlImportForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckSuggested.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckImportDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckImportPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckIncludeCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckImportTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcLabelExportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLabelExportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckIncludeImages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgProductList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLabelExportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLoadFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgImportDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckImportTitle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gcLabelExportGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLabelExportGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciLabelExportGrid;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem bbiImport;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.Columns.GridColumn colProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colstyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPrint;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgProductList;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgProgress;
        private DevExpress.XtraEditors.TextEdit txtStatus;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.ComponentModel.BackgroundWorker bwFileReader;
        private DevExpress.XtraEditors.TextEdit txtLoadingStatus;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLoadFile;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.ComponentModel.BackgroundWorker bwReaderAndMapper;
        private DevExpress.XtraEditors.CheckEdit ckImportDescription;
        private DevExpress.XtraEditors.CheckEdit ckImportPrice;
        private DevExpress.XtraEditors.CheckEdit ckIncludeCost;
        private DevExpress.XtraEditors.CheckEdit ckImportTitle;
        private DevExpress.XtraEditors.CheckEdit ckIncludeImages;
        private DevExpress.XtraLayout.LayoutControlGroup lcgImportDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem ckImportTitle2;
        private DevExpress.XtraEditors.TextEdit txtCreated;
        private DevExpress.XtraEditors.TextEdit txtFileDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton sbStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit ckSuggested;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    }
}
