/*
 * Builds, shows and saves one return to a vendor, kept in a ReceivedOrder, inside a unit of work
 * that the form opens in its constructor. The caller must call CreateNewReceiveOrder or
 * LoadExisting before showing the form, because the Load handler binds the grid to `_ro` and reads
 * it right away. Each button handler first moves pending edits from the screen into `_ro` with
 * PrepForAction, then changes the order, commits it through SaveReturn, and redraws with
 * ShowOrder. ShowOrder decides from the order's state which fields and buttons stay enabled. Grid
 * edits and line adds or removals update the totals straight away, but they reach the database
 * only on the next save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application
{
    /// <summary>
    /// A return of goods to a vendor (a received order of type RTV): the vendor, the location the
    /// goods leave, the vendor's reference, comments and the lines with the quantity returned.
    /// Returning from a damaged-pieces location makes a damaged return (its number ends in -D).
    /// Prefill lists everything on hand in the location. Submit takes the quantities out of stock
    /// (ReceivedOrder.GetCurrentImpact); Void cancels a return.
    /// </summary>
    public partial class ReturnToVendorForm2 : BaseForm
    {
        /// <summary>
        /// Cast to the concrete session type; any other IAppSession implementation throws
        /// InvalidCastException here.
        /// </summary>
        private readonly AppSession _appSession;
        /// <summary>
        /// One unit of work lives as long as the form. Every load, add, delete and commit on the
        /// return goes through it.
        /// </summary>
        private readonly UnitOfWork _uow;
        /// <summary>
        /// Null until CreateNewReceiveOrder or LoadExisting runs.
        /// </summary>
        private ReceivedOrder _ro;

        public ReturnToVendorForm2(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            _uow = _appSession.BeginUnitOfWork();
            InitializeComponent();
        }

        /// <summary>Starts a return to the vendor from the location, listing the location's stock when prefill is set.</summary>
        public void CreateNewReceiveOrder(int vendorId, int locationId, bool prefill)
        {
            _ro = new ReceivedOrder(_uow)
            {
                type = ReceivedOrderType.ReturnToVendor,
                status = ReceivedOrderStatus.Open,
                billDate = DateTime.Today
            };
            _ro.assignVendor(vendorId);
            _ro.assignLocation(locationId);
            // A missing location falls through to Regular, as does any location that is not a
            // damaged-pieces one.
            _ro.rtvType = _ro.location != null && _ro.location.IsDamagedPieces() ? ReceivedOrderRtvType.Damaged : ReceivedOrderRtvType.Regular;
            // Prefill needs a location to list stock from, so it is skipped when none was
            // assigned.
            if (prefill && _ro.location != null)
            {
                _ro.prefillRTVDetails();
            }
            // Runs with or without prefill, so an empty new return also starts with computed
            // totals.
            _ro.CalculateTotals();
        }

        public void LoadExisting(int id)
        {
            // The order is loaded into this form's own unit of work, so later edits and commits
            // act on this instance.
            _ro = _uow.GetObjectByKey<ReceivedOrder>(id);
        }

        private void ReturnToVendorForm2_Load(object sender, EventArgs e)
        {
            // The grid is bound straight to the detail collection, so cell edits write into the
            // ReceivedOrderDetail objects themselves.
            gcDetails.DataSource = _ro.receivedOrderDetails;
            ShowOrder();
        }

        private void ShowOrder()
        {
            txtRTVNumber.EditValue = _ro.roNumber;
            txtVendor.EditValue = _ro.vendor?.name;
            txtLocation.EditValue = _ro.location?.description;
            txtRtvType.EditValue = _ro.rtvType == ReceivedOrderRtvType.Damaged ? Resources.ReturnToVendorDamagedPieces : Resources.ReturnToVendorNormal;
            txtInvoiceNumber.EditValue = _ro.invoiceNumber;
            txtComments.EditValue = _ro.comments;
            // Voided takes precedence over submitted, and submitted over the plain status.
            txtStatus.EditValue = _ro.isVoided ? "Voided" : _ro.isSubmitted ? "Submitted " + _ro.SubmittedDate : _ro.status?.ToString();
            UpdateTotals();

            // One flag locks the header fields, the grid and the line buttons together. Submit and
            // Void follow their own rules.
            var editable = _ro.CanEdit();
            gvDetails.OptionsBehavior.Editable = editable;
            txtInvoiceNumber.Properties.ReadOnly = !editable;
            txtComments.Properties.ReadOnly = !editable;
            txtStyleNumber.Enabled = editable;
            btnAdd.Enabled = editable;
            btnRemove.Enabled = editable;
            btnSave.Enabled = editable;
            btnSubmit.Enabled = _ro.canSubmit();
            // A return that has never been committed cannot be voided.
            btnVoid.Enabled = _ro.canVoid() && !_uow.IsNewObject(_ro);
        }

        private void UpdateTotals()
        {
            // Both totals are taken from qtyordered, e.g. lines of 2 × 5.00 and 1 × 3.00 give a
            // qty of 3 and a cost of 13.00.
            txtTotalQty.EditValue = _ro.receivedOrderDetails.Sum(d => d.qtyordered);
            txtTotalCost.EditValue = _ro.receivedOrderDetails.Sum(d => d.qtyordered * d.cost);
        }

        private void PrepForAction()
        {
            // Closing the editor and updating the row pushes a cell still being typed into its
            // detail object; without this, the last edit would be missed by the save or by the
            // quantity check.
            gvDetails.CloseEditor();
            gvDetails.UpdateCurrentRow();
            // Header text is copied back only while the return is editable, so a locked return
            // keeps its stored values.
            if (_ro.CanEdit())
            {
                _ro.invoiceNumber = txtInvoiceNumber.Text;
                _ro.comments = txtComments.Text;
            }
        }

        /// <summary>Commits the return; the first save gives it its number.</summary>
        private void SaveReturn()
        {
            // WillSave runs before the first commit. setRONumber2 runs only after that commit, and
            // the second commit stores what it set.
            _ro.WillSave();
            _uow.CommitChanges();
            _ro.setRONumber2(_ro.rtvType == ReceivedOrderRtvType.Damaged);
            _uow.CommitChanges();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PrepForAction();
            SaveReturn();
            ShowOrder();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            PrepForAction();
            // Refuses to submit a return with no lines or with any line whose quantity is zero or
            // negative.
            if (!_ro.receivedOrderDetails.Any() || _ro.receivedOrderDetails.Any(d => d.qtyordered <= 0))
            {
                XtraMessageBox.Show(this, Resources.TransferDataDetailsNoValid, Text);
                return;
            }
            if (XtraMessageBox.Show(this, Resources.ReceivedOrdersList_btSubmitClick_Are_you_sure, Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // What is listed is what leaves: the returned quantity is the listed one.
            _ro.receiveAllProducts();
            // The submitted flags and the Sent status are set before SaveReturn, so they are
            // committed in the same save.
            _ro.isSubmitted = true;
            _ro.SubmittedDate = DateTime.Now;
            _ro.status = ReceivedOrderStatus.Sent;
            SaveReturn();
            // Refreshes the grid so it shows the detail values as they stand after submit.
            gcDetails.RefreshDataSource();
            ShowOrder();
        }

        private void btnVoid_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(this, Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure_you_wish_to_delete_this_rtv, Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Voiding is committed immediately, with no PrepForAction, so unsaved header edits are
            // not written.
            _ro.isVoided = true;
            _ro.status = ReceivedOrderStatus.Cancelled;
            SaveReturn();
            ShowOrder();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The style number is trimmed before lookup; a null result means no matching product.
            var product = _ro.getProductByStyleNumber(txtStyleNumber.Text.Trim());
            if (product == null)
            {
                XtraMessageBox.Show(this, Resources.ReceiveOrderForm_AddProductToReceivedOrder_Product_not_found, Text);
                return;
            }
            // A false result means the line was not added, and the user is told to edit the
            // existing row instead.
            if (!_ro.addNewDetail(product, Convert.ToInt32(seQty.Value)))
            {
                XtraMessageBox.Show(this, Resources.ReceiveOrderForm_AddProductToReceivedOrder_The_Product_Already_Exists_in_the_Received_Order__please_edit_the_existing_record_, Text);
            }
            // The style box is cleared whether or not the add succeeded.
            txtStyleNumber.Text = "";
            gcDetails.RefreshDataSource();
            UpdateTotals();
        }

        private void txtStyleNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the style box acts like the Add button. Handled stops the key from
                // being processed further.
                btnAdd_Click(sender, e);
                e.Handled = true;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Does nothing when the focused row is not a detail line, e.g. when the grid is empty.
            if (gvDetails.GetFocusedRow() is ReceivedOrderDetail detail)
            {
                // The line is taken out of the bound collection and deleted in the unit of work;
                // the next commit stores the deletion.
                _ro.receivedOrderDetails.Remove(detail);
                detail.Delete();
                gcDetails.RefreshDataSource();
                UpdateTotals();
            }
        }

        private void gvDetails_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (gvDetails.GetRow(e.RowHandle) is ReceivedOrderDetail detail)
            {
                // Keeps qtyreceived equal to the returned quantity and recomputes the line total,
                // e.g. 3 at 4.50 gives 13.50.
                detail.qtyreceived = detail.qtyordered;
                detail.total = detail.cost * detail.qtyordered;
            }
            UpdateTotals();
        }

        /// <summary>
        /// Closing does not commit, so changes not yet saved stay uncommitted.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
