/*
 * Hosts the product list in a tab and surrounds it with a navigation bar of inventory actions,
 * each of which opens a modal form. The injected constructor runs the designer setup, stores the
 * application session and the feature service, builds a RefData helper from the session, then
 * shows or hides navigation items according to the session's permission checks. Most handlers show
 * a dialog and then, for forms that create or change products, call refreshData on the embedded
 * list. The export handlers turn the list's selected rows into item lists for their forms, and the
 * audit-list handler can raise a logoff request.
 */
namespace Galtefen.JSMS.Application.Tab
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    using Galtefen.CharmSysCloud.Client;

    using Galtefen.JSMS.Application.Helpers;
    using Galtefen.JSMS.Business;
    using Galtefen.JSMS.Application.TabControls;
    using Galtefen.JSMS.Business.Model;
    using Galtefen.JSMS.Business.Model.listViews;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using Galtefen.JSMS.Data;
    using DevExpress.XtraWizard;
    using System.Net.Mail;
    using DevExpress.Xpo;
    using Ninject;
    using Galtefen.JSMS.Business.Services.FeatureFlags;
    using DevExpress.XtraNavBar;
    using Galtefen.JSMS.Application.Product;

    public partial class ProductTabView : BaseTabControlView, IRequestsLogoff
    {
        /// <summary>
        /// Assigned only by the injected constructor and read by CheckSecurity to gate the
        /// transfers log on a feature flag. A view built with the parameterless constructor leaves
        /// it null.
        /// </summary>
        private readonly AvailableFeaturesService _availableFeaturesService;
        /// <summary>
        /// The session that every dialog, query and permission check in this view uses. It is cast
        /// from IAppSession, so an implementation that is not an AppSession makes the injected
        /// constructor throw InvalidCastException.
        /// </summary>
        private readonly AppSession was;
        /// <summary>
        /// Lookup helper built from the session. The label export uses it to reload a full Product
        /// from the id of each selected list row.
        /// </summary>
        private RefData _data;

        /// <summary>
        /// Creates the designer controls and sets the tab title and image from resources, but
        /// assigns no session or services. The injected constructor chains here so the controls
        /// exist before it touches them.
        /// </summary>
        public ProductTabView()
        {
            this.InitializeComponent();
            this.title = JSMS.Application.Properties.Resources.ProductTabView_ProductTabView__Inventory;
            this.tabImage = JSMS.Application.Properties.Resources.boproductgroup_32x32;
        }

        /// <summary>
        /// Ninject uses this constructor. The call to this() runs first, so InitializeComponent has
        /// already created productListView1 and the navigation items that the body then configures.
        /// </summary>
        [Inject]
        public ProductTabView(IAppSession was, AvailableFeaturesService availableFeaturesService) : this()
        {
            _availableFeaturesService = availableFeaturesService;
            this.was = (AppSession)was;
            // The embedded list needs the same session as the tab, because the handlers rely on
            // its refreshData and getSelectedItems.
            this.productListView1.was = (AppSession)was;

            this._data = new RefData(this.was);
            // Must stay after both fields are assigned, because CheckSecurity reads the session
            // and the feature service.
            CheckSecurity();
        }

        /// <summary>
        /// Sets each navigation item's Visible flag to the result of one permission check, and it
        /// runs once, at construction. btnNewVendor is governed by two permissions, one for Visible
        /// and one for Enabled. Hiding nbgViews or nbgUtilities hides the whole group whatever its
        /// items' own flags say.
        /// </summary>
        void CheckSecurity()
        {

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_EXCELIMPORT_VISIBLE))
            {
                btnLabelExport.Visible = true;
            }
            else
            {
                btnLabelExport.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_IPADADMIN_VISIBLE))
            {
                btnIPadAdmin.Visible = true;
            }
            else
            {
                btnIPadAdmin.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_CATEGORIES_VISIBLE))
            {
                btnCategories.Visible = true;
            }
            else
            {
                btnCategories.Visible = false;
            }
            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_INVENTORYAUDIT))
            {
                this.btnInventoryAuditList.Visible = true;
            }
            else
            {
                this.btnInventoryAuditList.Visible = false;
            }


            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DEPARTMENT_VISIBLE))
            {
                btnDepartments.Visible = true;
            }
            else
            {
                btnDepartments.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_LOCATIONS_VISIBLE))
            {
                btnLocations.Visible = true;
            }
            else
            {
                btnLocations.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_VENDOR_DETAILS))
            {
                btnVendors.Visible = true;
            }
            else
            {
                btnVendors.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_VENDOR_DETAILS_CREATE))
            {
                this.btnNewVendor.Visible = true;
            }
            else
            {
                this.btnNewVendor.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_VENDOR_DETAILS_ENABLE))
            {
                this.btnNewVendor.Enabled = true;
            }
            else
            {
                this.btnNewVendor.Enabled = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PURCHASEORDER_DETAILS))
            {
                btnPurchaseOrders.Visible = true;
            }
            else
            {
                btnPurchaseOrders.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYRUN_VISIBLE))
            {
                btnInventoryRuns.Visible = true;
            }
            else
            {
                btnInventoryRuns.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_INVENTORYANALYSIS_VISIBLE))
            {
                btnInventoryAnalysis.Visible = true;
            }
            else
            {
                btnInventoryAnalysis.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_VIEWS_VISIBLE))
            {
                nbgViews.Visible = true;
            }
            else
            {
                nbgViews.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_UTILITIES_VISIBLE))
            {
                nbgUtilities.Visible = true;
            }
            else
            {
                nbgUtilities.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_SHOPIFY))
            {
                nbiShopify.Visible = true;
            }
            else
            {
                nbiShopify.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_UTILITIES_STATUS_VISIBLE))
            {
                nbiProductStatus.Visible = true;
            }
            else
            {
                nbiProductStatus.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_STORE_TRANSFERS))
            {
                this.btnStoreTransfers.Visible = true;
            }
            else
            {
                this.btnStoreTransfers.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_STORE_RETURN_TOVENDOR))
            {
                btnReturnToVendor.Visible = true;
            }
            else
            {
                btnReturnToVendor.Visible = false;
            }

            // The transfers log appears only when the user has the permission and the
            // InterStoreTransfersScreen feature is on. Either check failing hides it.
            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_STORE_TRANSFERS_LOG) && _availableFeaturesService.InterStoreTransfersScreen)
            {
                btnTransfers.Visible = true;
            }
            else
            {
                btnTransfers.Visible = false;
            }

            if (was.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_INVENTORY_GROUP_RECEIVE_INVENTORY))
            {
                this.btnReceiveInventory.Visible = true;
            }
            else
            {
                this.btnReceiveInventory.Visible = false;
            }
        }

        /// <summary>
        /// Declared with new, so it hides the base member only when called through a ProductTabView
        /// reference. It returns the control Name, which the designer sets to "ProductTabView".
        /// </summary>
        public new String viewName()
        {
            return this.Name;
        }
        /// <summary>
        /// Shows the wait cursor while the dialog is constructed and restores it just before the
        /// modal call. After the dialog closes it refreshes the product list, and the using block
        /// then disposes the form.
        /// </summary>
        private void showProductIpadAdmin(AppSession was)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (var productIpadAdmin = new BookList(was))
            {
                Cursor.Current = Cursors.Default;
                productIpadAdmin.ShowDialog();
                this.productListView1.refreshData();
            }
        }
        /// <summary>
        /// Wired to btnNewProduct's Click event. It puts the detail view into create mode before
        /// showing it, then refreshes the list so a saved product appears in it.
        /// </summary>
        private void btnNewSale_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (var detailView = new ProductDetailView(this.was))
            {
                detailView.createNew();
                Cursor.Current = Cursors.Default;
                detailView.ShowDialog();
                this.productListView1.refreshData();
            }
        }
        /// <summary>
        /// Wired to btnNewVendor's Click event. It opens the vendor detail in create mode, and the
        /// product list is refreshed after the dialog closes.
        /// </summary>
        private void btnNewCustomer_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (var detailView = new VendorDetailView(was))
            {
                detailView.createNew();
                Cursor.Current = Cursors.Default;
                detailView.ShowDialog();
                productListView1.refreshData();
            }
        }

        /// <summary>
        /// The jump button next to the quick-launch box. It opens the first product whose
        /// styleNumber exactly equals the typed text; for example, "AB12" does not match "ab12". If
        /// there is no match, or the text is empty, nothing happens and no message is shown. The
        /// product is loaded through this unit of work, which is disposed only after the dialog
        /// closes, and the list is not refreshed afterward.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            if (txtProductQuickLaunch.Text != "" && txtProductQuickLaunch.Text != "")
            {
                using (var uow = was.BeginUnitOfWork())
                {
                    var product = uow.Query<Product>()
                        .FirstOrDefault(prd => prd.styleNumber == txtProductQuickLaunch.Text);

                    if(product != null)
                    {
                        using (var detailView = new ProductDetailView(this.was))
                        {
                            detailView.loadProduct(product);
                            Cursor.Current = Cursors.Default;
                            detailView.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same style-number lookup as the jump button, but only when Enter is pressed
        /// with non-empty text. All other keys pass through untouched.
        /// </summary>
        private void txtProductQuickLaunch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && txtProductQuickLaunch.Text != "")
            {
                using (var uow = was.BeginUnitOfWork())
                {
                    var product = uow.Query<Product>()
                        .FirstOrDefault(prd => prd.styleNumber == txtProductQuickLaunch.Text);

                    if (product != null)
                    {
                        using (var detailView = new ProductDetailView(this.was))
                        {
                            detailView.loadProduct(product);
                            Cursor.Current = Cursors.Default;
                            detailView.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the category list modally and disposes it once it closes. The list is not
        /// refreshed afterward.
        /// </summary>
        private void btnCategories_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (var _categoryList = new CategoryList(this.was))
            {
                Cursor.Current = Cursors.Default;
                _categoryList.ShowDialog();
            }
        }

        /// <summary>
        /// Delegates to showProductIpadAdmin, which refreshes the product list after its dialog
        /// closes.
        /// </summary>
        private void btnIPadAdmin_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            showProductIpadAdmin(this.was);
        }

        private void btnVendors_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (var _vendorList = new VendorList(this.was))
            {
                Cursor.Current = Cursors.Default;
                _vendorList.ShowDialog();
            }
        }

        private void btnDepartments_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (var _departmentList = new DepartmentList(this.was))
            {
                Cursor.Current = Cursors.Default;
                _departmentList.ShowDialog();
            }
        }

        /// <summary>
        /// The form comes from the service locator rather than from the session, and it is shown
        /// with this view as its owner.
        /// </summary>
        private void btnLocations_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ServiceLocator.Resolve<Inventory.Locations.ProductLocationList>().ShowDialog(this);
        }

        private void btnPurchaseOrders_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (var _purchaseOrdersList = new PurchaseOrdersList(this.was))
            {
                Cursor.Current = Cursors.Default;
                _purchaseOrdersList.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the inventory task list for the session. The dialog is not wrapped in a using
        /// block here.
        /// </summary>
        private void btnInventoryRuns_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var _inventoryTaskList = new InventoryTaskList(this.was);
            _inventoryTaskList.ShowDialog();
        }

        private void btnInventoryAnalysis_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var _inventoryAnalysis = new Inventory.InventoryAnalysis.InventoryAnalysis(this.was);
            _inventoryAnalysis.ShowDialog();
        }

        private void btnInventoryBatchMove_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var _inventoryBatchMove = new Inventory.InventoryBatchMove.InventoryBatchMoveForm(this.was);
            _inventoryBatchMove.ShowDialog();
        }

        /// <summary>
        /// Builds one label entry for each selected row. Each entry holds the full product reloaded
        /// by id, defaults its quantity to the row's qtyOnHand and is marked to print. For example,
        /// two selected rows with 4 and 0 on hand give entries with qtyToPrint 4 and 0. With
        /// nothing selected, the form still opens with an empty list.
        /// </summary>
        private void btnLabelExport_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var products = productListView1.getSelectedItems();
            var labelProducts = new List<ProductLabelExport>();
            foreach (var prd in products)
            {
                var labelProduct = new ProductLabelExport();
                labelProduct.product = this._data.getProductById(prd.id);
                labelProduct.qtyToPrint = prd.qtyOnHand;
                labelProduct.print = true;
                labelProducts.Add(labelProduct);
            }

            var frm = new LabelExport.LabelExportForm(this.was, labelProducts);
            frm.ShowDialog();
        }

        private void btnProductExport_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var products = productListView1.getSelectedItems();
            var exportProducts = new List<Business.ExportImport.Helpers.ProductClassExport>();
            // Rows are ordered by productType, highest numeric value first, before entries are
            // built. Each entry also gets its own sort key below.
            foreach(var prd in products.OrderByDescending(p => p.productType).ToList())
            {
                var export = new Business.ExportImport.Helpers.ProductClassExport();                
                export.department = prd.department;
                export.vendor = prd.vendor;
                export.styleNumber = prd.styleNumber;
                export.title = prd.title;
                export.productId = prd.id;
                export.export = true;

                // Maps the type to a sort key: Kit gives 1, Single gives 2, and any other type
                // gives 3. The comparison casts between two ProductType enums, so it depends on
                // their underlying numeric values matching.
                if (prd.productType == (Business.Model.ProductType)Galtefen.Charm.Objects.Specs.Store.Inventory.ProductType.Kit)
                {
                    export.sort = 1;
                }
                else if (prd.productType == (Business.Model.ProductType)Galtefen.Charm.Objects.Specs.Store.Inventory.ProductType.Single)
                {
                    export.sort = 2;
                }
                else
                {
                    export.sort = 3;
                }
                


                exportProducts.Add(export);
                    
            }


            var frm = new Exports.ProductExportForm(this.was, exportProducts);
            frm.ShowDialog();
        }

        private void btnProductImport_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "All files (*.*)|*.*|XML Files (*.xml)|*.xml";
            // FilterIndex is 1-based, so 2 preselects the XML filter and not "All files".
            ofd.FilterIndex = 2;
            ofd.RestoreDirectory = true;

            // A cancelled file dialog ends the handler, so no import form is opened and the list
            // is not refreshed.
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                using (var frm = new Import.ProductXmlImportForm(was))
                {
                    // The file path is assigned before ShowDialog so the import form has it when
                    // it opens. The list is then refreshed to pick up imported products.
                    frm.FileName = ofd.FileName;
                    frm.ShowDialog();
                    this.productListView1.refreshData();
                }
            }
        }

        private void btnReceiveInventory_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Resolved from the service locator, then disposed by the using block once the dialog
            // closes.
            var frm = ServiceLocator.Resolve<ReceivedOrdersList>();
            using (frm)
            {
                frm.ShowDialog();
            }
        }

        private void btnReturnToVendor_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var frm = new ReturnToVendorsList(this.was);
            using (frm)
            {
                frm.ShowDialog();
            }
        }

        private void btnPriceLevels_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var frm = new PriceLevelList(this.was);
            using (frm)
            {
                frm.ShowDialog();
            }
        }

        private void btnProductClassification_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Created without a session and shown with this view as its owner. The product list is
            // not refreshed afterward.
            new Inventory.ProductClassification.ProductClassificationList().ShowDialog(this);
        }

        private void btnProductAttributes_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            new Inventory.ProductAttributes.ProductAttributes().ShowDialog(this);
        }

        private void nbiProductStatus_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The product list is refreshed after the status form closes, so the list shows the
            // current data.
            ServiceLocator.Resolve<Inventory.ProductStatus.ProductStatusForm>().ShowDialog(this);
            productListView1.refreshData();
        }

        private void btnInventoryAdjustments_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ServiceLocator.Resolve<Inventory.InventoryAdjustments.InventoryAdjustmentsListForm>().ShowDialog(this);
        }

        private void BtnInventoryDiscrepancies_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ServiceLocator.Resolve<Inventory.InventoryDiscrepancies.InventoryDiscrepanciesForm>().ShowDialog(this);
        }

        private void btnInventoryAuditList_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var frm = new Inventory.InventoryRun.frmInventoryAuditList(was);

            // A Yes result from the audit list form is the signal to request a logoff from whoever
            // handles this tab's OnLogoffRequested event. Any other result just returns.
            if(frm.ShowDialog() == DialogResult.Yes)
            {
                //Request Logoff
                OnLogoffRequested(this, EventArgs.Empty);
            }
        }

        private void btnTransfers_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ServiceLocator.Resolve<Inventory.InterStoreTransfer.StoreTransfersListForm>().ShowDialog(this);
        }

        /// <summary>
        /// Declared to satisfy IRequestsLogoff. Only the audit-list handler raises it, passing this
        /// view as the sender.
        /// </summary>
        public event LogoffRequested OnLogoffRequested;

        /// <summary>
        /// Resolved from the service locator and shown modally with this view as its owner.
        /// CheckSecurity hides it unless the Shopify permission is granted.
        /// </summary>
        private void nbiShopify_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ServiceLocator.Resolve<Inventory.Shopify.ShopifyForm>().ShowDialog(this);
        }

        private void btnStoreTransfers_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Its visibility is controlled by the store-transfers permission. That is separate
            // from btnTransfers, which also needs the feature flag.
            ServiceLocator.Resolve<Inventory.StoreTransfer.StoreTransferScreen>().ShowDialog(this);
        }
    }
}
