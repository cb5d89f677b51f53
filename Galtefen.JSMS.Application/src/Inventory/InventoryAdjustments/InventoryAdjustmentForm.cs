/*
 * Edits one inventory adjustment inside a single unit of work that lives as long as the form.
 * LoadExisting, if called before the form loads, fetches the adjustment by key; otherwise Load
 * creates a new regular adjustment. ShowAdjustment copies the adjustment onto the editors and
 * turns editing on or off from CanAddDetails. PrepForAction copies the editors back and
 * recalculates the totals before any save or post. Save then commits, while Post first passes
 * CheckIfCanPost and a confirmation, then posts and commits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryAdjustments
{
    /// <summary>
    /// One inventory adjustment: its number, type, location, comments and lines (product and the
    /// quantity changes). A draft takes lines and is posted (ProductInventoryAdjustment.Post), which
    /// books its stock change; a posted one is read only. Without LoadExisting it makes a new
    /// regular adjustment.
    /// </summary>
    public partial class InventoryAdjustmentForm : BaseForm
    {
        private readonly AppSession _appSession;
        /// <summary>
        /// The adjustment, its lines, the products and the locations all come from this one unit of
        /// work. That lets them be assigned to one another, and a single CommitChanges writes them
        /// together.
        /// </summary>
        private readonly UnitOfWork _uow;
        private ProductInventoryAdjustment _adjustment;

        public InventoryAdjustmentForm(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            _uow = _appSession.BeginUnitOfWork();
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form is shown, because Load creates a new adjustment only when
        /// _adjustment is still null. An id with no matching row also leaves it null, so a new
        /// adjustment is made instead.
        /// </summary>
        public void LoadExisting(int id)
        {
            _adjustment = _uow.GetObjectByKey<ProductInventoryAdjustment>(id);
        }

        private void InventoryAdjustmentForm_Load(object sender, EventArgs e)
        {
            if (_adjustment == null)
            {
                _adjustment = ProductInventoryAdjustment.CreateNew(_uow, _appSession, ProductInventoryAdjustmentType.RegularAdjustment);
            }
            // Locations are read from the same unit of work, so the one picked in the lookup can
            // be assigned straight onto the adjustment.
            lkLocation.Properties.DataSource = _uow.Query<ProductLocation>().OrderBy(l => l.description).ToList();
            gcDetails.DataSource = _adjustment.Details;
            ShowAdjustment();
        }

        private void ShowAdjustment()
        {
            txtNumber.EditValue = _adjustment.Number;
            txtType.EditValue = _adjustment.Type.ToString();
            // A posted adjustment shows its posting date, e.g. "Posted " followed by PostedDate;
            // otherwise the Status value is shown as text.
            txtStatus.EditValue = _adjustment.IsPosted ? "Posted " + _adjustment.PostedDate : _adjustment.Status.ToString();
            lkLocation.EditValue = _adjustment.ProductLocation;
            txtComments.EditValue = _adjustment.comments;
            txtTotals.EditValue = $"In {_adjustment.TotalQtyIn}  Out {_adjustment.TotalQtyOut}  Cost {_adjustment.TotalCost:N2}";

            // This one answer drives every editor and button, so when CanAddDetails is false the
            // form becomes read only and Save and Post are disabled together.
            var editable = _adjustment.CanAddDetails();
            lkLocation.Properties.ReadOnly = !editable;
            txtComments.Properties.ReadOnly = !editable;
            gvDetails.OptionsBehavior.Editable = editable;
            txtStyleNumber.Enabled = editable;
            btnAdd.Enabled = editable;
            btnRemove.Enabled = editable;
            btnSave.Enabled = editable;
            btnPost.Enabled = editable;
        }

        /// <summary>Copies the editors onto the adjustment.</summary>
        private void PrepForAction()
        {
            // CloseEditor and UpdateCurrentRow push a value still being typed in a grid cell into
            // its line, so the recalculated totals include that last edit.
            gvDetails.CloseEditor();
            gvDetails.UpdateCurrentRow();
            _adjustment.ProductLocation = lkLocation.EditValue as ProductLocation;
            _adjustment.comments = txtComments.Text;
            _adjustment.CalculateTotals();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The match is exact on the trimmed style number; if several products share it, the
            // first one returned is used.
            var product = _uow.Query<Business.Model.Product>().FirstOrDefault(p => p.styleNumber == txtStyleNumber.Text.Trim());
            if (product == null)
            {
                XtraMessageBox.Show(this, Properties.Resources.ReceiveOrderForm_AddProductToReceivedOrder_Product_not_found, Text);
                return;
            }
            // The spin value becomes the line's on-hand change only, e.g. Qty -3 gives
            // QtyOnHandAdjustment -3. Convert.ToInt32 rounds a decimal to the nearest integer,
            // with halves going to even.
            _adjustment.Details.Add(new ProductInventoryAdjustmentDetail(_uow)
            {
                Product = product,
                QtyOnHandAdjustment = Convert.ToInt32(seQty.Value)
            });
            gcDetails.RefreshDataSource();
            txtStyleNumber.Text = "";
            PrepForAction();
            ShowAdjustment();
        }

        private void txtStyleNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the style number box adds the line as the Add button would; Handled
                // stops the key from being processed further.
                btnAdd_Click(sender, e);
                e.Handled = true;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (gvDetails.GetFocusedRow() is ProductInventoryAdjustmentDetail detail)
            {
                _adjustment.Details.Remove(detail);
                // Removing the line from Details only unlinks it; Delete marks it deleted in the
                // unit of work, so the next commit removes its row.
                detail.Delete();
                gcDetails.RefreshDataSource();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PrepForAction();
            _uow.CommitChanges();
            ShowAdjustment();
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            PrepForAction();
            // Item1 says whether posting is allowed and Item2 gives the reason when it is not. In
            // that case the message is shown and nothing is posted or committed.
            var check = _adjustment.CheckIfCanPost();
            if (!check.Item1)
            {
                XtraMessageBox.Show(this, check.Item2, Text);
                return;
            }
            if (XtraMessageBox.Show(this, "Post this adjustment? Its stock changes are booked and it can no longer be changed.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Post's changes stay in the unit of work until CommitChanges writes them. Afterwards
            // the grid and editors are refreshed to show the posted state.
            _adjustment.Post();
            _uow.CommitChanges();
            gcDetails.RefreshDataSource();
            ShowAdjustment();
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
