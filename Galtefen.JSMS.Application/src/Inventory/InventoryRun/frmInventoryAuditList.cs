using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryRun
{
    /// <summary>
    /// The inventory audits: their state, manager, dates and results. New and Edit open
    /// frmInventoryAudit; Details shows the audit's tasks and log (frmInventoryAuditDetails). An
    /// audit that is started (a new audit creates its counting tasks and begins) or resumed puts the
    /// store in audit mode, which only the audit screen serves: the list then closes with
    /// DialogResult.Yes so that the caller logs off.
    /// </summary>
    public partial class frmInventoryAuditList : BaseForm
    {
        private readonly AppSession _appSession;

        public frmInventoryAuditList(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }

        private InventoryAudit FocusedAudit => gvAudits.GetFocusedRow() as InventoryAudit;

        private void frmInventoryAuditList_Load(object sender, EventArgs e) => LoadAudits();

        private void LoadAudits()
        {
            var uow = _appSession.BeginUnitOfWork();
            gcAudits.DataSource = uow.Query<InventoryAudit>().OrderByDescending(a => a.id).ToList();
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            var audit = FocusedAudit;
            btnEdit.Enabled = audit != null;
            btnDetails.Enabled = audit != null;
            btnResume.Enabled = audit != null && audit.CanResume();
        }

        private void gvAudits_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) => UpdateButtons();

        /// <summary>Closes the list asking for a logoff once an audit is in progress.</summary>
        private void LogoffIfInAuditMode()
        {
            if (InventoryAudit.IsInAuditMode())
            {
                XtraMessageBox.Show(this, InventoryRunResources.InventoryAuditAuditInProgress, Text);
                DialogResult = DialogResult.Yes;
                Close();
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            using (var audit = new frmInventoryAudit(_appSession))
            {
                if (audit.ShowDialog(this) == DialogResult.Yes)
                {
                    LoadAudits();
                    LogoffIfInAuditMode();
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var selected = FocusedAudit;
            if (selected == null)
            {
                return;
            }
            using (var audit = new frmInventoryAudit(_appSession, selected.id))
            {
                if (audit.ShowDialog(this) == DialogResult.Yes)
                {
                    LoadAudits();
                }
            }
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            var selected = FocusedAudit;
            if (selected == null)
            {
                return;
            }
            using (var details = new frmInventoryAuditDetails(_appSession, selected.id))
            {
                details.ShowDialog(this);
            }
            LoadAudits();
            LogoffIfInAuditMode();
        }

        private void btnResume_Click(object sender, EventArgs e)
        {
            var selected = FocusedAudit;
            if (selected == null || !selected.CanResume())
            {
                return;
            }
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                uow.GetObjectByKey<InventoryAudit>(selected.id).ResumeAudit();
                uow.CommitChanges();
            }
            LoadAudits();
            LogoffIfInAuditMode();
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
