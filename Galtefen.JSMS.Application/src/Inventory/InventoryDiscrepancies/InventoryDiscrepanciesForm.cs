/*
 * Lets the user pick an inventory audit, newest first, and lists the discrepancy items the audit
 * reports as needing adjustment, with their summed quantity and value. ShowAudit rebuilds the
 * grid, status line, totals and Adjust button from the selected audit. It runs on load, on every
 * selection change and after an adjustment. All reads and the adjustment commit share one unit of
 * work opened on Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryDiscrepancies
{
    /// <summary>
    /// The discrepancies an inventory audit left in its discrepancy location: the products its
    /// counting tasks moved there, with quantity and value. For an audit whose results are ready,
    /// Adjust books the adjustment that clears them (InventoryAudit.MakeAdjustments), which makes
    /// the audit Reported.
    /// </summary>
    public partial class InventoryDiscrepanciesForm : BaseForm
    {
        private readonly AppSession _appSession;
        private UnitOfWork _uow;
        /// <summary>
        /// This is the same list object bound to the grid, so Adjust books the items on screen.
        /// </summary>
        private List<InventoryAuditDiscrepancy> _items = new List<InventoryAuditDiscrepancy>();

        public InventoryDiscrepanciesForm(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }

        private void InventoryDiscrepanciesForm_Load(object sender, EventArgs e)
        {
            _uow = _appSession.BeginUnitOfWork();
            lkAudit.Properties.DataSource = _uow.Query<InventoryAudit>().OrderByDescending(a => a.id).ToList();
            // No audit is selected yet, so this first call shows an empty grid with totals of 0.
            ShowAudit();
        }

        private InventoryAudit SelectedAudit => lkAudit.EditValue as InventoryAudit;

        private void ShowAudit()
        {
            var audit = SelectedAudit;
            // The status line shows the audit's status and the name of its discrepancy location,
            // separated by a dash.
            _items = audit == null ? new List<InventoryAuditDiscrepancy>() : audit.GetItemsMovedToDiscrepanciesNeedingAdjustment();
            gcItems.DataSource = _items;
            lblStatus.Text = audit == null ? "" : audit.InventoryAuditStatusAsString + "  -  " + audit.DiscrepancyLocationName;
            txtTotalQty.EditValue = _items.Sum(i => i.Qty);
            txtTotalValue.EditValue = _items.Sum(i => i.TotalValue);
            // An audit with no items leaves Adjust disabled, even when CanAdjust is true.
            btnAdjust.Enabled = audit != null && audit.CanAdjust() && _items.Any();
        }

        private void lkAudit_EditValueChanged(object sender, EventArgs e) => ShowAudit();

        private void btnAdjust_Click(object sender, EventArgs e)
        {
            var audit = SelectedAudit;
            // The click checks the audit again on its own, apart from the button's enabled state.
            if (audit == null || !audit.CanAdjust())
            {
                return;
            }
            if (XtraMessageBox.Show(this, "Create the adjustment that clears these discrepancies?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The adjustment is built from the items loaded by the last ShowAudit and then
            // committed; ShowAudit then reloads the items, status and totals.
            audit.MakeAdjustments(_items);
            _uow.CommitChanges();
            ShowAudit();
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
