/*
 * Shows all inventory adjustments in a grid, highest id first, and opens one in a dialog taken
 * from the service locator, either blank for a new adjustment or loaded by id. Each list load runs
 * its query through a newly begun unit of work. The list is reloaded after every dialog closes,
 * whatever the dialog's result, so the grid always comes from a fresh query after an edit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryAdjustments
{
    /// <summary>
    /// The inventory adjustments, newest first, with their type, state, location and totals. New
    /// and Open (or a double click) show one in InventoryAdjustmentForm.
    /// </summary>
    public partial class InventoryAdjustmentsListForm : BaseForm
    {
        private readonly AppSession _appSession;

        public InventoryAdjustmentsListForm(IAppSession appSession)
        {
            // The session must be the concrete AppSession; the cast throws InvalidCastException
            // for any other IAppSession.
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }

        private void InventoryAdjustmentsListForm_Load(object sender, EventArgs e) => LoadAdjustments();

        private void LoadAdjustments()
        {
            var uow = _appSession.BeginUnitOfWork();
            gcAdjustments.DataSource = uow.Query<ProductInventoryAdjustment>().OrderByDescending(a => a.id).ToList();
        }

        private void ShowAdjustment(int? id)
        {
            using (var form = ServiceLocator.Resolve<InventoryAdjustmentForm>())
            {
                // With no id the dialog opens without LoadExisting, which is how New starts a
                // fresh adjustment.
                if (id.HasValue)
                {
                    form.LoadExisting(id.Value);
                }
                form.ShowDialog(this);
            }
            LoadAdjustments();
        }

        private void btnNew_Click(object sender, EventArgs e) => ShowAdjustment(null);

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Nothing happens when the focused row is not an adjustment, for example when the grid
            // is empty.
            if (gvAdjustments.GetFocusedRow() is ProductInventoryAdjustment adjustment)
            {
                ShowAdjustment(adjustment.id);
            }
        }

        private void gvAdjustments_DoubleClick(object sender, EventArgs e) => btnOpen_Click(sender, e);

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
