/*
 * Lists inter-store transfers, both outgoing and incoming, in a read-only grid and opens the
 * focused one in the screen that matches its direction. LoadTransfers queries a fresh unit of work
 * each time it runs: once on load, and again after an opened screen closes, so the grid shows
 * whatever that screen saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Inventory.StoreTransfer;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InterStoreTransfer
{
    /// <summary>
    /// The store transfers log: every transfer sent to or received from another store, voided ones
    /// included, newest first, with its state, the other store and its quantities. Open shows a sent
    /// transfer in AddStoreTransferScreen and a received one in ReceivedStoreTransferForm.
    /// </summary>
    public partial class StoreTransfersListForm : BaseForm
    {
        private readonly AppSession _appSession;

        public StoreTransfersListForm(IAppSession appSession)
        {
            // The cast requires the concrete AppSession; any other IAppSession implementation
            // throws InvalidCastException here.
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }

        private void StoreTransfersListForm_Load(object sender, EventArgs e) => LoadTransfers();

        private void LoadTransfers()
        {
            var uow = _appSession.BeginUnitOfWork();
            // Only the two transfer types pass the filter, and ordering by id descending puts the
            // highest ids first. ToList runs the query once, so the grid binds to a plain list.
            gcTransfers.DataSource = uow.Query<ReceivedOrder>()
                .Where(ro => ro.type == ReceivedOrderType.InterStoreTransferOut || ro.type == ReceivedOrderType.InterStoreTransferIn)
                .OrderByDescending(ro => ro.id)
                .ToList();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is focused or the focused row is not a ReceivedOrder.
            if (!(gvTransfers.GetFocusedRow() is ReceivedOrder transfer))
            {
                return;
            }
            // Every other type goes to the received form; given the load filter, that can only be
            // InterStoreTransferIn.
            if (transfer.type == ReceivedOrderType.InterStoreTransferOut)
            {
                using (var screen = ServiceLocator.Resolve<AddStoreTransferScreen>())
                {
                    screen.LoadExistingStoreTransferOutWithId(transfer.id);
                    screen.ShowDialog(this);
                }
            }
            else
            {
                using (var screen = ServiceLocator.Resolve<ReceivedStoreTransferForm>())
                {
                    screen.LoadExisting(transfer.id);
                    screen.ShowDialog(this);
                }
            }
            // Reloads after the dialog closes, so changes made in it appear in the list.
            LoadTransfers();
        }

        private void gvTransfers_DoubleClick(object sender, EventArgs e) => btnOpen_Click(sender, e);

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
