/*
 * Edits one purchase order in a form where every bound editor and the detail grid read from
 * xpCPurchaseOrder, which resolves its session to the form's own unit of work. The injected
 * constructor opens that unit of work, fills the vendor, type and status lookups, and shows or
 * hides cost columns by two security rights. A caller then invokes exactly one of CreateNew or
 * LoadPurchaseOrder, which sets _PO and subscribes to its change events. Every change to the order
 * or its detail list reruns CheckButtons, which enables actions and grid editing from the order's
 * own Can* answers. Save, submit and delete commit the unit of work and close the form.
 */
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.CYDETIA.Application.Properties;
using Galtefen.CYDETIA.Business;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using static Galtefen.JSMS.Application.Helpers.GridHelper;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Inventory.PurchaseOrder;
using Galtefen.JSMS.Application.LabelExport;
using ProductSearch = Galtefen.JSMS.Application.ProductSearch;

namespace Galtefen.CYDETIA.Application.Product
{
    public partial class PurchaseOrderDetailView : BaseForm
    {
        /// <summary>
        /// Every query, new object and commit on this form goes through this unit of work, and both
        /// XPCollections resolve to it through xpCPurchaseOrder_ResolveSession.
        /// </summary>
        private UnitOfWork _uow;
        /// <summary>
        /// Null until CreateNew or LoadPurchaseOrder runs; CheckButtons and nearly every handler
        /// dereference it without a null check.
        /// </summary>
        private PurchaseOrder _PO;
        private IAppSession _appSession;
        private ISettingsCoordinator _settings;
        /// <summary>
        /// Builds the controls only. The session, unit of work and settings stay null and
        /// InitializeControls is not run, so CreateNew and LoadPurchaseOrder depend on the other
        /// constructor.
        /// </summary>
        public PurchaseOrderDetailView()
        {
            InitializeComponent();
        }

        [UsedImplicitly]
        public PurchaseOrderDetailView(IAppSession appSession, ISettingsCoordinator settings)
        {
            _appSession = appSession;
            // Must be set before InitializeControls, which queries vendors through it.
            _uow = _appSession.BeginUnitOfWork();
            _settings = settings;

            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            // The vendor list is read once. ValueMember is "id" and the editor is bound to
            // "vendor!Key", so its edit value is the vendor's id, which lkVendor_EditValueChanged
            // converts back to a vendor.
            lkVendor.Properties.DataSource = _uow.Query<ProductVendor>().ToList();
            // The transmitted-date item is hidden here, in LoadPurchaseOrder and in both branches
            // of lkVendor_EditValueChanged; no path in this class makes it visible.
            lciTransmittedDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //Set Data Sources To Enum Descriptions
            cmbPurchaseOrderType.Properties.SetDataSourceToEnumDescriptions<PurchaseOrderType>();
            // Both lookups list enum descriptions, so the bound type and status values show as
            // their descriptions.
            cmbPurchaseOrderStatus.Properties.SetDataSourceToEnumDescriptions<PurchaseOrderStatus>();

            // Both rights are required to show cost data; lacking either one hides all four cost
            // columns. If _appSession is not an AppSession the cast yields null and the call
            // throws.
            if ((_appSession as AppSession).secCheck(SecDefs.SYSTEM_COSTANDPROFIT)
                && (_appSession as AppSession).secCheck(SecDefs.SYSTEM_COSTANDPROFIT_PURCHASEORDERDETAIL))
            {
                TurnOffCostAndProfit(false);
            }
            else
            {
                TurnOffCostAndProfit(true);
            }
        }

        /// <summary>
        /// Columns are found by FieldName, so a column whose field name changes in the designer
        /// makes FirstOrDefault return null and the Visible assignment throw.
        /// </summary>
        private void TurnOffCostAndProfit(bool hide)
        {
            if (hide)
            {

                gvDetails.Columns.FirstOrDefault(x => x.FieldName == "cost").Visible = false;

                gvDetails.Columns.FirstOrDefault(x => x.FieldName == "total").Visible = false;

                gvDetails.Columns.FirstOrDefault(x => x.FieldName == "totalVendorCost").Visible = false;

                gvDetails.Columns.FirstOrDefault(x => x.FieldName == "vendorCost").Visible = false;
            }
            else
            {
                //inv cost
                gvDetails.Columns.FirstOrDefault(x => x.FieldName == "cost").Visible = true;
                //inv total
                gvDetails.Columns.FirstOrDefault(x => x.FieldName == "total").Visible = true;
                //vendor total
                gvDetails.Columns.FirstOrDefault(x => x.FieldName == "totalVendorCost").Visible = true;
                //vendor cost
                gvDetails.Columns.FirstOrDefault(x => x.FieldName == "vendorCost").Visible = true;
            }
        }

        /// <summary>
        /// Throws if this form already holds an order. Loading stays off and the criteria is
        /// cleared, so the collection holds only the new in-memory order and never fetches database
        /// rows.
        /// </summary>
        internal void CreateNew()
        {
            if (_PO != null)
            {
                throw new InvalidOperationException(PurchaseOrderResource.PurchaseOrderDetail_AlreadyHavePO);
            }
            xpCPurchaseOrder.LoadingEnabled = false;
            xpCPurchaseOrder.CriteriaString = "";
            xpCPurchaseOrder.Add(_PO = new PurchaseOrder(_uow));
            btnSubmitVendor.Enabled = false;

            _PO.Changed += PoOnChanged;
            // Adding or removing detail lines does not raise the order's Changed event, so this
            // list subscription is what re-evaluates the buttons on those edits.
            _PO.purchaseOrderDetails.ListChanged += (sender, args) => PoOnChanged(_PO, null);

            CheckButtons();
        }

        internal void LoadPurchaseOrder(int purchaseOrderId)
        {
            if (_PO != null)
            {
                throw new InvalidOperationException(PurchaseOrderResource.PurchaseOrderDetail_AlreadyHavePO);
            }

            // _PO is assigned only here or in CreateNew, and both throw when it is already set, so
            // each form instance holds exactly one purchase order. As in CreateNew it is set before
            // the collection gets the order: the load pushes the order into the bound editors, and
            // their change handlers (lkVendor_EditValueChanged) read _PO.
            _PO = _uow.GetObjectByKey<PurchaseOrder>(purchaseOrderId);
            // The criteria targets a single id, so the load yields at most one row.
            xpCPurchaseOrder.Criteria = new XPQuery<PurchaseOrder>(_uow).TransformExpression(p => p.id == purchaseOrderId);
            // The designer leaves loading off; it must be switched on before Load, or the
            // collection stays empty and the editors show nothing.
            xpCPurchaseOrder.LoadingEnabled = true;
            xpCPurchaseOrder.Load();

            _PO.Changed += PoOnChanged;
            _PO.purchaseOrderDetails.ListChanged += (sender, args) => PoOnChanged(_PO, null);

            lciTransmittedDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // CheckButtons, called below, passes CanSubmit to SetEnabledFromState for this same
            // button and reassigns btnDeleteDetail from CanEdit, so those later calls decide these
            // two buttons.
            if (!_PO.transmitDt.HasValue)
            {
                btnSubmitVendor.Enabled = true;
            }
            else
            {
                btnSubmitVendor.Enabled = false;
            }

            if (_PO.isSubmitted)
            {
                btnDeleteDetail.Enabled = false;
                btnDelete.Enabled = false;
                btnSubmitVendor.Enabled = false;
                btnExcelImport.Enabled = false;
            }

            // The setting defaults to true when absent. This runs after the constructor's rights
            // check, so for the two vendor cost columns the setting decides the final visibility.
            if (_settings.system.getSettingAsBool(SettingKeys.skShowVendorCostOnPORO, true))
            {
                coltotalVendorCost.Visible = true;
                colvendorCost.Visible = true;
            }
            else
            {
                coltotalVendorCost.Visible = false;
                colvendorCost.Visible = false;
            }

            CheckButtons();

            if (_PO.vendor != null)
            {
                // Limits the shipping-address collection to the order's vendor. Without a vendor a
                // fixed id comparison is used instead.
                xpcShippingAddresses.Filter = XPQuery<ProductVendorShippingAddress>.TransformExpression(_PO.Session,
                                c => c.Vendor.id == _PO.vendor.id);
            }

            else
            {
                xpcShippingAddresses.Filter = CriteriaOperator.Parse("id = -19");
            }
        }

        private void PoOnChanged(object sender, ObjectChangeEventArgs objectChangeEventArgs)
        {
            CheckButtons();
        }

        /// <summary>
        /// Requires _PO to be set. Each call re-reads the order's Can* methods, so after any edit
        /// the buttons match the order's current state.
        /// </summary>
        private void CheckButtons()
        {
            btnSubmitVendor.SetEnabledFromState(_PO.CanSubmit());
            bbiClose.SetEnabledFromState(_PO.CanClose());
            bbiUnsubmit.SetEnabledFromState(_PO.CanUnSubmit());

           
            // The value casts to bool, and true makes the type editor writable; its Reason text
            // becomes the editor's tooltip.
            var cantChangeType = _PO.CanChangeType();
            cmbPurchaseOrderType.Properties.ReadOnly = !(bool)cantChangeType;
            cmbPurchaseOrderType.ToolTip = cantChangeType.Reason;

            // CanEdit is evaluated three times; the grid, the add button and the delete button all
            // follow it.
            gvDetails.OptionsBehavior.ReadOnly = !_PO.CanEdit();
            btnAddDetail.Enabled = _PO.CanEdit();
            btnDeleteDetail.Enabled = _PO.CanEdit();
        }

        private void btnAddDetail_Click(object sender, EventArgs e)
        {
            // A WidgitId of 0 is treated as no selection, and nothing happens.
            var selected = ServiceLocator.Resolve<ProductSearch>().ShowSelectorForItemsThatCanHaveInventory(this);

            if (selected.WidgitId != 0)
            {
                // When addNewDetail refuses the product and the product is already on the order,
                // the existing row is focused by style number and a message is shown. A refusal
                // for any other reason shows nothing.
                if (!_PO.addNewDetail(Convert.ToInt32(selected.WidgitId)))
                {
                    if (_PO.detailExistsInGrid(Convert.ToInt32(selected.WidgitId)))
                    {
                        var pProd = _PO.getDetailByProductId(Convert.ToInt32(selected.WidgitId));
                        gvDetails.FocusedRowHandle = GridHelper.GetRowHandleByColumnValue(gvDetails, "styleNumber", pProd.product.styleNumber);
                        XtraMessageBox.Show(PurchaseOrderResource.PurchaseOrderDetail_ProductAlreadyExists);
                    }
                }
            }
        }

        //Save/Close button click
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The designer wires btnSave to this handler, so Save persists the order and closes
            // the form.
            saveAndCommit();
        }

        private void saveAndCommit()
        {
            // WillSave runs before the first commit, so anything it changes is stored by that
            // commit.
            _PO.WillSave();
           
            _uow.CommitChanges();
            _PO.setPONumber();

            //Commiting again to ensure PO Number Saved since
            //the PONumber is set AFTER the initial commit
            _uow.CommitChanges();

            // There is no catch here: if a commit throws, Close is skipped and the form stays
            // open.
            Close();
        }

        /// <summary>
        /// Fires while a cell is still being edited, with the pending value. Only integer text
        /// updates the row, and columns are matched by Name, not FieldName. Example: with cost 2.50
        /// and vendorCost 1.75, typing 4 in the ordered-quantity cell sets total to 10.00 and
        /// totalVendorCost to 7.00. The designer makes colcost non-editable, so its branch runs
        /// only if that setting changes.
        /// </summary>
        private void gvDetails_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int qty;
            // ToString throws if the value is null; text such as "2.5" fails the parse and skips
            // all updates.
            if (int.TryParse(e.Value.ToString(), out qty))
            {
                if (e.Column.Name == "colqtyordered")
                {
                    //Load The Associated Data Object From PurchaseOrderDetail
                    var pDetail = gvDetails.GetRow(e.RowHandle) as PurchaseOrderDetail;
                    pDetail.qtyordered = qty;
                    pDetail.total = pDetail.cost * Convert.ToInt32(qty);
                    pDetail.totalVendorCost = pDetail.vendorCost * Convert.ToInt32(qty);
                }

                if (e.Column.Name == "colcost")
                {
                    //Load The Associated Data Object From PurchaseOrderDetail
                    var pDetail = gvDetails.GetRow(e.RowHandle) as PurchaseOrderDetail;

                    pDetail.total = pDetail.cost * pDetail.qtyordered;
                    pDetail.totalVendorCost = pDetail.vendorCost * Convert.ToInt32(qty);
                }
            }
        }

        /// <summary>
        /// Inventory logs are removed first when the order is submitted, then every detail line,
        /// then the order, all in one commit. Each loop walks a ToList snapshot, so deletes can
        /// change the live collection during the loop. On any failure the message is shown, the
        /// transaction is rolled back, and the form closes either way.
        /// </summary>
        private void btnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (_PO.isSubmitted)
                {
                    foreach (var productInventoryLog in _PO.inventoryLogs.ToList())
                    {
                        var log = _PO.inventoryLogs.FirstOrDefault(l => l.id == productInventoryLog.id);
                        log.Delete();
                    }
                }

                foreach (var purchaseOrderDetail in _PO.purchaseOrderDetails.ToList())
                {
                    PurchaseOrderDetail detail = purchaseOrderDetail;
                    var pDetail = _PO.purchaseOrderDetails.FirstOrDefault(det => det.id == detail.id);
                    pDetail.Delete();
                }

                _PO.Delete();

                _uow.CommitChanges();
                Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
                _uow.RollbackTransaction();
                Close();
            }
        }

        private void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            //Check to make sure there is at least one to remove
            if (gvDetails.FocusedRowHandle != Int32.MinValue)
            {
                var pDetail = gvDetails.GetRow(gvDetails.FocusedRowHandle) as PurchaseOrderDetail;

                // The line is removed from the order and marked deleted, but it is stored only
                // when the unit of work is next committed.
                _PO.purchaseOrderDetails.Remove(pDetail);
                pDetail.Delete();
            }
        }

        /// <summary>
        /// The status-bar box treats its text as a style number and clears it afterwards, the same
        /// path the Enter key takes in repositoryItemButtonEdit1_KeyDown.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var txtEdit = (TextEdit)sender;
            AddProductToPurchaseOrder(txtEdit.Text.ToString());
            txtEdit.Text = "";
        }

        private void AddProductToPurchaseOrder(string p)
        {
            // The product is looked up before the add so that a refused add can be matched against
            // existing lines.
            var product = _PO.getProductByStyleNumber(p);

            if (!_PO.addNewDetail(p))
            {
                try
                {
                    // If product is null, product.id throws inside this try, and the catch shows
                    // the does-not-exist message followed by the exception text.
                    if (_PO.detailExistsInGrid(product.id))
                    {
                        //Refocus the grid so that it highlights the line item with this id

                        gvDetails.Focus();
                        // The message box is shown before the focused row moves to the matching
                        // style number.
                        XtraMessageBox.Show(PurchaseOrderResource.PurchaseOrderDetail_ProductAlreadyExists);
                        gvDetails.FocusedRowHandle = GridHelper.GetRowHandleByColumnValue(gvDetails, "styleNumber", product.styleNumber);
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(PurchaseOrderResource.PurchaseOrderDetail_ItemDoesNotExist + Environment.NewLine + ex.Message);
                }
            }
        }

        private void repositoryItemButtonEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddProductToPurchaseOrder(((TextEdit)sender).Text);
                ((TextEdit)sender).Text = "";
                // Marked handled so that Enter only adds the product and goes no further.
                e.Handled = true;
            }
        }

        /// <summary>
        /// An order with a vendor is submitted; for the ELECTRONIC type the user confirms first,
        /// and Submit errors are only shown in that branch. saveAndCommit runs in every case, even
        /// on No or with no vendor, so the click always saves and closes unless Submit throws on
        /// the non-electronic path.
        /// </summary>
        private void btnSubmitVendor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_PO.vendor != null)
            {
                if (_PO.type == PurchaseOrderType.ELECTRONIC)
                {

                    if (XtraMessageBox.Show(PurchaseOrderResource.PurchaseOrderDetail_SubmittedElectronically + _PO.vendor.name + PurchaseOrderResource.PurchaseOrderDetail_OnceSubmitted, PurchaseOrderResource.PurchaseOrderDetail_TransmitElectronicallyTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            _PO.Submit();
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message);
                        }
                    }
                }
                else
                {
                    _PO.Submit();
                }
            }
            saveAndCommit();
        }

        private void btnLabelExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var exportItems = new List<ProductLabelExport>();
            foreach (var detail in _PO.purchaseOrderDetails)
            {
                var export = new ProductLabelExport();
                export.product = detail.product;
                // Label counts come from received quantity, not ordered: a line with 10 ordered
                // and 6 received exports 6 labels, and every line is marked to print.
                export.qtyToPrint = detail.qtyreceived;
                export.print = true;
                exportItems.Add(export);
            }

            var form = new LabelExportForm(_appSession, exportItems);

            form.ShowDialog();
        }

        private void barButtonItem1_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports the detail grid, including the columns currently shown, through GridHelper.
            GridHelper.ExportToExcel(gvDetails);
        }

        private void btnBarPrintPO_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The report is built from the order's id and the session, not from the in-memory
            // order object.
            new PurchaseOrderPrint(_PO.id, _appSession).ShowReport();
        }

        /// <summary>
        /// Runs after the edit is posted. For ordered quantity, cost 3.00 and qty 5 give total
        /// 15.00. The cost branch stores the parsed integer as cost, so a value like "12.50" fails
        /// the parse and leaves cost unchanged here.
        /// </summary>
        private void gvDetails_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int qty;
            if (int.TryParse(e.Value.ToString(), out qty))
            {
                if (e.Column.Name == "colqtyordered")
                {
                    //Load The Associated Data Object From PurchaseOrderDetail
                    var pDetail = gvDetails.GetRow(e.RowHandle) as PurchaseOrderDetail;
                    pDetail.qtyordered = qty;
                    pDetail.total = pDetail.cost * Convert.ToInt32(qty);
                }

                if (e.Column.Name == "colcost")
                {
                    //Load The Associated Data Object From PurchaseOrderDetail
                    var pDetail = gvDetails.GetRow(e.RowHandle) as PurchaseOrderDetail;
                    pDetail.cost = qty;
                    pDetail.total = pDetail.cost * pDetail.qtyordered;
                }
            }
        }

        private void lkVendor_EditValueChanged(object sender, EventArgs e)
        {
            // The filter is first set to a fixed id comparison and replaced only when a vendor is
            // found. Clearing the editor (DBNull) leaves that reset filter and does not change
            // _PO.vendor.
            xpcShippingAddresses.Filter = XPQuery<ProductVendorShippingAddress>.TransformExpression(_PO.Session, c => c.Vendor.id == -100);

            if (lkVendor.EditValue != DBNull.Value)
            {
                var vendor = _PO.getVendorById(Convert.ToInt32(lkVendor.EditValue));
                if (vendor != null)
                {
                    _PO.vendor = vendor;
                    //Update filter on shipping address for changing vendors
                    xpcShippingAddresses.Filter = XPQuery<ProductVendorShippingAddress>.TransformExpression(_PO.Session,
                                c => c.Vendor.id == vendor.id);
                    lciTransmittedDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    lciTransmittedDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
        }

        private void btnExcelImport_Click(object sender, EventArgs e)
        {
            // The import form gets the same unit of work, so the products it returns belong to
            // this session and can be attached to the order.
            var importForm = new PurchaseOrderExcelImport(_uow);
            if (importForm.ShowDialog() == DialogResult.OK)
            {
                foreach (var item in importForm.Items)
                {
                    // The result of addNewDetail is ignored, so products the order refuses are
                    // skipped silently.
                    _PO.addNewDetail(item.Product.id, item.Qty);
                }
            }
        }

        private void xpCPurchaseOrder_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            // Both XPCollections are wired to this handler in the designer, so they share the
            // form's unit of work.
            e.Session = _uow;
        }

        private void bbiUnsubmit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Neither UnSubmit nor Close commits here; the change is stored only if the form
                // is later saved.
                _PO.UnSubmit();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void bbiClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                _PO.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnLog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The log form is modal, centered on this form and disposed when it closes.
            using (var frm = new PurchaseOrderLogViewForm(_PO))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
        }
    }
}
