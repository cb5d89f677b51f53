/*
 * Shows a stock transfer received from another store so the user can record what arrived. A grid,
 * bound through bsRo, lists the order's detail rows, and read-only header boxes show totals and
 * reference values copied from the order. The view model owns the order, its unit of work and the
 * permission flags; the form reaches them through _ro and _uow and redraws itself whenever the
 * view model raises PropertyChanged. Cell edits recompute the row total and the header totals.
 * Submitting requires a comment when any received quantity differs from the quantity sent, then
 * passes the view model to ReceiveTransferForm; void and undo-void commit flag changes and close
 * the form.
 */
using Galtefen.JSMS.Business.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.Inventory.InventoryAdjustments;
using Galtefen.JSMS.Application.Inventory.ReceiveOrder;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;

namespace Galtefen.JSMS.Application.Inventory.StoreTransfer
{
    /// <summary>
    /// Screen for receiving goods sent from another store. Most state lives in the view model; the
    /// form mirrors it and edits the order object exposed through _ro.
    /// </summary>
    public class ReceivedStoreTransferForm : BaseForm
    {
        /// <summary>
        /// Set once in the constructor and never replaced; it supplies the order, the unit of work,
        /// the enable flags and the linked adjustment.
        /// </summary>
        private readonly ReceivedStoreTransferFormViewModel _vm;
        /// <summary>
        /// The constructor casts the IAppSession to AppSession, so passing another implementation
        /// throws InvalidCastException there. The session is only read by GetReport.
        /// </summary>
        private AppSession _currentSession;
        private InterStoreTransferService _service;
        /// <summary>
        /// Becomes true the first time btnSubmit_ItemClick attaches the not-blank rule to
        /// txtComments. Nothing in this class resets it.
        /// </summary>
        private bool addRequired;
        private const string ERRORNOTINTEGER = "There is a decimal value in the grid where there should be an integer. Please Correct.";
        private const string ERRORNEGATIVE = "There is a negative value in the grid. Please Correct.";
        private List<string> errorList = new List<string>();

        /// <summary>
        /// Handed to the report constructor in GetReport together with the order id.
        /// </summary>
        private List<InterStoreTransferStoreDto> _stores;

        /// <summary>
        /// Holds the designer components that take a container, such as the bar manager and
        /// validation provider; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl ProductDetailViewConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarButtonItem btnReceiveAll;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.Xpo.XPCollection xpLocation;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn colqtyordered;
        private DevExpress.XtraGrid.Columns.GridColumn colqtyreceived;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn coltotal;
        private DevExpress.XtraEditors.LookUpEdit lkLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit txtTotalItemsSent;
        private DevExpress.XtraEditors.TextEdit txtTrackingNumber;
        private DevExpress.XtraEditors.TextEdit txtTotalAmount;
        private DevExpress.XtraEditors.TextEdit txtTotalItemsReceived;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraGrid.Columns.GridColumn colcost;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.TextEdit txtTransferNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnReceiveTransfer;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnExportToExcel;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem btnVoid;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.MemoEdit txtComments;
        private DevExpress.XtraEditors.TextEdit txtTotalValueSent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit txtReceived;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraEditors.TextEdit txtSendingStore;
        private DevExpress.Xpo.XPBindingSource bsRo;
        private DevExpress.Xpo.XPBindingSource xpBindingSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyAdjusted;
        private DevExpress.XtraGrid.Columns.GridColumn colNetReceipt;
        private DevExpress.XtraEditors.HyperlinkLabelControl adjustmentHyperLink;

        /// <summary>
        /// This is evaluated on every access, so it always returns the view model's current order.
        /// bsRo, however, keeps the object it was given in the Load handler.
        /// </summary>
        private ReceivedOrder _ro => _vm.StoreTransferOrder;
        /// <summary>
        /// Void and undo-void commit through this unit of work, and xpLocation resolves its session
        /// to the same one.
        /// </summary>
        private DevExpress.Xpo.UnitOfWork _uow => _vm.UnitOfWork;

        /// <summary>
        /// This only stores dependencies and builds the controls. Data binding and loading wait for
        /// the Load event.
        /// </summary>
        public ReceivedStoreTransferForm(IAppSession appSession, ReceivedStoreTransferFormViewModel vm)
        {
            _vm = vm;
            _currentSession = (AppSession)appSession;
            InitializeComponent();
        }

        private async void ReceivedStoreTransferForm_Load(object sender, EventArgs e)
        {
            // The grid's source is set before the async initialisation, so the grid is bound while
            // the view model finishes loading.
            bsRo.DataSource = _vm.StoreTransferOrder;
            // The binding source holds a single order, and DataMember moves the grid down to that
            // order's detail collection, so each grid row is one ReceivedOrderDetail.
            gcDetails.DataMember = nameof(ReceivedOrder.receivedOrderDetails);

            // While this await is pending, control goes back to the message loop, so the form can
            // be painted and used before the view model has finished.
            await _vm.InitializeAfterLoad();

            // The editor bindings are created only after InitializeAfterLoad has completed.
            BindingHelper.BindTo(lkLocation, nameof(lkLocation.EditValue), bsRo, nameof(ReceivedOrder.location));
            BindingHelper.BindTo(txtComments, nameof(txtComments.EditValue), bsRo, nameof(ReceivedOrder.comments));

            // Any view model property change refreshes the whole screen, so UpdateFromViewModel
            // has to be cheap and safe to repeat.
            _vm.PropertyChanged += (o, args) =>
            {
                UpdateFromViewModel();
            };

            // Called once directly because the view model may raise no change after the handler is
            // subscribed.
            UpdateFromViewModel();
        }

        /// <summary>
        /// Copies the order totals and header values into the read-only boxes. It also sets column
        /// visibility and which buttons and editors are enabled, from the view model's flags.
        /// </summary>
        public void UpdateFromViewModel()
        {
            // The header boxes are overwritten on every refresh. They are read-only in the
            // designer, so nothing the user typed is lost.
            txtTotalValueSent.EditValue = _ro.TotalCostOrdered;
            txtTotalItemsSent.EditValue = _ro.TotalQtyOrdered;
            txtTotalItemsReceived.EditValue = _ro.totalQty;
            txtTotalAmount.EditValue = _ro.TotalCost;
            txtTrackingNumber.EditValue = _ro.ShippingTrackingNumber;
            txtTransferNumber.EditValue = _ro.roNumber;
            txtSendingStore.EditValue = _ro.RefStoreInternationalId;
            txtReceived.EditValue = _ro.SubmittedDate;

            // Columns are found by field name and null-checked, so a missing column is skipped
            // rather than throwing. Cost and total show or hide together.
            var totalColumn = gvDetails.Columns.FirstOrDefault(x => x.FieldName == "total");
            if (totalColumn != null)
            {
                totalColumn.Visible = _vm.IsCostVisible;
            }

            var costColumn = gvDetails.Columns.FirstOrDefault(x => x.FieldName == "cost");
            if (costColumn != null)
            {
                costColumn.Visible = _vm.IsCostVisible;
            }
            
            // These columns show the detail fields QtyAdjusted and ActuallyReceived. Both are
            // read-only in the designer.
            colQtyAdjusted.Visible = _vm.ShowAdjustmentColumns;
            colNetReceipt.Visible = _vm.ShowAdjustmentColumns;
            // btnReceiveTransfer is the Submit button; its click runs btnSubmit_ItemClick.
            btnReceiveTransfer.Enabled = _vm.CanSubmit;

            btnSave.Enabled = _vm.CanSave;
            btnAdd.Enabled = _vm.CanEdit;
            btnDel.Enabled = _vm.CanEdit;
            // When CanEdit is false the grid, the product entry box, the comments and the location
            // all become read-only together.
            gvDetails.OptionsBehavior.Editable = _vm.CanEdit;
            barEditItem1.Enabled = _vm.CanEdit;
            txtComments.ReadOnly = !_vm.CanEdit;
            lkLocation.ReadOnly = !_vm.CanEdit;

            // For example, an adjustment whose Number is 42 makes the link read "Adjustment: 42".
            if (_vm.Adjustment != null)
            {
                adjustmentHyperLink.Visible = true;
                adjustmentHyperLink.Text = "Adjustment: " + _vm.Adjustment.Number;
            }
            else
            {
                adjustmentHyperLink.Visible = false;
            }

            // btnReceiveAll's click handler is barButtonItem2_ItemClick, which also asks for
            // confirmation before acting.
            btnReceiveAll.Enabled = _vm.CanReceiveAll;
        }

        /// <summary>
        /// This only forwards the id. The screen changes only if the view model then raises
        /// PropertyChanged.
        /// </summary>
        public void LoadExisting(int id)
        {
            _vm.LoadExisting(id);
        }

        /// <summary>
        /// The designer attaches this handler to btnReceiveAll's ItemClick. No event of
        /// barButtonItem2 is wired to it.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Receive All asks for confirmation before it overwrites received quantities. If every
            // row now matches what was sent, any leftover comment error is cleared.
            if (ConfirmAction(Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure,
                        Resources.ReceivedOrdersList_btnReceiveAll_Click_Are_you_sure))
            {
                _ro.receiveAllProducts();
                if (!ThereAreDifferences())
                {
                    dxValidationProvider1.RemoveControlError(txtComments);
                }
            }
        }

        /// <summary>
        /// The receive-all handler registered in the designer for btnReceiveAll leads to
        /// barButtonItem2_ItemClick, while this one is wired to btnSave.
        /// </summary>
        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The open cell editor is closed and the row committed first, so a value still being
            // typed is part of the save.
            gvDetails.CloseEditor();
            gvDetails.UpdateCurrentRow();
            EndEdit();
            // Saving itself is left to the view model. Comments reach the order through the
            // binding ended by EndEdit, not through SaveAll.
            _vm.Save();
        }

        /// <summary>Ends the edit in progress on the editors bound to the order.</summary>
        private void EndEdit()
        {
            // EndCurrentEdit pushes values still pending in the bound editors, lkLocation and
            // txtComments, into the ReceivedOrder held by bsRo.
            BindingContext[bsRo].EndCurrentEdit();
        }

        /// <summary>
        /// Called from SaveStatus before the unit of work commits. A non-empty comment box replaces
        /// the stored comment.
        /// </summary>
        protected void SaveAll()
        {
            // Blank text never overwrites comments already stored on the order.
            if (!string.IsNullOrEmpty(txtComments.Text))
            {
                _ro.comments = txtComments.Text;
            }
        }

        private void gvDetails_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // This handler sets the caption and exception mode for invalid cell input.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
            e.WindowCaption = "Invalid Value has been Entered. Please correct it or press ESC to abandon your changes.";
        }

        private void gcDetails_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                //event triggered by navigation between columns
                //check if we are in editing mode
                if (gvDetails.IsEditing)
                {
                    //close editor to commit current cell value
                    gvDetails.CloseEditor();
                }

                // Tab on the last visible column moves to the next row. Focus then always lands on
                // the last visible column, so Tab steps row by row through that column instead of
                // across cells.
                if (gvDetails.FocusedColumn == gvDetails.VisibleColumns[gvDetails.VisibleColumns.Count - 1])
                {
                    // For example, Tab in the last visible column of row 3 moves focus to row 4,
                    // still in that column.
                    gvDetails.FocusedRowHandle = gvDetails.FocusedRowHandle + 1;
                }

                gvDetails.FocusedColumn = gvDetails.VisibleColumns[gvDetails.VisibleColumns.Count - 1];

                // Marking the key handled stops the grid's own Tab navigation from also running.
                e.Handled = true;
            }
        }

        private void xpVendor_ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            // The location list resolves into the view model's unit of work. The lookup stores the
            // object itself (ValueMember "This"), so the chosen location must belong to the same
            // session as the order.
            e.Session = _vm.UnitOfWork;
        }

        /// <summary>
        /// This runs while the cell is being edited, before the value is committed, so e.Value
        /// holds the pending value. gvDetails_CellValueChanged repeats the same row update after
        /// the commit.
        /// </summary>
        private void gvDetails_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int qtyreceived;
            decimal cost;
            // Integer parsing is tried first, so a whole number typed into the cost column takes
            // the first branch. Decimal parsing runs only for values that are not integers.
            if (int.TryParse(e.Value.ToString(), out qtyreceived))
            {
                if (e.Column.Name == "colqtyreceived")
                {
                    // GetRow returns the object behind the row handle; the as cast yields null for
                    // anything other than a ReceivedOrderDetail.
                    var rod = gvDetails.GetRow(e.RowHandle) as ReceivedOrderDetail;
                    rod.qtyreceived = qtyreceived;
                    // The line total is cost times received quantity. For example, a cost of 2.50
                    // and 4 received gives 10.00.
                    rod.total = rod.cost * Convert.ToInt32(qtyreceived);
                }

                // In this branch the typed integer is not written to cost; the total is recomputed
                // from the cost already stored on the row.
                if (e.Column.Name == "colcost")
                {
                    var rod = gvDetails.GetRow(e.RowHandle) as ReceivedOrderDetail;
                    rod.total = rod.cost * rod.qtyreceived;
                }
            }
            else if (decimal.TryParse(e.Value.ToString(), out cost))
            {
                // Only text that fails integer parsing gets here. For example, "2.75" sets cost to
                // 2.75, and with 4 received the total becomes 11.00.
                if (e.Column.Name == "colcost")
                {
                    var rod = gvDetails.GetRow(e.RowHandle) as ReceivedOrderDetail;
                    rod.cost = cost;
                    rod.total = rod.cost * rod.qtyreceived;
                }
            }

            // The header totals are recalculated from the whole order after every change, not
            // adjusted by a difference.
            txtTotalAmount.EditValue = _ro.getTotalAmount();
            txtTotalItemsReceived.EditValue = _ro.getTotalItems();
        }

        /// <summary>
        /// This box sits in barEditItem1, which the designer sets to Visibility Never, so it
        /// appears only if that setting is changed.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // sender is the editor instance created from the repository item, so its Text holds
            // what was typed into the status bar box.
            var be = (DevExpress.XtraEditors.TextEdit)sender;
            AddProductToReceivedOrder(be.Text.ToString());
            // The entry box is cleared after each attempt, whether or not a row was added.
            be.Text = "";
        }

        /// <summary>
        /// p is a style number. The order does both the lookup and the add through its own methods.
        /// </summary>
        private void AddProductToReceivedOrder(string p)
        {
            // The style number is looked up first so an unknown product is reported before any add
            // is tried.
            var product = _ro.getProductByStyleNumber(p);
            if (product == null)
            {
                // Nothing is added and the entry text is still cleared by the caller.
                XtraMessageBox.Show(Resources.ReceiveOrderForm_AddProductToReceivedOrder_Product_not_found);
                return;
            }

            // When the add is refused and the product is already on the order, the existing row is
            // focused so the user edits it instead.
            if (!_ro.addNewDetail(p))
            {
                // If the add is refused for any other reason, no message is shown and focus does
                // not move.
                if (_ro.detailExistsInGrid(product.id))
                {
                    // The grid is focused before the message box, so focus goes back to it when
                    // the box closes.
                    gvDetails.Focus();
                    XtraMessageBox.Show(Resources.ReceiveOrderForm_AddProductToReceivedOrder_The_Product_Already_Exists_in_the_Received_Order__please_edit_the_existing_record_);
                    // The row is found by its product.styleNumber column value, which matches the
                    // product that was just looked up.
                    gvDetails.FocusedRowHandle = GridHelper.GetRowHandleByColumnValue(gvDetails, "product.styleNumber", product.styleNumber);
                }
            }
        }

        /// <summary>
        /// Enter follows the same path as pressing the editor button. Handled keeps the key from
        /// being processed further.
        /// </summary>
        private void repositoryItemButtonEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddProductToReceivedOrder(((DevExpress.XtraEditors.TextEdit)sender).Text);
                ((DevExpress.XtraEditors.TextEdit)sender).Text = "";
                e.Handled = true;
            }
        }

        /// <summary>
        /// This runs after the cell value is committed. It also rechecks differences, so the
        /// comment error can clear as soon as the quantities match.
        /// </summary>
        private void gvDetails_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int qtyreceived;
            decimal cost;
            if (int.TryParse(e.Value.ToString(), out qtyreceived))
            {
                if (e.Column.Name == "colqtyreceived")
                {
                    var rod = gvDetails.GetRow(e.RowHandle) as ReceivedOrderDetail;
                    rod.qtyreceived = qtyreceived;
                    // For example, 12 received at a cost of 1.25 gives a total of 15.00.
                    rod.total = rod.cost * Convert.ToInt32(qtyreceived);
                }

                if (e.Column.Name == "colcost")
                {
                    var rod = gvDetails.GetRow(e.RowHandle) as ReceivedOrderDetail;
                    // Here the parsed integer is used as the new cost. For example, typing "3"
                    // sets cost to 3 and total to 3 times qtyreceived.
                    rod.cost = qtyreceived;
                    rod.total = rod.cost * rod.qtyreceived;
                }
            }
            else if (decimal.TryParse(e.Value.ToString(), out cost))
            {
                if (e.Column.Name == "colcost")
                {
                    var rod = gvDetails.GetRow(e.RowHandle) as ReceivedOrderDetail;
                    rod.cost = cost;
                    rod.total = rod.cost * rod.qtyreceived;
                }
            }

            // These use the order's getTotalAmount and getTotalItems, while UpdateFromViewModel
            // shows TotalCost and totalQty.
            txtTotalAmount.EditValue = _ro.getTotalAmount();
            txtTotalItemsReceived.EditValue = _ro.getTotalItems();

            // The comment error is removed only once every row's received quantity equals its sent
            // quantity.
            if (!ThereAreDifferences())
            {
                dxValidationProvider1.RemoveControlError(txtComments);
            }
        }

        private void btnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Print and export each build a new report object on every click.
            GetReport().ShowReport();
        }

        private void btnExportToExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GetReport().ExportToExcel();
        }

        private void barStaticItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The log dialog is modal with this form as owner. The using block disposes it once it
            // closes.
            using (ReceivedOrderLogViewForm viewForm = new ReceivedOrderLogViewForm(_ro))
            {
                viewForm.StartPosition = FormStartPosition.CenterParent;
                viewForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// These are the same three steps btnSave_ItemClick runs, so cell and bound-editor values
        /// reach the order before flags are changed and committed.
        /// </summary>
        private void PrepForAction()
        {
            gvDetails.CloseEditor();
            gvDetails.UpdateCurrentRow();
            EndEdit();
        }

        /// <summary>
        /// A comment becomes mandatory only when sent and received quantities differ anywhere.
        /// </summary>
        private async void btnSubmit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This stays false when every row matches, so validation is skipped entirely and only
            // the confirmation remains.
            bool errorsFound = false;

            if (ThereAreDifferences())
            {
                // The not-blank rule is attached once per form instance; addRequired stops it
                // being added again on later clicks.
                if (!addRequired)
                {
                    // CausesValidation is turned on together with the rule so the editor can take
                    // part in validation.
                    txtComments.CausesValidation = true;
                    DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule rule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
                    rule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
                    rule.ErrorText = "Cannot Be Blank.";
                    rule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
                    // The rule stays attached afterwards. It is checked only when a later click
                    // finds differences again.
                    dxValidationProvider1.SetValidationRule(txtComments, rule);

                    addRequired = true;
                }

                // The provider runs in manual mode, so the comment is checked only here, at the
                // Validate call.
                errorsFound = !dxValidationProvider1.Validate();
            }

            // A blank comment stops the submit here. The provider shows its critical error on
            // txtComments.
            if (errorsFound)
            {
                return;
            }

            // Confirmation comes after validation, so the user is never asked to confirm a receipt
            // that would be rejected.
            if (ConfirmAction(Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure,
                        Resources.ReceivedOrdersList_btSubmitClick_Are_you_sure))
            {
                // What happens on submit is up to ReceiveTransferForm.SubmitFor, which gets this
                // form and the view model.
                var transferForm = new ReceiveTransferForm();
                transferForm.SubmitFor(this, _vm);
            }
        }

        /// <summary>
        /// Copies a non-empty comment and then commits every pending change in the shared unit of
        /// work, not only the comment.
        /// </summary>
        private void SaveStatus()
        {
            SaveAll();
            _uow.CommitChanges();
        }

        private void BtnVoid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The void flag is committed before the number is recomputed, and the number is then
            // committed on its own.
            PrepForAction();
            // Two commits happen in turn: the first stores isVoided = true, the second stores
            // whatever setRONumber changed.
            _ro.isVoided = true;
            _uow.CommitChanges();
            _ro.setRONumber();
            _uow.CommitChanges();
            // The form closes after both commits with no confirmation, so a void cannot be
            // cancelled once clicked.
            Close();
        }

        private void BtnUndoVoid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The same editor and binding flush is done before the flags change, so any pending
            // edits are committed along with the undo.
            PrepForAction();
            // Undoing a void also clears submission and its date, which returns the order to an
            // unsubmitted state before the number is recomputed.
            _ro.isVoided = false;
            _ro.isSubmitted = false;
            _ro.SubmittedDate = null;
            _uow.CommitChanges();
            _ro.setRONumber();
            _uow.CommitChanges();
            Close();
        }

        /// <summary>
        /// Sets button states from _ro.status, whereas UpdateFromViewModel uses the view model's
        /// flags. Whichever of the two runs last decides the state.
        /// </summary>
        protected void InicializaBotones()
        {
            var enumReceivedOrderStatus = _ro.status;

            // Submit and Receive All start disabled and are turned back on only while the order is
            // pending receipt.
            btnReceiveTransfer.Enabled = false;
            btnReceiveAll.Enabled = false;
            btnReceiveAll.Enabled = false;

            // pendingreceipt is the only status handled. Any other status leaves Submit and
            // Receive All disabled.
            switch (enumReceivedOrderStatus)
            {
                case ReceivedOrderStatus.pendingreceipt:
                    btnReceiveTransfer.Enabled = true;
                    btnReceiveAll.Enabled = true;
                    break;
            }

            if (enumReceivedOrderStatus == ReceivedOrderStatus.voided)
            {
                // Save is only disabled here, never re-enabled. Its earlier state remains for
                // statuses other than voided.
                btnSave.Enabled = false;
            }

            SetUIByState();
        }

        protected void SetUIByState()
        {
            // Only the voided status changes anything. For any other status the controls keep
            // their state.
            if (_ro.status == ReceivedOrderStatus.voided)
            {
                // For a voided order every attempt to open a cell editor is cancelled, which makes
                // the grid read-only.
                gvDetails.ShowingEditor += (s, e) => { e.Cancel = true; };
                // Read-only is set here directly on the controls, the same properties
                // UpdateFromViewModel sets from CanEdit.
                lkLocation.ReadOnly = true;
                txtComments.ReadOnly = true;
                btnAdd.Enabled = false;
                btnDel.Enabled = false;
            }
        }

        private bool ConfirmAction(string title, string body)
        {
            // Callers pass the caption first and the message second. Any answer other than Yes
            // returns false.
            return XtraMessageBox.Show(body, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Returns true as soon as one row's received quantity differs from its sent quantity. An
        /// order with no rows has no differences.
        /// </summary>
        private bool ThereAreDifferences()
        {
            // For example, rows sent 5 and received 5, then sent 3 and received 2, return true at
            // the second row.
            foreach (ReceivedOrderDetail receivedOrderDetail in _ro.receivedOrderDetails)
            {
                if (receivedOrderDetail.qtyordered != receivedOrderDetail.qtyreceived)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Typing any text clears the error right away. Emptying the box does not add it back; only
        /// the next submit does.
        /// </summary>
        private void txtComments_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtComments.Text))
            {
                dxValidationProvider1.RemoveControlError(txtComments);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The product selector comes from the service locator. WidgitId carries the chosen
            // product's id, or null or 0 when nothing was chosen.
            ProductSearch searchControl = ServiceLocator.Resolve<ProductSearch>();

            int? productId = searchControl.ShowSelectorForItemsThatCanHaveInventory(this).WidgitId;

            // Null or 0 from the selector means nothing was chosen.
            if (productId != null && productId != 0)
            {
                // The duplicate check compares product ids across the order's detail rows.
                var existingReceivedOrderDetail = _ro.receivedOrderDetails.FirstOrDefault(rod => rod.product.id == productId);
                if (existingReceivedOrderDetail != null)
                {
                    XtraMessageBox.Show("The Product Already Exists in the RTV, please edit the existing record.");
                }
                else
                {
                    // A new row starts with quantity 0.
                    _ro.addNewDetail(Convert.ToInt32(productId), 0);
                }

                // The row is focused whether it was just added or already existed.
                gvDetails.FocusedRowHandle = GridHelper.GetRowHandleByColumnValue(
                    gvDetails,
                    "product.styleNumber",
                    _ro.getDetailByProductId(Convert.ToInt32(productId)).product.styleNumber);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // InvalidRowHandle means no row is focused, so the click does nothing.
            if (gvDetails.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                // The focused row's object is cast to ReceivedOrderDetail before its sent quantity
                // is checked.
                ReceivedOrderDetail receivedOrderDetail = gvDetails.GetRow(gvDetails.FocusedRowHandle) as ReceivedOrderDetail;
                // Only rows with nothing sent (qtyordered of 0 or less) can be deleted. Rows that
                // came with the transfer stay on the order.
                if (receivedOrderDetail.qtyordered <= 0)
                {
                    // The row is taken out of the order's collection before the object itself is
                    // deleted.
                    _ro.receivedOrderDetails.Remove(receivedOrderDetail);
                    // XPO queues the deletion of this object in its unit of work; it takes effect
                    // when the unit of work commits.
                    receivedOrderDetail.Delete();
                }
            }
        }

        /// <summary>
        /// Returns true only when the order has at least one row and every row has a sent or
        /// received quantity above 0. It shows the error box on every false result.
        /// </summary>
        protected bool datavalidUI()
        {
            bool datavalid = false;
            // An empty or null detail list is invalid.
            if (_ro.receivedOrderDetails != null && _ro.receivedOrderDetails.Count > 0)
            {
                datavalid = true;
                // Any row with neither a sent nor a received quantity above 0 also makes the data
                // invalid.
                var entOrders = _ro.receivedOrderDetails.Where(x => x.qtyordered <= 0 && x.qtyreceived <= 0);
                // Where never returns null, so only the count decides. For example, rows (sent 2,
                // received 0) and (sent 0, received 0) find one match and make the data invalid.
                if (entOrders != null && entOrders.Count() <= 0)
                {
                    datavalid = true;
                }
                else
                {
                    datavalid = false;
                }
            }

            if (!datavalid)
            {
                XtraMessageBox.Show(Resources.TransferDataDetailsNoValid, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return datavalid;
        }

        /// <summary>
        /// repositoryItemTextEdit2 is the editor only of colqtyreceived, the one grid column not
        /// set read-only in the designer.
        /// </summary>
        private void repositoryItemTextEdit2_EditValueChanged(object sender, EventArgs e)
        {
            // Each keystroke is posted to the row and the row committed, so the totals and
            // difference checks see the value while the cell is still being edited.
            gvDetails.PostEditor();
            var entity = gvDetails.GetFocusedRow() as ReceivedOrderDetail;
            gvDetails.UpdateCurrentRow();
        }

        /// <summary>
        /// The adjustment opens in its own modal form. Its id is read from the view model, not from
        /// the link text.
        /// </summary>
        private void adjustmentHyperLink_Click(object sender, EventArgs e)
        {
            // The link acts only when an adjustment exists, matching its visibility in
            // UpdateFromViewModel.
            if (_vm.Adjustment != null)
            {
                // A form is resolved from the service locator on each click, loaded by id and
                // shown modally.
                var inventoryAdjustmentForm = ServiceLocator.Resolve<InventoryAdjustmentForm>();
                int inventoryAdjustmentId = _vm.Adjustment.id;

                inventoryAdjustmentForm.LoadExisting(inventoryAdjustmentId);
                inventoryAdjustmentForm.ShowDialog();
            }
        }
        
        /// <summary>
        /// Each call builds a new print object from the order id, the session and _stores.
        /// </summary>
        protected StoreTransferPrint<ReportInventoryDataSource, rptStoreTransferReceived> GetReport()
        {
            // The report is built from the order id and the store list, not from the grid's
            // current contents.
            return new StoreTransferPrint<ReportInventoryDataSource, rptStoreTransferReceived>(_ro.id, _currentSession, _stores, null);
        }

        /// <summary>
        /// Only the designer container is disposed here; the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Notable wiring: btnReceiveTransfer runs btnSubmit_ItemClick,
        /// btnReceiveAll runs barButtonItem2_ItemClick, the validation provider runs in manual
        /// mode, lkLocation stores whole ProductLocation objects from xpLocation sorted by
        /// sortOrder, and only the received-quantity column is editable.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivedStoreTransferForm));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            ProductDetailViewConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            txtComments = new DevExpress.XtraEditors.MemoEdit();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            btnSave = new DevExpress.XtraBars.BarButtonItem();
            btnReceiveTransfer = new DevExpress.XtraBars.BarButtonItem();
            btnExportToExcel = new DevExpress.XtraBars.BarButtonItem();
            btnPrint = new DevExpress.XtraBars.BarButtonItem();
            btnReceiveAll = new DevExpress.XtraBars.BarButtonItem();
            bar3 = new DevExpress.XtraBars.Bar();
            barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            btnVoid = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            btnDel = new DevExpress.XtraEditors.SimpleButton();
            btnAdd = new DevExpress.XtraEditors.SimpleButton();
            adjustmentHyperLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            txtTransferNumber = new DevExpress.XtraEditors.TextEdit();
            txtTotalItemsSent = new DevExpress.XtraEditors.TextEdit();
            txtTrackingNumber = new DevExpress.XtraEditors.TextEdit();
            txtTotalAmount = new DevExpress.XtraEditors.TextEdit();
            txtTotalItemsReceived = new DevExpress.XtraEditors.TextEdit();
            lkLocation = new DevExpress.XtraEditors.LookUpEdit();
            xpLocation = new DevExpress.Xpo.XPCollection(components);
            gcDetails = new DevExpress.XtraGrid.GridControl();
            bsRo = new DevExpress.Xpo.XPBindingSource(components);
            gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            colid = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            colqtyordered = new DevExpress.XtraGrid.Columns.GridColumn();
            colcost = new DevExpress.XtraGrid.Columns.GridColumn();
            coltotal = new DevExpress.XtraGrid.Columns.GridColumn();
            colqtyreceived = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colQtyAdjusted = new DevExpress.XtraGrid.Columns.GridColumn();
            colNetReceipt = new DevExpress.XtraGrid.Columns.GridColumn();
            txtTotalValueSent = new DevExpress.XtraEditors.TextEdit();
            txtReceived = new DevExpress.XtraEditors.TextEdit();
            txtSendingStore = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(components);
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(components);
            xpBindingSource1 = new DevExpress.Xpo.XPBindingSource(components);
            ((System.ComponentModel.ISupportInitialize)ProductDetailViewConvertedLayout).BeginInit();
            ProductDetailViewConvertedLayout.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtComments.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTransferNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalItemsSent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTrackingNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalAmount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalItemsReceived.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lkLocation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xpLocation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsRo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalValueSent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtReceived.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSendingStore.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxValidationProvider1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xpBindingSource1).BeginInit();
            SuspendLayout();
            // 
            // ProductDetailViewConvertedLayout
            // 
            ProductDetailViewConvertedLayout.Controls.Add(tableLayoutPanel1);
            ProductDetailViewConvertedLayout.Controls.Add(txtTransferNumber);
            ProductDetailViewConvertedLayout.Controls.Add(txtTotalItemsSent);
            ProductDetailViewConvertedLayout.Controls.Add(txtTrackingNumber);
            ProductDetailViewConvertedLayout.Controls.Add(txtTotalAmount);
            ProductDetailViewConvertedLayout.Controls.Add(txtTotalItemsReceived);
            ProductDetailViewConvertedLayout.Controls.Add(lkLocation);
            ProductDetailViewConvertedLayout.Controls.Add(gcDetails);
            ProductDetailViewConvertedLayout.Controls.Add(txtTotalValueSent);
            ProductDetailViewConvertedLayout.Controls.Add(txtReceived);
            ProductDetailViewConvertedLayout.Controls.Add(txtSendingStore);
            resources.ApplyResources(ProductDetailViewConvertedLayout, "ProductDetailViewConvertedLayout");
            ProductDetailViewConvertedLayout.Name = "ProductDetailViewConvertedLayout";
            ProductDetailViewConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(839, 260, 650, 400);
            ProductDetailViewConvertedLayout.OptionsView.UseDefaultDragAndDropRendering = false;
            ProductDetailViewConvertedLayout.Root = layoutControlGroup1;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(label1, 1, 1);
            tableLayoutPanel1.Controls.Add(txtComments, 2, 1);
            tableLayoutPanel1.Controls.Add(btnDel, 3, 0);
            tableLayoutPanel1.Controls.Add(btnAdd, 4, 0);
            tableLayoutPanel1.Controls.Add(adjustmentHyperLink, 1, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // txtComments
            // 
            tableLayoutPanel1.SetColumnSpan(txtComments, 3);
            resources.ApplyResources(txtComments, "txtComments");
            txtComments.MenuManager = barManager1;
            txtComments.Name = "txtComments";
            tableLayoutPanel1.SetRowSpan(txtComments, 2);
            txtComments.EditValueChanged += new System.EventHandler(txtComments_EditValueChanged);
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2, bar3 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnReceiveAll, btnSave, barEditItem1, barButtonItem1, btnPrint, barLargeButtonItem1, btnReceiveTransfer, btnExportToExcel, barStaticItem1, btnVoid, barButtonItem2 });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 16;
            barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEdit1 });
            barManager1.StatusBar = bar3;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(btnSave),
                new DevExpress.XtraBars.LinkPersistInfo(btnReceiveTransfer),
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnExportToExcel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
                new DevExpress.XtraBars.LinkPersistInfo(btnPrint),
                new DevExpress.XtraBars.LinkPersistInfo(btnReceiveAll) });
            bar2.OptionsBar.AllowDelete = true;
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableClose = true;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(bar2, "bar2");
            // 
            // btnSave
            // 
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.Id = 4;
            btnSave.ImageOptions.Image = Resources.Save_12;
            btnSave.Name = "btnSave";
            btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnSave_ItemClick);
            // 
            // btnReceiveTransfer
            // 
            resources.ApplyResources(btnReceiveTransfer, "btnReceiveTransfer");
            btnReceiveTransfer.Id = 9;
            btnReceiveTransfer.ImageOptions.Image = Resources.Accept_16;
            btnReceiveTransfer.Name = "btnReceiveTransfer";
            btnReceiveTransfer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnReceiveTransfer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnSubmit_ItemClick);
            // 
            // btnExportToExcel
            // 
            btnExportToExcel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(btnExportToExcel, "btnExportToExcel");
            btnExportToExcel.Id = 10;
            btnExportToExcel.ImageOptions.Image = Resources.Excel_24;
            btnExportToExcel.Name = "btnExportToExcel";
            btnExportToExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnExportToExcel_ItemClick);
            // 
            // btnPrint
            // 
            btnPrint.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(btnPrint, "btnPrint");
            btnPrint.Id = 7;
            btnPrint.ImageOptions.Image = Resources.print_24;
            btnPrint.Name = "btnPrint";
            btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnPrint_ItemClick);
            // 
            // btnReceiveAll
            // 
            btnReceiveAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(btnReceiveAll, "btnReceiveAll");
            btnReceiveAll.Id = 3;
            btnReceiveAll.ImageOptions.Image = Resources.prodreceive_24;
            btnReceiveAll.Name = "btnReceiveAll";
            btnReceiveAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnReceiveAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem2_ItemClick);
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(barEditItem1),
                new DevExpress.XtraBars.LinkPersistInfo(barStaticItem1) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DisableClose = true;
            bar3.OptionsBar.DisableCustomization = true;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(bar3, "bar3");
            // 
            // barEditItem1
            // 
            resources.ApplyResources(barEditItem1, "barEditItem1");
            barEditItem1.Edit = repositoryItemButtonEdit1;
            barEditItem1.Id = 5;
            barEditItem1.ImageOptions.Image = Resources.Accept_16;
            barEditItem1.Name = "barEditItem1";
            barEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemButtonEdit1.Buttons"),
                    resources.GetString("repositoryItemButtonEdit1.Buttons1"),
                    (int)resources.GetObject("repositoryItemButtonEdit1.Buttons2"),
                    (bool)resources.GetObject("repositoryItemButtonEdit1.Buttons3"),
                    (bool)resources.GetObject("repositoryItemButtonEdit1.Buttons4"),
                    (bool)resources.GetObject("repositoryItemButtonEdit1.Buttons5"),
                    editorButtonImageOptions1,
                    new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
                    serializableAppearanceObject1,
                    serializableAppearanceObject2,
                    serializableAppearanceObject3,
                    serializableAppearanceObject4,
                    resources.GetString("repositoryItemButtonEdit1.Buttons6"),
                    resources.GetObject("repositoryItemButtonEdit1.Buttons7"),
                    (DevExpress.Utils.SuperToolTip)resources.GetObject("repositoryItemButtonEdit1.Buttons8"),
                    (DevExpress.Utils.ToolTipAnchor)resources.GetObject("repositoryItemButtonEdit1.Buttons9")) });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(repositoryItemButtonEdit1_ButtonPressed);
            repositoryItemButtonEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(repositoryItemButtonEdit1_KeyDown);
            // 
            // barStaticItem1
            // 
            barStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(barStaticItem1, "barStaticItem1");
            barStaticItem1.Id = 12;
            barStaticItem1.Name = "barStaticItem1";
            barStaticItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barStaticItem1_ItemClick);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager1;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager1;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager1;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager1;
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(barButtonItem1, "barButtonItem1");
            barButtonItem1.Id = 6;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // barLargeButtonItem1
            // 
            resources.ApplyResources(barLargeButtonItem1, "barLargeButtonItem1");
            barLargeButtonItem1.Id = 8;
            barLargeButtonItem1.ImageOptions.Image = Resources.Accept_24;
            barLargeButtonItem1.Name = "barLargeButtonItem1";
            barLargeButtonItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnVoid
            // 
            resources.ApplyResources(btnVoid, "btnVoid");
            btnVoid.Id = 13;
            btnVoid.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnVoid.ImageOptions.Image");
            btnVoid.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("btnVoid.ImageOptions.LargeImage");
            btnVoid.Name = "btnVoid";
            btnVoid.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnVoid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnVoid_ItemClick);
            // 
            // barButtonItem2
            // 
            barButtonItem2.Id = 15;
            barButtonItem2.Name = "barButtonItem2";
            // 
            // btnDel
            // 
            resources.ApplyResources(btnDel, "btnDel");
            btnDel.ImageOptions.Image = Resources.delete_24;
            btnDel.Name = "btnDel";
            btnDel.StyleController = ProductDetailViewConvertedLayout;
            btnDel.Click += new System.EventHandler(btnDel_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(btnAdd, "btnAdd");
            btnAdd.ImageOptions.Image = Resources.Add_24;
            btnAdd.Name = "btnAdd";
            btnAdd.StyleController = ProductDetailViewConvertedLayout;
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            // 
            // adjustmentHyperLink
            // 
            resources.ApplyResources(adjustmentHyperLink, "adjustmentHyperLink");
            adjustmentHyperLink.Name = "adjustmentHyperLink";
            adjustmentHyperLink.Click += new System.EventHandler(adjustmentHyperLink_Click);
            // 
            // txtTransferNumber
            // 
            resources.ApplyResources(txtTransferNumber, "txtTransferNumber");
            txtTransferNumber.MenuManager = barManager1;
            txtTransferNumber.Name = "txtTransferNumber";
            txtTransferNumber.Properties.ReadOnly = true;
            txtTransferNumber.StyleController = ProductDetailViewConvertedLayout;
            // 
            // txtTotalItemsSent
            // 
            resources.ApplyResources(txtTotalItemsSent, "txtTotalItemsSent");
            txtTotalItemsSent.MenuManager = barManager1;
            txtTotalItemsSent.Name = "txtTotalItemsSent";
            txtTotalItemsSent.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalItemsSent.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTotalItemsSent.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtTotalItemsSent.Properties.Mask.UseMaskAsDisplayFormat");
            txtTotalItemsSent.Properties.ReadOnly = true;
            txtTotalItemsSent.StyleController = ProductDetailViewConvertedLayout;
            // 
            // txtTrackingNumber
            // 
            resources.ApplyResources(txtTrackingNumber, "txtTrackingNumber");
            txtTrackingNumber.MenuManager = barManager1;
            txtTrackingNumber.Name = "txtTrackingNumber";
            txtTrackingNumber.Properties.Appearance.Options.UseTextOptions = true;
            txtTrackingNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTrackingNumber.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtTrackingNumber.Properties.Mask.UseMaskAsDisplayFormat");
            txtTrackingNumber.Properties.ReadOnly = true;
            txtTrackingNumber.StyleController = ProductDetailViewConvertedLayout;
            // 
            // txtTotalAmount
            // 
            resources.ApplyResources(txtTotalAmount, "txtTotalAmount");
            txtTotalAmount.MenuManager = barManager1;
            txtTotalAmount.Name = "txtTotalAmount";
            txtTotalAmount.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTotalAmount.Properties.Mask.EditMask = resources.GetString("txtTotalAmount.Properties.Mask.EditMask");
            txtTotalAmount.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txtTotalAmount.Properties.Mask.MaskType");
            txtTotalAmount.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtTotalAmount.Properties.Mask.UseMaskAsDisplayFormat");
            txtTotalAmount.Properties.ReadOnly = true;
            txtTotalAmount.StyleController = ProductDetailViewConvertedLayout;
            // 
            // txtTotalItemsReceived
            // 
            resources.ApplyResources(txtTotalItemsReceived, "txtTotalItemsReceived");
            txtTotalItemsReceived.MenuManager = barManager1;
            txtTotalItemsReceived.Name = "txtTotalItemsReceived";
            txtTotalItemsReceived.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalItemsReceived.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTotalItemsReceived.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtTotalItemsReceived.Properties.Mask.UseMaskAsDisplayFormat");
            txtTotalItemsReceived.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtTotalItemsReceived.Properties.MaskSettings.Set("mask", "n0");
            txtTotalItemsReceived.Properties.ReadOnly = true;
            txtTotalItemsReceived.StyleController = ProductDetailViewConvertedLayout;
            // 
            // lkLocation
            // 
            resources.ApplyResources(lkLocation, "lkLocation");
            lkLocation.MenuManager = barManager1;
            lkLocation.Name = "lkLocation";
            lkLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lkLocation.Properties.Buttons")) });
            lkLocation.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                    resources.GetString("lkLocation.Properties.Columns"),
                    resources.GetString("lkLocation.Properties.Columns1"),
                    (int)resources.GetObject("lkLocation.Properties.Columns2"),
                    (DevExpress.Utils.FormatType)resources.GetObject("lkLocation.Properties.Columns3"),
                    resources.GetString("lkLocation.Properties.Columns4"),
                    (bool)resources.GetObject("lkLocation.Properties.Columns5"),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject("lkLocation.Properties.Columns6"),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject("lkLocation.Properties.Columns7"),
                    (DevExpress.Utils.DefaultBoolean)resources.GetObject("lkLocation.Properties.Columns8")),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                    resources.GetString("lkLocation.Properties.Columns9"),
                    resources.GetString("lkLocation.Properties.Columns10"),
                    (int)resources.GetObject("lkLocation.Properties.Columns11"),
                    (DevExpress.Utils.FormatType)resources.GetObject("lkLocation.Properties.Columns12"),
                    resources.GetString("lkLocation.Properties.Columns13"),
                    (bool)resources.GetObject("lkLocation.Properties.Columns14"),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject("lkLocation.Properties.Columns15"),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject("lkLocation.Properties.Columns16"),
                    (DevExpress.Utils.DefaultBoolean)resources.GetObject("lkLocation.Properties.Columns17")),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                    resources.GetString("lkLocation.Properties.Columns18"),
                    resources.GetString("lkLocation.Properties.Columns19"),
                    (int)resources.GetObject("lkLocation.Properties.Columns20"),
                    (DevExpress.Utils.FormatType)resources.GetObject("lkLocation.Properties.Columns21"),
                    resources.GetString("lkLocation.Properties.Columns22"),
                    (bool)resources.GetObject("lkLocation.Properties.Columns23"),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject("lkLocation.Properties.Columns24"),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject("lkLocation.Properties.Columns25"),
                    (DevExpress.Utils.DefaultBoolean)resources.GetObject("lkLocation.Properties.Columns26")) });
            lkLocation.Properties.DataSource = xpLocation;
            lkLocation.Properties.DisplayMember = "description";
            lkLocation.Properties.NullText = resources.GetString("lkLocation.Properties.NullText");
            lkLocation.Properties.ValueMember = "This";
            lkLocation.StyleController = ProductDetailViewConvertedLayout;
            // 
            // xpLocation
            // 
            xpLocation.ObjectType = typeof(ProductLocation);
            xpLocation.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
                new DevExpress.Xpo.SortProperty("[sortOrder]", DevExpress.Xpo.DB.SortingDirection.Ascending) });
            xpLocation.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(xpVendor_ResolveSession);
            // 
            // gcDetails
            // 
            resources.ApplyResources(gcDetails, "gcDetails");
            gcDetails.DataSource = bsRo;
            gcDetails.EmbeddedNavigator.Buttons.Append.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.First.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.Last.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.Next.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gcDetails.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gcDetails.EmbeddedNavigator.TextLocation = (DevExpress.XtraEditors.NavigatorButtonsTextLocation)resources.GetObject("gcDetails.EmbeddedNavigator.TextLocation");
            gridLevelNode1.RelationName = "createdBy";
            gridLevelNode2.RelationName = "ReceivedOrder";
            gridLevelNode3.RelationName = "product";
            gcDetails.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1, gridLevelNode2, gridLevelNode3 });
            gcDetails.MainView = gvDetails;
            gcDetails.MenuManager = barManager1;
            gcDetails.Name = "gcDetails";
            gcDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextEdit2 });
            gcDetails.UseEmbeddedNavigator = true;
            gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvDetails });
            gcDetails.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(gcDetails_ProcessGridKey);
            // 
            // bsRo
            // 
            bsRo.ObjectType = typeof(ReceivedOrder);
            // 
            // gvDetails
            // 
            gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colid, gridColumn8, colqtyordered, colcost, coltotal, colqtyreceived, colQtyAdjusted, colNetReceipt });
            gvDetails.GridControl = gcDetails;
            gvDetails.Name = "gvDetails";
            gvDetails.OptionsDetail.EnableMasterViewMode = false;
            gvDetails.OptionsView.ShowGroupPanel = false;
            gvDetails.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gvDetails_CellValueChanged);
            gvDetails.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gvDetails_CellValueChanging);
            gvDetails.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(gvDetails_InvalidValueException);
            // 
            // colid
            // 
            colid.FieldName = "id";
            colid.Name = "colid";
            colid.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn8
            // 
            resources.ApplyResources(gridColumn8, "gridColumn8");
            gridColumn8.FieldName = "product.styleNumber";
            gridColumn8.MaxWidth = 200;
            gridColumn8.MinWidth = 120;
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.ReadOnly = true;
            // 
            // colqtyordered
            // 
            resources.ApplyResources(colqtyordered, "colqtyordered");
            colqtyordered.DisplayFormat.FormatString = "n0";
            colqtyordered.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colqtyordered.FieldName = "qtyordered";
            colqtyordered.MaxWidth = 80;
            colqtyordered.MinWidth = 60;
            colqtyordered.Name = "colqtyordered";
            colqtyordered.OptionsColumn.ReadOnly = true;
            // 
            // colcost
            // 
            resources.ApplyResources(colcost, "colcost");
            colcost.DisplayFormat.FormatString = "c2";
            colcost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colcost.FieldName = "cost";
            colcost.MaxWidth = 150;
            colcost.MinWidth = 80;
            colcost.Name = "colcost";
            colcost.OptionsColumn.ReadOnly = true;
            // 
            // coltotal
            // 
            resources.ApplyResources(coltotal, "coltotal");
            coltotal.DisplayFormat.FormatString = "c2";
            coltotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            coltotal.FieldName = "total";
            coltotal.MaxWidth = 150;
            coltotal.MinWidth = 80;
            coltotal.Name = "coltotal";
            coltotal.OptionsColumn.ReadOnly = true;
            // 
            // colqtyreceived
            // 
            resources.ApplyResources(colqtyreceived, "colqtyreceived");
            colqtyreceived.ColumnEdit = repositoryItemTextEdit2;
            colqtyreceived.DisplayFormat.FormatString = "n0";
            colqtyreceived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colqtyreceived.FieldName = "qtyreceived";
            colqtyreceived.MaxWidth = 100;
            colqtyreceived.MinWidth = 80;
            colqtyreceived.Name = "colqtyreceived";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(repositoryItemTextEdit2, "repositoryItemTextEdit2");
            repositoryItemTextEdit2.Mask.EditMask = resources.GetString("repositoryItemTextEdit2.Mask.EditMask");
            repositoryItemTextEdit2.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTextEdit2.Mask.MaskType");
            repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat");
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            repositoryItemTextEdit2.EditValueChanged += new System.EventHandler(repositoryItemTextEdit2_EditValueChanged);
            // 
            // colQtyAdjusted
            // 
            resources.ApplyResources(colQtyAdjusted, "colQtyAdjusted");
            colQtyAdjusted.FieldName = "QtyAdjusted";
            colQtyAdjusted.MaxWidth = 160;
            colQtyAdjusted.MinWidth = 80;
            colQtyAdjusted.Name = "colQtyAdjusted";
            colQtyAdjusted.OptionsColumn.ReadOnly = true;
            // 
            // colNetReceipt
            // 
            resources.ApplyResources(colNetReceipt, "colNetReceipt");
            colNetReceipt.FieldName = "ActuallyReceived";
            colNetReceipt.MaxWidth = 100;
            colNetReceipt.MinWidth = 80;
            colNetReceipt.Name = "colNetReceipt";
            colNetReceipt.OptionsColumn.ReadOnly = true;
            // 
            // txtTotalValueSent
            // 
            resources.ApplyResources(txtTotalValueSent, "txtTotalValueSent");
            txtTotalValueSent.MenuManager = barManager1;
            txtTotalValueSent.Name = "txtTotalValueSent";
            txtTotalValueSent.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalValueSent.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTotalValueSent.Properties.MaskSettings.Set("mask", "c");
            txtTotalValueSent.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtTotalValueSent.Properties.ReadOnly = true;
            txtTotalValueSent.Properties.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtTotalValueSent.Properties.UseMaskAsDisplayFormat");
            txtTotalValueSent.StyleController = ProductDetailViewConvertedLayout;
            // 
            // txtReceived
            // 
            resources.ApplyResources(txtReceived, "txtReceived");
            txtReceived.MenuManager = barManager1;
            txtReceived.Name = "txtReceived";
            txtReceived.Properties.Appearance.Options.UseTextOptions = true;
            txtReceived.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtReceived.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
            txtReceived.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            txtReceived.Properties.MaskSettings.Set("mask", "g");
            txtReceived.Properties.ReadOnly = true;
            txtReceived.Properties.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtReceived.Properties.UseMaskAsDisplayFormat");
            txtReceived.StyleController = ProductDetailViewConvertedLayout;
            // 
            // txtSendingStore
            // 
            resources.ApplyResources(txtSendingStore, "txtSendingStore");
            txtSendingStore.MenuManager = barManager1;
            txtSendingStore.Name = "txtSendingStore";
            txtSendingStore.Properties.ReadOnly = true;
            txtSendingStore.StyleController = ProductDetailViewConvertedLayout;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup3, layoutControlGroup4, layoutControlItem15 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(883, 547);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 117);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(863, 311);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gcDetails;
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(839, 266);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            resources.ApplyResources(layoutControlGroup3, "layoutControlGroup3");
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem7, layoutControlItem6, layoutControlItem4, layoutControlItem5, layoutControlItem8, layoutControlItem10 });
            layoutControlGroup3.Location = new System.Drawing.Point(320, 0);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new System.Drawing.Size(543, 117);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = txtTotalItemsSent;
            resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
            layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(246, 24);
            layoutControlItem7.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = txtTrackingNumber;
            resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(246, 24);
            layoutControlItem6.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = txtTotalItemsReceived;
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            layoutControlItem4.Location = new System.Drawing.Point(246, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(273, 24);
            layoutControlItem4.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = txtTotalAmount;
            resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
            layoutControlItem5.Location = new System.Drawing.Point(246, 48);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(273, 24);
            layoutControlItem5.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = txtTotalValueSent;
            layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(246, 24);
            resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
            layoutControlItem8.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = txtReceived;
            layoutControlItem10.Location = new System.Drawing.Point(246, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(273, 24);
            resources.ApplyResources(layoutControlItem10, "layoutControlItem10");
            layoutControlItem10.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlGroup4
            // 
            resources.ApplyResources(layoutControlGroup4, "layoutControlGroup4");
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem11, layoutControlItem3 });
            layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(320, 117);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txtSendingStore;
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(296, 24);
            layoutControlItem1.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = txtTransferNumber;
            resources.ApplyResources(layoutControlItem11, "layoutControlItem11");
            layoutControlItem11.Location = new System.Drawing.Point(0, 48);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(296, 24);
            layoutControlItem11.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = lkLocation;
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(296, 24);
            layoutControlItem3.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = tableLayoutPanel1;
            layoutControlItem15.Location = new System.Drawing.Point(0, 428);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(863, 99);
            layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // textEdit1
            // 
            resources.ApplyResources(textEdit1, "textEdit1");
            textEdit1.MenuManager = barManager1;
            textEdit1.Name = "textEdit1";
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEdit1;
            layoutControlItem9.Location = new System.Drawing.Point(180, 0);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(180, 24);
            layoutControlItem9.TextSize = new System.Drawing.Size(102, 13);
            // 
            // dxValidationProvider1
            // 
            dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // ReceivedStoreTransferForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ProductDetailViewConvertedLayout);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("ReceivedStoreTransferForm.IconOptions.Icon");
            Name = "ReceivedStoreTransferForm";
            Load += new System.EventHandler(ReceivedStoreTransferForm_Load);
            ((System.ComponentModel.ISupportInitialize)ProductDetailViewConvertedLayout).EndInit();
            ProductDetailViewConvertedLayout.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtComments.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTransferNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalItemsSent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTrackingNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalAmount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalItemsReceived.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lkLocation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)xpLocation).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsRo).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalValueSent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtReceived.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSendingStore.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxValidationProvider1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xpBindingSource1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
