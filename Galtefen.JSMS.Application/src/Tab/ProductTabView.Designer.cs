namespace Galtefen.JSMS.Application.Tab
{
    partial class ProductTabView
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductTabView));
            this.xpCMessages = new DevExpress.Xpo.XPCollection(this.components);
            this.xpCSales = new DevExpress.Xpo.XPCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnReturnSale = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintReciept = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintGiftReciept = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtProductQuickLaunch = new DevExpress.XtraEditors.TextEdit();
            this.btnNewVendor = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.nbgViews = new DevExpress.XtraNavBar.NavBarGroup();
            this.btnCategories = new DevExpress.XtraNavBar.NavBarItem();
            this.btnDepartments = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLocations = new DevExpress.XtraNavBar.NavBarItem();
            this.btnVendors = new DevExpress.XtraNavBar.NavBarItem();
            this.btnPriceLevels = new DevExpress.XtraNavBar.NavBarItem();
            this.btnPurchaseOrders = new DevExpress.XtraNavBar.NavBarItem();
            this.btnReceiveInventory = new DevExpress.XtraNavBar.NavBarItem();
            this.btnStoreTransfers = new DevExpress.XtraNavBar.NavBarItem();
            this.btnReturnToVendor = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgUtilities = new DevExpress.XtraNavBar.NavBarGroup();
            this.btnProductExport = new DevExpress.XtraNavBar.NavBarItem();
            this.btnProductImport = new DevExpress.XtraNavBar.NavBarItem();
            this.btnLabelExport = new DevExpress.XtraNavBar.NavBarItem();
            this.btnIPadAdmin = new DevExpress.XtraNavBar.NavBarItem();
            this.btnProductAttributes = new DevExpress.XtraNavBar.NavBarItem();
            this.btnProductClassification = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiProductStatus = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiShopify = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgInventory = new DevExpress.XtraNavBar.NavBarGroup();
            this.btnInventoryRuns = new DevExpress.XtraNavBar.NavBarItem();
            this.btnInventoryAuditList = new DevExpress.XtraNavBar.NavBarItem();
            this.btnInventoryBatchMove = new DevExpress.XtraNavBar.NavBarItem();
            this.btnInventoryAnalysis = new DevExpress.XtraNavBar.NavBarItem();
            this.btnInventoryAdjustments = new DevExpress.XtraNavBar.NavBarItem();
            this.btnInventoryDiscrepancies = new DevExpress.XtraNavBar.NavBarItem();
            this.btnTransfers = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
            this.productListView1 = new global::Galtefen.JSMS.Application.Lists.ProductListView();
            ((System.ComponentModel.ISupportInitialize)(this.xpCMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductQuickLaunch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xpCMessages
            // 
            this.xpCMessages.ObjectType = typeof(global::Galtefen.JSMS.Business.Model.SystemMessage);
            // 
            // xpCSales
            // 
            this.xpCSales.DisplayableProperties = resources.GetString("xpCSales.DisplayableProperties");
            this.xpCSales.ObjectType = typeof(global::Galtefen.JSMS.Business.Model.Invoice);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnReturnSale,
            this.btnPrintReciept,
            this.btnPrintGiftReciept});
            this.barManager1.MaxItemId = 3;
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
            // btnReturnSale
            // 
            resources.ApplyResources(this.btnReturnSale, "btnReturnSale");
            this.btnReturnSale.Id = 0;
            this.btnReturnSale.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnReturnSale.ImageOptions.ImageIndex")));
            this.btnReturnSale.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnReturnSale.ImageOptions.LargeImageIndex")));
            this.btnReturnSale.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReturnSale.ImageOptions.SvgImage")));
            this.btnReturnSale.Name = "btnReturnSale";
            // 
            // btnPrintReciept
            // 
            resources.ApplyResources(this.btnPrintReciept, "btnPrintReciept");
            this.btnPrintReciept.Id = 1;
            this.btnPrintReciept.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnPrintReciept.ImageOptions.ImageIndex")));
            this.btnPrintReciept.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnPrintReciept.ImageOptions.LargeImageIndex")));
            this.btnPrintReciept.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrintReciept.ImageOptions.SvgImage")));
            this.btnPrintReciept.Name = "btnPrintReciept";
            // 
            // btnPrintGiftReciept
            // 
            resources.ApplyResources(this.btnPrintGiftReciept, "btnPrintGiftReciept");
            this.btnPrintGiftReciept.Id = 2;
            this.btnPrintGiftReciept.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnPrintGiftReciept.ImageOptions.ImageIndex")));
            this.btnPrintGiftReciept.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnPrintGiftReciept.ImageOptions.LargeImageIndex")));
            this.btnPrintGiftReciept.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrintGiftReciept.ImageOptions.SvgImage")));
            this.btnPrintGiftReciept.Name = "btnPrintGiftReciept";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReturnSale),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintReciept),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintGiftReciept)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // navBarControl1
            // 
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Appearance.Item.Options.UseTextOptions = true;
            this.navBarControl1.Appearance.Item.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.nbgViews,
            this.nbgUtilities,
            this.nbgInventory});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItem1,
            this.btnCategories,
            this.btnDepartments,
            this.btnLocations,
            this.btnVendors,
            this.btnPurchaseOrders,
            this.btnReceiveInventory,
            this.btnReturnToVendor,
            this.btnPriceLevels,
            this.btnProductExport,
            this.btnInventoryRuns,
            this.btnInventoryBatchMove,
            this.btnInventoryAnalysis,
            this.btnProductImport,
            this.btnLabelExport,
            this.btnIPadAdmin,
            this.btnProductClassification,
            this.btnProductAttributes,
            this.nbiProductStatus,
            this.btnInventoryAdjustments,
            this.btnInventoryDiscrepancies,
            this.btnInventoryAuditList,
            this.btnTransfers,
            this.nbiShopify,
            this.btnStoreTransfers});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 147;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            this.navBarGroupControlContainer1.Controls.Add(this.simpleButton6);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl2);
            this.navBarGroupControlContainer1.Controls.Add(this.labelControl1);
            this.navBarGroupControlContainer1.Controls.Add(this.txtProductQuickLaunch);
            this.navBarGroupControlContainer1.Controls.Add(this.btnNewVendor);
            this.navBarGroupControlContainer1.Controls.Add(this.btnNewProduct);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            // 
            // simpleButton6
            // 
            resources.ApplyResources(this.simpleButton6, "simpleButton6");
            this.simpleButton6.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.jump_16;
            this.simpleButton6.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // txtProductQuickLaunch
            // 
            resources.ApplyResources(this.txtProductQuickLaunch, "txtProductQuickLaunch");
            this.txtProductQuickLaunch.Name = "txtProductQuickLaunch";
            this.txtProductQuickLaunch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProductQuickLaunch_KeyDown);
            // 
            // btnNewVendor
            // 
            resources.ApplyResources(this.btnNewVendor, "btnNewVendor");
            this.btnNewVendor.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.cus_add_24;
            this.btnNewVendor.Name = "btnNewVendor";
            this.btnNewVendor.Click += new System.EventHandler(this.btnNewCustomer_Click);
            // 
            // btnNewProduct
            // 
            resources.ApplyResources(this.btnNewProduct, "btnNewProduct");
            this.btnNewProduct.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.prodadd;
            this.btnNewProduct.Name = "btnNewProduct";
            this.btnNewProduct.Click += new System.EventHandler(this.btnNewSale_Click_1);
            // 
            // nbgViews
            // 
            resources.ApplyResources(this.nbgViews, "nbgViews");
            this.nbgViews.Expanded = true;
            this.nbgViews.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nbgViews.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnCategories),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnDepartments),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnLocations),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnVendors),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnPriceLevels),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnPurchaseOrders),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnReceiveInventory),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnStoreTransfers),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnReturnToVendor)});
            this.nbgViews.Name = "nbgViews";
            // 
            // btnCategories
            // 
            resources.ApplyResources(this.btnCategories, "btnCategories");
            this.btnCategories.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.Category_24;
            this.btnCategories.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.Category_16;
            this.btnCategories.Name = "btnCategories";
            this.btnCategories.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnCategories_LinkClicked);
            // 
            // btnDepartments
            // 
            resources.ApplyResources(this.btnDepartments, "btnDepartments");
            this.btnDepartments.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.departments_24;
            this.btnDepartments.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.department_16;
            this.btnDepartments.Name = "btnDepartments";
            this.btnDepartments.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnDepartments_LinkClicked);
            // 
            // btnLocations
            // 
            resources.ApplyResources(this.btnLocations, "btnLocations");
            this.btnLocations.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.Location_24;
            this.btnLocations.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.location_16;
            this.btnLocations.Name = "btnLocations";
            this.btnLocations.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnLocations_LinkClicked);
            // 
            // btnVendors
            // 
            resources.ApplyResources(this.btnVendors, "btnVendors");
            this.btnVendors.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.Vendor_24;
            this.btnVendors.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.Vendor_16;
            this.btnVendors.Name = "btnVendors";
            this.btnVendors.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnVendors_LinkClicked);
            // 
            // btnPriceLevels
            // 
            resources.ApplyResources(this.btnPriceLevels, "btnPriceLevels");
            this.btnPriceLevels.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.PriceLevel_24;
            this.btnPriceLevels.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.PriceLevel_16;
            this.btnPriceLevels.Name = "btnPriceLevels";
            this.btnPriceLevels.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnPriceLevels_LinkClicked);
            // 
            // btnPurchaseOrders
            // 
            resources.ApplyResources(this.btnPurchaseOrders, "btnPurchaseOrders");
            this.btnPurchaseOrders.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.SheetItem_24;
            this.btnPurchaseOrders.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.SheetItem_16;
            this.btnPurchaseOrders.Name = "btnPurchaseOrders";
            this.btnPurchaseOrders.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnPurchaseOrders_LinkClicked);
            // 
            // btnReceiveInventory
            // 
            resources.ApplyResources(this.btnReceiveInventory, "btnReceiveInventory");
            this.btnReceiveInventory.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.Truck_24;
            this.btnReceiveInventory.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.Truck_16;
            this.btnReceiveInventory.Name = "btnReceiveInventory";
            this.btnReceiveInventory.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnReceiveInventory_LinkClicked);
            // 
            // btnStoreTransfers
            // 
            resources.ApplyResources(this.btnStoreTransfers, "btnStoreTransfers");
            this.btnStoreTransfers.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnStoreTransfers.ImageOptions.SmallImage")));
            this.btnStoreTransfers.Name = "btnStoreTransfers";
            this.btnStoreTransfers.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnStoreTransfers_LinkClicked);
            // 
            // btnReturnToVendor
            // 
            resources.ApplyResources(this.btnReturnToVendor, "btnReturnToVendor");
            this.btnReturnToVendor.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.RTV_24;
            this.btnReturnToVendor.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.RTV_16;
            this.btnReturnToVendor.Name = "btnReturnToVendor";
            this.btnReturnToVendor.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnReturnToVendor_LinkClicked);
            // 
            // nbgUtilities
            // 
            resources.ApplyResources(this.nbgUtilities, "nbgUtilities");
            this.nbgUtilities.Expanded = true;
            this.nbgUtilities.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.nbgUtilities.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnProductExport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnProductImport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnLabelExport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnIPadAdmin),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnProductAttributes),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnProductClassification),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiProductStatus),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiShopify)});
            this.nbgUtilities.Name = "nbgUtilities";
            // 
            // btnProductExport
            // 
            resources.ApplyResources(this.btnProductExport, "btnProductExport");
            this.btnProductExport.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.ProductExport_24;
            this.btnProductExport.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.ProductExport_16;
            this.btnProductExport.Name = "btnProductExport";
            this.btnProductExport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnProductExport_LinkClicked);
            // 
            // btnProductImport
            // 
            resources.ApplyResources(this.btnProductImport, "btnProductImport");
            this.btnProductImport.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.ProductImport_24;
            this.btnProductImport.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.ProductImport_16;
            this.btnProductImport.Name = "btnProductImport";
            this.btnProductImport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnProductImport_LinkClicked);
            // 
            // btnLabelExport
            // 
            resources.ApplyResources(this.btnLabelExport, "btnLabelExport");
            this.btnLabelExport.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.barcode_24;
            this.btnLabelExport.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.Barcode_16;
            this.btnLabelExport.Name = "btnLabelExport";
            this.btnLabelExport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnLabelExport_LinkClicked);
            // 
            // btnIPadAdmin
            // 
            resources.ApplyResources(this.btnIPadAdmin, "btnIPadAdmin");
            this.btnIPadAdmin.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.iPad_24;
            this.btnIPadAdmin.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.iPad_16;
            this.btnIPadAdmin.Name = "btnIPadAdmin";
            this.btnIPadAdmin.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnIPadAdmin_LinkClicked);
            // 
            // btnProductAttributes
            // 
            resources.ApplyResources(this.btnProductAttributes, "btnProductAttributes");
            this.btnProductAttributes.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.prodpartial_24;
            this.btnProductAttributes.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.prodpartial_16;
            this.btnProductAttributes.Name = "btnProductAttributes";
            this.btnProductAttributes.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnProductAttributes_LinkClicked);
            // 
            // btnProductClassification
            // 
            resources.ApplyResources(this.btnProductClassification, "btnProductClassification");
            this.btnProductClassification.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.prodpartial_24;
            this.btnProductClassification.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.prodpartial_16;
            this.btnProductClassification.Name = "btnProductClassification";
            this.btnProductClassification.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnProductClassification_LinkClicked);
            // 
            // nbiProductStatus
            // 
            resources.ApplyResources(this.nbiProductStatus, "nbiProductStatus");
            this.nbiProductStatus.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.productkits_16;
            this.nbiProductStatus.Name = "nbiProductStatus";
            this.nbiProductStatus.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiProductStatus_LinkClicked);
            // 
            // nbiShopify
            // 
            resources.ApplyResources(this.nbiShopify, "nbiShopify");
            this.nbiShopify.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.Reports_Web_16;
            this.nbiShopify.Name = "nbiShopify";
            this.nbiShopify.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiShopify_LinkClicked);
            // 
            // nbgInventory
            // 
            resources.ApplyResources(this.nbgInventory, "nbgInventory");
            this.nbgInventory.Expanded = true;
            this.nbgInventory.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.nbgInventory.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnInventoryRuns),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnInventoryAuditList),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnInventoryBatchMove),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnInventoryAnalysis),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnInventoryAdjustments),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnInventoryDiscrepancies),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnTransfers)});
            this.nbgInventory.Name = "nbgInventory";
            // 
            // btnInventoryRuns
            // 
            resources.ApplyResources(this.btnInventoryRuns, "btnInventoryRuns");
            this.btnInventoryRuns.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.inventory_commit_24;
            this.btnInventoryRuns.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.inventory_commit_16;
            this.btnInventoryRuns.Name = "btnInventoryRuns";
            this.btnInventoryRuns.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnInventoryRuns_LinkClicked);
            // 
            // btnInventoryAuditList
            // 
            resources.ApplyResources(this.btnInventoryAuditList, "btnInventoryAuditList");
            this.btnInventoryAuditList.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.boproductgroup_16x16;
            this.btnInventoryAuditList.Name = "btnInventoryAuditList";
            this.btnInventoryAuditList.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnInventoryAuditList_LinkClicked);
            // 
            // btnInventoryBatchMove
            // 
            resources.ApplyResources(this.btnInventoryBatchMove, "btnInventoryBatchMove");
            this.btnInventoryBatchMove.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.prodadd;
            this.btnInventoryBatchMove.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.proddadd_16;
            this.btnInventoryBatchMove.Name = "btnInventoryBatchMove";
            this.btnInventoryBatchMove.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnInventoryBatchMove_LinkClicked);
            // 
            // btnInventoryAnalysis
            // 
            resources.ApplyResources(this.btnInventoryAnalysis, "btnInventoryAnalysis");
            this.btnInventoryAnalysis.ImageOptions.LargeImage = global::Galtefen.JSMS.Application.Properties.Resources.productgroups_24;
            this.btnInventoryAnalysis.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.productgroups_16;
            this.btnInventoryAnalysis.Name = "btnInventoryAnalysis";
            this.btnInventoryAnalysis.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnInventoryAnalysis_LinkClicked);
            // 
            // btnInventoryAdjustments
            // 
            resources.ApplyResources(this.btnInventoryAdjustments, "btnInventoryAdjustments");
            this.btnInventoryAdjustments.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.Inventory_Reports_16;
            this.btnInventoryAdjustments.Name = "btnInventoryAdjustments";
            this.btnInventoryAdjustments.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnInventoryAdjustments_LinkClicked);
            // 
            // btnInventoryDiscrepancies
            // 
            resources.ApplyResources(this.btnInventoryDiscrepancies, "btnInventoryDiscrepancies");
            this.btnInventoryDiscrepancies.ImageOptions.SmallImage = global::Galtefen.JSMS.Application.Properties.Resources.TakeInventory_16;
            this.btnInventoryDiscrepancies.Name = "btnInventoryDiscrepancies";
            this.btnInventoryDiscrepancies.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BtnInventoryDiscrepancies_LinkClicked);
            // 
            // btnTransfers
            // 
            resources.ApplyResources(this.btnTransfers, "btnTransfers");
            this.btnTransfers.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnTransfers.ImageOptions.SmallImage")));
            this.btnTransfers.Name = "btnTransfers";
            this.btnTransfers.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnTransfers_LinkClicked);
            // 
            // navBarItem1
            // 
            resources.ApplyResources(this.navBarItem1, "navBarItem1");
            this.navBarItem1.Name = "navBarItem1";
            // 
            // productListView1
            // 
            resources.ApplyResources(this.productListView1, "productListView1");
            this.productListView1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("productListView1.Appearance.Font")));
            this.productListView1.Appearance.Options.UseFont = true;
            this.productListView1.AppSession = null;
            this.productListView1.dataSource = null;
            this.productListView1.LocalizationHelper = null;
            this.productListView1.manager = null;
            this.productListView1.Name = "productListView1";
            this.productListView1.Product = null;
            this.productListView1.selectedItem = null;
            this.productListView1.serverDataSource = null;
            this.productListView1.taxCalculator = null;
            this.productListView1.title = "Product List";
            this.productListView1.was = null;
            // 
            // ProductTabView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.productListView1);
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ProductTabView";
            ((System.ComponentModel.ISupportInitialize)(this.xpCMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductQuickLaunch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.Xpo.XPCollection xpCMessages;
        private DevExpress.Xpo.XPCollection xpCSales;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnReturnSale;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem btnPrintReciept;
        private DevExpress.XtraBars.BarButtonItem btnPrintGiftReciept;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtProductQuickLaunch;
        private DevExpress.XtraEditors.SimpleButton btnNewVendor;
        private DevExpress.XtraEditors.SimpleButton btnNewProduct;
        private DevExpress.XtraNavBar.NavBarGroup nbgViews;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarGroup nbgUtilities;
        private global::Galtefen.JSMS.Application.Lists.ProductListView productListView1;
        private DevExpress.XtraNavBar.NavBarItem btnCategories;
        private DevExpress.XtraNavBar.NavBarItem btnDepartments;
        private DevExpress.XtraNavBar.NavBarItem btnLocations;
        private DevExpress.XtraNavBar.NavBarItem btnVendors;
        private DevExpress.XtraNavBar.NavBarItem btnPurchaseOrders;
        private DevExpress.XtraNavBar.NavBarItem btnReceiveInventory;
        private DevExpress.XtraNavBar.NavBarItem btnPriceLevels;
        private DevExpress.XtraNavBar.NavBarItem btnReturnToVendor;
        private DevExpress.XtraNavBar.NavBarItem btnProductExport;
        private DevExpress.XtraNavBar.NavBarItem btnProductImport;
        private DevExpress.XtraNavBar.NavBarItem btnLabelExport;
        private DevExpress.XtraNavBar.NavBarGroup nbgInventory;
        private DevExpress.XtraNavBar.NavBarItem btnInventoryRuns;
        private DevExpress.XtraNavBar.NavBarItem btnInventoryBatchMove;
        private DevExpress.XtraNavBar.NavBarItem btnInventoryAnalysis;
        private DevExpress.XtraNavBar.NavBarItem btnIPadAdmin;
        private DevExpress.XtraNavBar.NavBarItem btnProductClassification;
        private DevExpress.XtraNavBar.NavBarItem btnProductAttributes;
        private DevExpress.XtraNavBar.NavBarItem nbiProductStatus;
        private DevExpress.XtraNavBar.NavBarItem btnInventoryAdjustments;
        private DevExpress.XtraNavBar.NavBarItem btnInventoryDiscrepancies;
        private DevExpress.XtraNavBar.NavBarItem btnInventoryAuditList;
        private DevExpress.XtraNavBar.NavBarItem btnTransfers;
        private DevExpress.XtraNavBar.NavBarItem nbiShopify;
        private DevExpress.XtraNavBar.NavBarItem btnStoreTransfers;
    }
}
