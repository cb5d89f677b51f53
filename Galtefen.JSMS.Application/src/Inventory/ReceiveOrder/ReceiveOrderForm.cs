/*
 * Acts as a view over ReceiveOrderFormViewModel. CreateNewReceiveOrder or LoadExisting must run
 * before the form loads, because Load binds the grid to the view model's ReceivedOrder lines and
 * fills the location list from its unit of work. UpdateFromViewModel copies the order into the
 * header editors and sets what is editable from the view model's read-only flags. It runs on load,
 * on every view model property change and after Save and Post. Header edits stay in the editors
 * until PrepForAction copies the editable ones onto the order. Line edits go straight to the bound
 * ReceivedOrderDetail objects, and UpdateTotals recomputes the header totals after each change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.Inventory.ReceiveOrder;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application
{
    /// <summary>
    /// Receiving of goods from a vendor, with or without a purchase order: the order's header
    /// (location, vendor invoice number, bill date, freight, comments), its lines with what was
    /// ordered and what arrived, and Save / Post. The rules live in ReceiveOrderFormViewModel.
    /// </summary>
    public partial class ReceiveOrderForm : BaseForm
    {
        private readonly ReceiveOrderFormViewModel _vm;

        public ReceiveOrderForm(ReceiveOrderFormViewModel vm)
        {
            _vm = vm;
            InitializeComponent();
        }

        /// <summary>
        /// Always read through the view model, so an order replaced there is picked up by the next
        /// redraw.
        /// </summary>
        private ReceivedOrder _ro => _vm.ReceivedOrder;

        public void CreateNewReceiveOrder(int? purchaseOrderId, int? vendorId, int? locationId) => _vm.CreateNewReceiveOrder(purchaseOrderId, vendorId, locationId);

        public void LoadExisting(int id) => _vm.LoadExistingWithId(id);

        private void ReceiveOrderForm_Load(object sender, EventArgs e)
        {
            lkLocation.Properties.DataSource = _vm.UnitOfWork.Query<ProductLocation>().OrderBy(l => l.description).ToList();
            gcDetails.DataSource = _ro.receivedOrderDetails;
            // Any view model property change redraws the whole header and the editable state.
            _vm.PropertyChanged += (o, args) => UpdateFromViewModel();
            UpdateFromViewModel();
        }

        /// <summary>Shows the order's header, totals and the actions its state allows.</summary>
        private void UpdateFromViewModel()
        {
            txtRONumber.EditValue = _ro.roNumber;
            txtVendor.EditValue = _ro.vendor?.name;
            txtPurchaseOrder.EditValue = _ro.po?.poNumber;
            lkLocation.EditValue = _ro.location;
            txtInvoiceNumber.EditValue = _ro.invoiceNumber;
            // DateTime.MinValue stands for no bill date and shows as an empty editor;
            // PrepForAction maps an empty editor back to MinValue.
            deBillDate.EditValue = _ro.billDate == DateTime.MinValue ? (object)null : _ro.billDate;
            seFreight.EditValue = _ro.freight;
            txtComments.EditValue = _ro.comments;
            lblStatus.Text = _ro.status?.ToString();
            UpdateTotals();

            // The data flag governs the lines, location, freight and Post. The metadata flag
            // further down governs the invoice number, bill date, comments and Save. Each group
            // follows its own flag.
            var dataReadOnly = _vm.IsReadOnlyForData;
            gvDetails.OptionsBehavior.Editable = !dataReadOnly;
            // Location also stays locked when the order itself refuses a location change.
            lkLocation.Properties.ReadOnly = dataReadOnly || !_ro.CanChangeLocation();
            seFreight.Properties.ReadOnly = dataReadOnly;
            txtProduct.Enabled = !dataReadOnly;
            btnAddProduct.Enabled = !dataReadOnly;
            btnDeleteLine.Enabled = !dataReadOnly;
            btnReceiveAll.Enabled = !dataReadOnly;
            btnPost.Enabled = !dataReadOnly;
            // Delete also needs the order to be already stored, so a new, unsaved order cannot be
            // deleted.
            btnDelete.Enabled = _vm.CanDelete() && !_vm.UnitOfWork.IsNewObject(_ro);

            txtInvoiceNumber.Properties.ReadOnly = _vm.IsReadOnlyForMetaData;
            deBillDate.Properties.ReadOnly = _vm.IsReadOnlyForMetaData;
            txtComments.Properties.ReadOnly = _vm.IsReadOnlyForMetaData;
            btnSave.Enabled = !_vm.IsReadOnlyForMetaData;

            colQtyAdjusted.Visible = _vm.ShowAdjustmentColumns;
            colActuallyReceived.Visible = _vm.ShowAdjustmentColumns;
        }

        private void UpdateTotals()
        {
            txtTotalItems.EditValue = _ro.getTotalItems();
            txtTotalAmount.EditValue = _ro.getTotalAmount();
        }

        /// <summary>Copies the header editors onto the order and ends any grid edit.</summary>
        private void PrepForAction()
        {
            // Ends an open cell edit so its value reaches the line before any check or save.
            gvDetails.CloseEditor();
            gvDetails.UpdateCurrentRow();
            // Only editable editors are copied, so locked fields keep the order's current values.
            if (!lkLocation.Properties.ReadOnly)
            {
                _ro.location = lkLocation.EditValue as ProductLocation;
            }
            if (!txtInvoiceNumber.Properties.ReadOnly)
            {
                _ro.invoiceNumber = txtInvoiceNumber.Text;
                _ro.billDate = deBillDate.EditValue is DateTime billDate ? billDate : DateTime.MinValue;
                _ro.comments = txtComments.Text;
            }
            if (!seFreight.Properties.ReadOnly)
            {
                // An empty freight editor is stored as 0.
                _ro.freight = Convert.ToDecimal(seFreight.EditValue ?? 0m);
            }
        }

        /// <summary>Tells what is wrong with the invoice number; true when it passes.</summary>
        private bool CheckInvoiceNumber()
        {
            // Each failing result gets its own message; any result not named below shows the
            // invoice number mask the vendor expects.
            var result = _vm.IsInvoiceNumberValid();
            if (result == ReceiveOrderInvoiceNumberValidationResult.Passed)
            {
                return true;
            }
            string message;
            switch (result)
            {
                case ReceiveOrderInvoiceNumberValidationResult.InvoiceNumberIsRequired:
                    message = "A vendor invoice number is required.";
                    break;
                case ReceiveOrderInvoiceNumberValidationResult.InvoiceNumberMustBeUnique:
                    message = "Another receive order already has this vendor invoice number.";
                    break;
                default:
                    message = Resources.ReceiveOrderFormInvoiceNumberValid + " " + _vm.InvoiceNumberMask;
                    break;
            }
            XtraMessageBox.Show(this, message, Resources.ReceiveOrderFormINValidTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Puts the cursor back on the field the user has to correct.
            txtInvoiceNumber.Focus();
            return false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PrepForAction();
            if (_ro.location == null)
            {
                XtraMessageBox.Show(this, "Please select a location.", Text);
                return;
            }
            // CheckInvoiceNumber runs only when CanSave does not pass; a false result, with its
            // message already shown, stops the save.
            if (_vm.CanSave() != CanSaveResult.Passed && !CheckInvoiceNumber())
            {
                return;
            }
            _vm.Save();
            // Redraws, because saving can change the order number, status and which fields stay
            // editable.
            UpdateFromViewModel();
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            PrepForAction();
            if (_ro.location == null)
            {
                XtraMessageBox.Show(this, "Please select a location.", Text);
                return;
            }
            // A post needs at least one line.
            if (!_ro.receivedOrderDetails.Any())
            {
                XtraMessageBox.Show(this, Resources.TransferDataDetailsNoValid, Text);
                return;
            }
            // Same rule as Save: the invoice check runs only when CanPost does not pass, and a
            // false result stops the post.
            if (_vm.CanPost() != CanPostResult.Passed && !CheckInvoiceNumber())
            {
                return;
            }
            if (XtraMessageBox.Show(this, Resources.ReceivedOrdersList_btSubmitClick_Are_you_sure, Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            _vm.PostAndSave();
            // Refreshes the grid as well as the header so the lines and the new read-only state
            // both show.
            gcDetails.RefreshDataSource();
            UpdateFromViewModel();
        }

        private void btnReceiveAll_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(this, Resources.ReceivedOrdersList_btnReceiveAll_Click_Are_you_sure, Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Closes any open cell editor before receiveAllProducts changes the lines under
                // it.
                gvDetails.CloseEditor();
                _ro.receiveAllProducts();
                gcDetails.RefreshDataSource();
                // Only the totals are recomputed; the header and editable state are unchanged by
                // this action.
                UpdateTotals();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(this, Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure_you_wish_to_delete_this_receive_order_, Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _vm.Delete();
                Close();
            }
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            AddProductToReceivedOrder(txtProduct.Text);
            // The field is cleared after each attempt, whether or not a product was found.
            txtProduct.Text = "";
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddProductToReceivedOrder(txtProduct.Text);
                txtProduct.Text = "";
                // Marks Enter as handled so the key goes no further once the product has been
                // added.
                e.Handled = true;
            }
        }

        /// <summary>Adds a line for the product with the typed style number, or focuses its line.</summary>
        private void AddProductToReceivedOrder(string styleNumber)
        {
            // Blank or whitespace-only input is ignored; other input is trimmed, so " AB12 " is
            // looked up as "AB12".
            if (string.IsNullOrWhiteSpace(styleNumber))
            {
                return;
            }
            var product = _ro.getProductByStyleNumber(styleNumber.Trim());
            if (product == null)
            {
                XtraMessageBox.Show(this, Resources.ReceiveOrderForm_AddProductToReceivedOrder_Product_not_found, Text);
                return;
            }
            // addNewDetail returns true when it added a line; the new row is then found and
            // focused by its style number.
            if (_ro.addNewDetail(product))
            {
                gcDetails.RefreshDataSource();
                gvDetails.FocusedRowHandle = GridHelper.GetRowHandleByColumnValue(gvDetails, "product.styleNumber", product.styleNumber);
            }
            else if (_ro.detailExistsInGrid(product.id))
            {
                // When the product already has a line, the user is told and that line is focused
                // instead. If addNewDetail refuses for any other reason, nothing is shown.
                XtraMessageBox.Show(this, Resources.ReceiveOrderForm_AddProductToReceivedOrder_The_Product_Already_Exists_in_the_Received_Order__please_edit_the_existing_record_, Text);
                gvDetails.FocusedRowHandle = GridHelper.GetRowHandleByColumnValue(gvDetails, "product.styleNumber", product.styleNumber);
            }
            UpdateTotals();
        }

        private void btnDeleteLine_Click(object sender, EventArgs e)
        {
            // With no focused row there is nothing to delete.
            if (gvDetails.FocusedRowHandle == GridControl.InvalidRowHandle)
            {
                return;
            }
            if (gvDetails.GetRow(gvDetails.FocusedRowHandle) is ReceivedOrderDetail detail)
            {
                _ro.receivedOrderDetails.Remove(detail);
                // Marks the line deleted in its session as well as removing it from the order's
                // collection.
                detail.Delete();
                gcDetails.RefreshDataSource();
                UpdateTotals();
            }
        }

        private void gvDetails_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (gvDetails.GetRow(e.RowHandle) is ReceivedOrderDetail detail)
            {
                // Recomputes the line total after any cell change, e.g. cost 2.50 × received 4
                // gives 10.00.
                detail.total = detail.cost * detail.qtyreceived;
            }
            // Runs even when the row is not a ReceivedOrderDetail, so the header totals always
            // follow the grid.
            UpdateTotals();
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
