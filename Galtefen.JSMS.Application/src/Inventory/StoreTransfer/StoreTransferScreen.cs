/*
 * Lists inter-store transfers in two tabs: outgoing transfers created here and incoming transfers,
 * each shown from an XPCollection of ReceivedOrder records filtered by type with voided orders
 * hidden. Both collections get their session from one shared unit of work, opened in the injected
 * constructor or, failing that, by the session resolver. Double-clicking a row or pressing a
 * button opens a modal editor or download dialog, and the matching collection is reloaded after it
 * closes so the grid shows saved changes. Deleting an outgoing transfer flags it voided and
 * commits through the shared unit of work, and the delete button is enabled only for a focused,
 * unsubmitted outgoing transfer.
 */
using System;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;
using Galtefen.JSMS.Business.Services.ProductLocations;
using Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers;
using Galtefen.Charm.Objects.Specs.Store.Inventory;

namespace Galtefen.JSMS.Application.Inventory.StoreTransfer
{
    public partial class StoreTransferScreen : BaseForm
    {
        /// <summary>
        /// Shared by both grid collections and the delete action, so voiding an order commits in
        /// the same session the grids read from.
        /// </summary>
        private UnitOfWork _uow;

        private AppSession _appSession;

        /// <summary>
        /// Set on double-click; only its id is passed to the editor.
        /// </summary>
        private ReceivedOrder _focusedRO;

        private InterStoreTransferService _service;

        private IDefaultLocationService _defaultLocationService;

        private InterStoreTransferStoreDto _store;

        /// <summary>
        /// The unit of work is opened here, so the session resolver hands this one out rather than
        /// opening its own.
        /// </summary>
        [Ninject.Inject]
        public StoreTransferScreen(IAppSession currentSession, InterStoreTransferService service, IDefaultLocationService locationService)
        {
            _appSession = currentSession as AppSession;
            _uow = _appSession.BeginUnitOfWork();
            _service = service;
            _defaultLocationService = locationService;
            InitializeComponent();
        }

        /// <summary>
        /// Builds only the controls; no app session or unit of work is set.
        /// </summary>
        public StoreTransferScreen()
        {
            InitializeComponent();
        }

        private void btnAddDetail_Click(object sender, EventArgs e)
        {
            AddStoreTransferScreen screen = ServiceLocator.Resolve<AddStoreTransferScreen>();
            screen.CreateNewStoreTransferOutOrder();
            screen.ShowDialog();
            screen.Dispose();
            xpRO.Reload();
        }


        /// <summary>
        /// Each criteria is built as a LINQ query on the shared session and turned into XPO
        /// criteria, so each tab shows only its transfer type and leaves out voided orders; the
        /// delete button state is then set for whichever outgoing row is focused.
        /// </summary>
        private void ReturnToVendorsList_Load(object sender, EventArgs e)
        {
            xpRO.Criteria = ((Session)_uow).Query<ReceivedOrder>().TransformExpression(ro => ro.type == ReceivedOrderType.InterStoreTransferOut && !ro.isVoided);
            xpRO2.Criteria = ((Session)_uow).Query<ReceivedOrder>().TransformExpression(ro => ro.type == ReceivedOrderType.InterStoreTransfer && !ro.isVoided);
            UpdateButtonVisibility();
        }

        /// <summary>
        /// Called by both collections; it creates the unit of work if none exists and returns that
        /// same one on every later call.
        /// </summary>
        private void xpPO_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            if (_uow == null)
            {
                _uow = _appSession.BeginUnitOfWork();
            }

            e.Session = _uow;
        }

        /// <summary>
        /// Returns null when no row is focused or the focused row is not a ReceivedOrder; callers
        /// treat null as nothing selected.
        /// </summary>
        private ReceivedOrder getReceivedOrder()
        {
            return gvROs.GetRow(gvROs.FocusedRowHandle) as ReceivedOrder;
        }

        private ReceivedOrder getDownloadReceivedOrder()
        {
            return gridView1.GetRow(gridView1.FocusedRowHandle) as ReceivedOrder;
        }

        private void gcSent_DoubleClick(object sender, EventArgs e)
        {
            _focusedRO = getReceivedOrder();
            if (_focusedRO == null)
            {
                return;
            }

            // The wait cursor covers only loading the transfer; it is reset before the modal
            // dialog opens.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            AddStoreTransferScreen screen = ServiceLocator.Resolve<AddStoreTransferScreen>();
            screen.LoadExistingStoreTransferOutWithId(_focusedRO.id);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            screen.ShowDialog();
            screen.Dispose();
            xpRO.Reload();
        }

        private void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            var selectedRO = getReceivedOrder();
            if (selectedRO == null)
            {
                return;
            }

            // Same rule UpdateButtonVisibility uses to disable the button, checked again at click
            // time.
            if (selectedRO.isSubmitted)
            {
                XtraMessageBox.Show("Order is submitted and cannot be deleted");
                return;
            }
            if (XtraMessageBox.Show(Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure_you_wish_to_delete_this_rtv,
                    Resources.ReceivedOrdersList_btnDeleteDetail_Click_Are_you_sure, System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // Deletion is soft: the order is flagged voided, which the load criteria filter out,
            // then committed. On failure the transaction is rolled back and the whole screen
            // closes.
            try
            {
                selectedRO.isVoided = true;
                selectedRO.WillSave();
                _uow.CommitChanges();
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message);
                _uow.RollbackTransaction();
                this.Close();
                return;
            }
            xpRO.Reload();
        }

        private void btnExitscreen2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExitScreen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void btnDownloadRO_Click(object sender, EventArgs e)
        {
            // The download form does its own work; afterwards only the incoming tab is reloaded.
            DownloadTransfersForm form = ServiceLocator.Resolve<DownloadTransfersForm>();
            form.ShowDialog();
            form.Dispose();

            xpRO2.Reload();
        }

        private void gcROs_DoubleClick(object sender, EventArgs e)
        {
            var ro = getDownloadReceivedOrder();
            if (ro == null)
            {
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            ReceivedStoreTransferForm screen = ServiceLocator.Resolve<ReceivedStoreTransferForm>();
            screen.LoadExisting(ro.id);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            screen.ShowDialog();
            screen.Dispose();
            xpRO2.Reload();
            // The delete button depends on the outgoing grid's focused row, so its state is
            // recomputed after the dialog.
            UpdateButtonVisibility();
        }

        private void xtraTabControl1_Click(object sender, EventArgs e)
        {

        }

        private void gvROs_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            UpdateButtonVisibility();
        }

        /// <summary>
        /// Enabled only for a focused, unsubmitted outgoing transfer; no focused row or a submitted
        /// order both disable delete.
        /// </summary>
        private void UpdateButtonVisibility()
        {
            var RO = getReceivedOrder();
            if (RO != null && !RO.isSubmitted)
            {
                btnDeleteDetail.Enabled = true;
            }
            else
            {
                btnDeleteDetail.Enabled = false;
            }
        }
    }
}
