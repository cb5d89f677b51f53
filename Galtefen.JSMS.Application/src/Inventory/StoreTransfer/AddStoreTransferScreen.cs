/*
 * Edits one outgoing store transfer that the view model holds and moves it through its stages. On
 * load the screen fills the location list and binds the grid to the order's lines. It then
 * subscribes to PropertyChanged, waits for InitializeAfterLoad and fills the store list. Editor
 * changes go straight onto the order, and UpdateFromViewModel copies the order back to the editors
 * and sets which editors and buttons are usable. The _updating flag keeps those two directions
 * from feeding each other. Each stage button saves through TrySave, and sending runs
 * SubmittingTransferForm only after a successful save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Inventory.InventoryRun;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.StoreTransfer
{
    /// <summary>
    /// A transfer of goods out to another store: the location the goods leave, the destination
    /// store (from the cloud's store list), the lines, and the stages Draft → Preparing → Ready for
    /// pickup → Sent (or Cancelled). The rules live in AddStoreTransferScreenViewModel; sending
    /// goes through SubmittingTransferForm.
    /// </summary>
    public partial class AddStoreTransferScreen : BaseForm
    {
        private readonly AddStoreTransferScreenViewModel _vm;
        private readonly AppSession _appSession;
        /// <summary>
        /// True while UpdateFromViewModel writes to the editors. The EditValueChanged handlers and
        /// any nested UpdateFromViewModel do nothing while it is set, so values written by the
        /// screen itself are not copied back onto the order.
        /// </summary>
        private bool _updating;

        public AddStoreTransferScreen(IAppSession appSession, AddStoreTransferScreenViewModel vm)
        {
            // Kept as the concrete AppSession because btnPrint_Click hands it to
            // StoreTransferPrint; an IAppSession of any other type makes this cast throw
            // InvalidCastException.
            _appSession = (AppSession)appSession;
            _vm = vm;
            InitializeComponent();
        }

        /// <summary>
        /// Read afresh on each use, so after the view model creates or loads another order, every
        /// handler works on that order.
        /// </summary>
        private ReceivedOrder _ro => _vm.StoreTransferOrder;

        public void CreateNewStoreTransferOutOrder() => _vm.CreateNewStoreTransferOut();

        public void LoadExistingStoreTransferOutWithId(int id) => _vm.LoadExistingStoreTransferOutWithId(id);

        private async void AddStoreTransferScreen_Load(object sender, EventArgs e)
        {
            // Read once, on load, and sorted by description.
            lkLocation.Properties.DataSource = _vm.UnitOfWork.Query<ProductLocation>().OrderBy(l => l.description).ToList();
            gcDetails.DataSource = _ro.receivedOrderDetails;
            // The handler is never detached, so later view model changes repaint the screen for as
            // long as the view model raises them.
            _vm.PropertyChanged += (o, args) => UpdateFromViewModel();
            UpdateFromViewModel();

            // What is typed or picked goes onto the order at once, so the stage buttons follow it
            // and a refresh of the screen shows it again.
            lkLocation.EditValueChanged += (o, args) => { if (!_updating && !lkLocation.Properties.ReadOnly) _ro.location = lkLocation.EditValue as ProductLocation; };
            // Convert.ToInt32 turns the picked key into the store id; a cleared lookup gives a
            // null id.
            lkStore.EditValueChanged += (o, args) => { if (!_updating && !lkStore.Properties.ReadOnly) _ro.RefStoreMasterId = lkStore.EditValue == null ? (int?)null : Convert.ToInt32(lkStore.EditValue); };
            txtTrackingNumber.EditValueChanged += (o, args) => { if (!_updating && !txtTrackingNumber.Properties.ReadOnly) _ro.ShippingTrackingNumber = txtTrackingNumber.Text; };
            txtComments.EditValueChanged += (o, args) => { if (!_updating && !txtComments.Properties.ReadOnly) _ro.comments = txtComments.Text; };

            // The store lookup gets its rows only after this has finished.
            await _vm.InitializeAfterLoad();

            lkStore.Properties.DataSource = _vm.Stores;
            // A second fill now that the store lookup has rows, so the order's store id can show
            // as a store and the buttons follow the initialized view model.
            UpdateFromViewModel();
        }

        /// <summary>Shows the order and the actions its stage allows.</summary>
        private void UpdateFromViewModel()
        {
            // The dispose check matters because PropertyChanged can still arrive after the screen
            // has closed.
            if (_updating || IsDisposed)
            {
                return;
            }
            _updating = true;
            try
            {
                lblStatus.Text = _vm.StatusText;
                txtTransferNumber.EditValue = _ro.roNumber;
                lkLocation.EditValue = _ro.location;
                lkStore.EditValue = _ro.RefStoreMasterId;
                txtTrackingNumber.EditValue = _ro.ShippingTrackingNumber;
                txtComments.EditValue = _ro.comments;
                // Total units over all lines: lines of 2 and 3 received show 5, and an order with
                // no lines shows 0.
                txtTotalQty.EditValue = _ro.receivedOrderDetails.Sum(d => d.qtyreceived);

                var editable = _vm.IsDataEditable;
                // The location is writable only when the stage allows edits and the order itself
                // allows its location to change.
                lkLocation.Properties.ReadOnly = !editable || !_ro.CanChangeLocation();
                lkStore.Properties.ReadOnly = !editable || !_vm.IsStoreLookupEnabled;
                txtTrackingNumber.Properties.ReadOnly = !editable;
                txtComments.Properties.ReadOnly = !editable;
                gvDetails.OptionsBehavior.Editable = editable;
                txtProduct.Enabled = editable;
                btnAddProduct.Enabled = editable;
                btnDeleteLine.Enabled = editable;
                btnImport.Enabled = _vm.CanImportItems;

                btnSave.Enabled = editable;
                btnPreparing.Enabled = _vm.CanSetPreparing;
                btnReadyForPickup.Enabled = _vm.CanSetReadyForPickup;
                // Kept off while the view model reports IsBusy, as well as when the stage does not
                // allow it.
                btnPickedUp.Enabled = _vm.CanSetPickedUp && !_vm.IsBusy;
                btnCancelTransfer.Enabled = _vm.CanSetCancelled;
                btnPrint.Enabled = _vm.CanGenerateReport;

                var costVisible = _vm.IsCostVisible;
                gvDetails.Columns.ColumnByFieldName("cost").Visible = costVisible;
            }
            finally
            {
                _updating = false;
            }
        }

        /// <summary>Copies the editors onto the order and ends any grid edit.</summary>
        private void PrepForAction()
        {
            // Ends any cell edit in progress, so a typed quantity is on its line before validation
            // or saving reads it.
            gvDetails.CloseEditor();
            gvDetails.UpdateCurrentRow();
            if (!lkLocation.Properties.ReadOnly)
            {
                _ro.location = lkLocation.EditValue as ProductLocation;
            }
            if (!lkStore.Properties.ReadOnly)
            {
                _ro.RefStoreMasterId = lkStore.EditValue == null ? (int?)null : Convert.ToInt32(lkStore.EditValue);
            }
            // Tracking number and comments are copied together, gated on the comments editor. Both
            // editors get the same editable flag, so they are read-only together.
            if (!txtComments.Properties.ReadOnly)
            {
                _ro.ShippingTrackingNumber = txtTrackingNumber.Text;
                _ro.comments = txtComments.Text;
            }
        }

        /// <summary>Saves when the order is valid; otherwise tells what is missing.</summary>
        private bool TrySave()
        {
            PrepForAction();
            // Validation results not listed here fall through to the save.
            switch (_vm.CanSave())
            {
                case AddStoreTransferScreenViewModel.ValidationResult.ProductLocationIsRequired:
                    XtraMessageBox.Show(this, "Please select the location the goods leave from.", Text);
                    return false;
                case AddStoreTransferScreenViewModel.ValidationResult.NoDetails:
                // An order with no lines and one with a zero-quantity line get the same message.
                case AddStoreTransferScreenViewModel.ValidationResult.DetailsWithZeroQty:
                    XtraMessageBox.Show(this, Resources.TransferDataDetailsNoValid, Text);
                    return false;
            }
            _vm.Save();
            // Repaints so that what the save changed on the order shows on screen.
            UpdateFromViewModel();
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e) => TrySave();

        /// <summary>Moves the order to the given stage and saves it; a refused save leaves the stage as it was.</summary>
        private void SetStatus(ReceivedOrderStatus status)
        {
            PrepForAction();
            // The stage is set before saving so the saved order carries it. If TrySave refuses,
            // for example because no location is picked, a Draft order asked to go to Preparing
            // goes back to Draft unsaved.
            var previous = _ro.status;
            _ro.status = status;
            if (!TrySave())
            {
                _ro.status = previous;
            }
        }

        private void btnPreparing_Click(object sender, EventArgs e)
        {
            // Runs first so that a store just picked in the lookup counts. Without a destination
            // store the order cannot move to Preparing.
            PrepForAction();
            if (!_ro.RefStoreMasterId.HasValue)
            {
                XtraMessageBox.Show(this, "Please select the store the goods go to.", Text);
                return;
            }
            SetStatus(ReceivedOrderStatus.Preparing);
        }

        private void btnReadyForPickup_Click(object sender, EventArgs e) => SetStatus(ReceivedOrderStatus.Ready_For_Receiving);

        private void btnCancelTransfer_Click(object sender, EventArgs e)
        {
            // Only Yes cancels; No leaves the order untouched.
            if (XtraMessageBox.Show(this, "Cancel this transfer?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SetStatus(ReceivedOrderStatus.Cancelled);
            }
        }

        private void btnPickedUp_Click(object sender, EventArgs e)
        {
            // The order is saved first, and a refused save stops here, so the submitting form
            // never runs on an order that failed validation.
            if (!TrySave())
            {
                return;
            }
            using (var submitting = new SubmittingTransferForm())
            {
                submitting.SubmitFor(this, _vm);
            }
            // Repaints after the dialog closes, since sending changes what the view model reports.
            UpdateFromViewModel();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The report is given only the order's id and the session.
            new StoreTransferPrint<ReportInventoryDataSource, rptStoreTransferReceived>(_ro.id, _appSession, null, null).ShowReport();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            using (var import = new MoveInventoryExcelImport(_vm.UnitOfWork))
            {
                // Only a confirmed import that returned items changes the order.
                if (import.ShowDialog(this) == DialogResult.OK && import.Items != null)
                {
                    _vm.AddDetailsFromExcelImport(import.Items);
                    // The grid is refreshed so it shows the changed line list, then the view model
                    // recomputes and the screen repaints, updating total quantity and stage
                    // buttons.
                    gcDetails.RefreshDataSource();
                    _vm.UpdateFromModel();
                    UpdateFromViewModel();
                }
            }
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            AddProduct(txtProduct.Text);
            txtProduct.Text = "";
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddProduct(txtProduct.Text);
                txtProduct.Text = "";
                // Marks Enter as handled so the key is not processed further once the product is
                // added.
                e.Handled = true;
            }
        }

        /// <summary>Each scan of a style number sends one more unit of it.</summary>
        private void AddProduct(string styleNumber)
        {
            if (string.IsNullOrWhiteSpace(styleNumber))
            {
                return;
            }
            // Leading and trailing spaces are trimmed before the lookup; blank input returns above
            // without a message.
            var product = _ro.getProductByStyleNumber(styleNumber.Trim());
            if (product == null)
            {
                XtraMessageBox.Show(this, Resources.ReceiveOrderForm_AddProductToReceivedOrder_Product_not_found, Text);
                return;
            }
            _ro.AddNewTransferOutDetail(product, 1);
            gcDetails.RefreshDataSource();
            _vm.UpdateFromModel();
            UpdateFromViewModel();
        }

        private void btnDeleteLine_Click(object sender, EventArgs e)
        {
            // Acts only when a row is focused and that row is an order line.
            if (gvDetails.FocusedRowHandle != GridControl.InvalidRowHandle && gvDetails.GetRow(gvDetails.FocusedRowHandle) is ReceivedOrderDetail detail)
            {
                // The line leaves the order's collection first and is then deleted itself.
                _ro.receivedOrderDetails.Remove(detail);
                detail.Delete();
                gcDetails.RefreshDataSource();
                _vm.UpdateFromModel();
                UpdateFromViewModel();
            }
        }

        /// <summary>A line's quantity changes the stages the order may move to.</summary>
        private void gvDetails_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any cell edit, not only quantity, triggers the recompute and repaint.
            _vm.UpdateFromModel();
            UpdateFromViewModel();
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
