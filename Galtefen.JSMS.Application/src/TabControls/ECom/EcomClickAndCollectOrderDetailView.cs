/*
 * The form only shows EComClickAndCollectOrderDetailViewModel's state. The constructor binds the
 * grid, its two cell lookups and the reserved-location box to collections the view model owns, and
 * each button passes a step to that view model. After LoadOrderWithId, a focused-row change or a
 * RefreshViews event, RefreshButtons copies the view model's flags and selected-item fields onto
 * the controls. Closing the form disposes the view model.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.ECom
{
    /// <summary>
    /// One click-and-collect order of the eCom tab: its lines, where each was picked from and how
    /// it is fulfilled, and the steps of the order (begin processing, ready for pickup, picked up,
    /// cancel, receipt) through EComClickAndCollectOrderDetailViewModel, which enables each step.
    /// </summary>
    public partial class EcomClickAndCollectOrderDetailView : XtraForm
    {
        private readonly EComClickAndCollectOrderDetailViewModel _viewModel;

        public EcomClickAndCollectOrderDetailView()
        {
            InitializeComponent();
            _viewModel = new EComClickAndCollectOrderDetailViewModel(ServiceLocator.Resolve<IAppSession>());
            // The step buttons below never call RefreshButtons themselves, so after a step the
            // controls change only if the view model raises RefreshViews.
            _viewModel.RefreshViews += (s, e) => RefreshButtons();
            // These bindings are made once and never reassigned, so the controls always show
            // whatever these collection objects hold.
            riFulfillmentType.DataSource = _viewModel.FulfillmentTypes;
            riPickedFrom.DataSource = _viewModel.PickedFromLocations;
            leReservedLocation.Properties.DataSource = _viewModel.ProductLocations;
            gcDetails.DataSource = _viewModel.Details;
        }

        public async Task LoadOrderWithId(int id)
        {
            // With no order loaded, the caption and label keep their old text and only the buttons
            // are refreshed.
            await _viewModel.LoadOrderWithId(id);
            var order = _viewModel.EComOrder;
            if (order != null)
            {
                Text = "Order " + order.OrderNumber;
                // A null Customer gives an empty middle field, so the label reads as order number
                // and state with a wider gap.
                lblOrder.Text = string.Format("Order {0}   {1}   {2}", order.OrderNumber, order.Customer?.fullName, order.State);
                // Passing the focused row right after loading fills the product picture and label
                // before any row change happens.
                await _viewModel.FocusedFulfillmentChangedTo(gvDetails.GetFocusedRow() as EComClickAndCollectOrderDetailFulfillmentViewModel);
            }
            RefreshButtons();
        }

        private void RefreshButtons()
        {
            sbBeginProcessing.Enabled = _viewModel.CanBeginProcessing;
            sbReadyForPickup.Enabled = _viewModel.CanSetReadyForPickup;
            sbPickedUp.Enabled = _viewModel.CanPickup;
            sbReceipt.Enabled = _viewModel.CanReceipt;
            sbCancelOrder.Enabled = _viewModel.CanCancel;
            sbSave.Enabled = _viewModel.CanSave;
            // Comparing to true turns a null order into false, so the box is disabled until an
            // order is loaded.
            leReservedLocation.Enabled = _viewModel.EComOrder?.CanChangeReserveLocation() == true;
            if (_viewModel.EComOrder != null) leReservedLocation.EditValue = _viewModel.ReservedLocationId;
            peProduct.Image = _viewModel.SelectedItemPicture;
            lblProduct.Text = _viewModel.SelectedItemStyleNumber + " " + _viewModel.SelectedItemTitle;
            // Redraws the grid so totals and values changed in the view model are shown.
            gcDetails.RefreshDataSource();
        }

        private async void gvDetails_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // GetRow gives null for a handle with no row, and the cast gives null for any other
            // row type, so the view model can receive null.
            await _viewModel.FocusedFulfillmentChangedTo(gvDetails.GetRow(e.FocusedRowHandle) as EComClickAndCollectOrderDetailFulfillmentViewModel);
            RefreshButtons();
        }

        // The location the order's items are reserved in while it is processed (the order's ReservedLocation).
        private void leReservedLocation_EditValueChanged(object sender, EventArgs e)
        {
            if (_viewModel.EComOrder == null) return;
            // A cleared box, or a value that is not an int, sets the reserved location to null.
            _viewModel.ReservedLocationId = leReservedLocation.EditValue as int?;
        }

        private void gvDetails_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            var (isValid, message) = _viewModel.ValidateRow(e.Row as EComClickAndCollectOrderDetailFulfillmentViewModel);
            e.Valid = isValid;
            e.ErrorText = message;
            // Totals are recalculated even when the row fails validation.
            _viewModel.CalculateTotals();
        }

        private async void sbBeginProcessing_Click(object sender, EventArgs e) => await _viewModel.BeginProcessing(this);

        private async void sbReadyForPickup_Click(object sender, EventArgs e) => await _viewModel.SetReadyForPickup(this);

        private async void sbPickedUp_Click(object sender, EventArgs e) => await _viewModel.SetPickedUp(this);

        private async void sbCancelOrder_Click(object sender, EventArgs e) => await _viewModel.SetCancelled(this);

        private void sbReceipt_Click(object sender, EventArgs e) => _viewModel.ShowReceipt(this);

        private async void sbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited into its row; otherwise that value would be
            // missing from the save.
            gvDetails.CloseEditor();
            await _viewModel.SaveAndCloseRequested();
            // Setting DialogResult closes the modal form, and only after the save has finished
            // without throwing.
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _viewModel.Dispose();
            base.OnFormClosed(e);
        }
    }
}
