/*
 * Shows one audit, keyed only by the id passed in, and refreshes it through LoadAudit, which
 * re-reads the audit in a short-lived unit of work and copies it into the header, the task list,
 * the log and the two action buttons. Complete and Breach each fetch the audit again in their own
 * unit of work, apply the notes, commit, and then call LoadAudit so that the texts and the enabled
 * buttons follow the audit's new state.
 */
using System;
using System.Drawing;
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
    /// Opened instead of the main window while an inventory audit is in progress, for its audit
    /// manager or an administrator: it shows the audit, its counting tasks and its log, and lets
    /// the audit be completed once every task is complete, or breached with a reason. Closing it
    /// logs the user off.
    /// </summary>
    public class frmInventoryAuditDetails : BaseForm
    {
        private readonly AppSession _appSession;
        /// <summary>
        /// The form holds only the key and no audit object, because every unit of work it opens is
        /// disposed once its call ends.
        /// </summary>
        private readonly int _auditId;

        public frmInventoryAuditDetails(AppSession appSession, int auditId)
        {
            _appSession = appSession;
            _auditId = auditId;

            InitializeComponent();
            LoadAudit();
        }

        private void LoadAudit()
        {
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                var audit = uow.GetObjectByKey<InventoryAudit>(_auditId);
                // An unknown id returns early, and every control keeps what InitializeComponent
                // gave it.
                if (audit == null)
                    return;

                Text = Properties.Resources.frmInventoryAuditDetailsReportReportTitle + " - " + audit.Name;
                // The g format gives the short date and time, and 0.## gives at most two decimals:
                // 37.5 shows as "37.5%" and 40 as "40%".
                lblHeader.Text = string.Format("{0}    {1}    {2}    {3:g}    {4:0.##}%",
                    audit.Name, audit.InventoryAuditStatusAsString, audit.AuditManagerName, audit.DateStarted, audit.PercentCompleted);

                lbTasks.Items.Clear();
                foreach (var task in audit.Tasks.OrderBy(t => t.id))
                    lbTasks.Items.Add(task.Title + "  -  " + task.Status);

                meLog.Text = string.Join(Environment.NewLine, audit.LogEntries.OrderBy(l => l.id).Select(l => l.TimeStamp + "  " + l.Message));

                // The audit's own rules decide both buttons, and they are checked again after each
                // action.
                sbComplete.Enabled = audit.CanComplete();
                sbBreach.Enabled = audit.CanBreach();
            }
        }

        private void sbComplete_Click(object sender, EventArgs e)
        {
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                // The notes go in as typed, and an empty text is allowed here.
                uow.GetObjectByKey<InventoryAudit>(_auditId).CompleteAudit(teNotes.Text);
                uow.CommitChanges();
            }
            LoadAudit();
        }

        private void sbBreach_Click(object sender, EventArgs e)
        {
            // A breach needs a reason, and text made only of whitespace counts as none.
            if (string.IsNullOrWhiteSpace(teNotes.Text))
            {
                XtraMessageBox.Show(this, "Enter the reason in the notes.", Text);
                return;
            }

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                uow.GetObjectByKey<InventoryAudit>(_auditId).BreachAudit(teNotes.Text);
                uow.CommitChanges();
            }
            LoadAudit();
        }

        private void sbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblHeader = new LabelControl();
            this.lbTasks = new ListBox();
            this.meLog = new MemoEdit();
            this.lblNotes = new LabelControl();
            this.teNotes = new TextEdit();
            this.sbComplete = new SimpleButton();
            this.sbBreach = new SimpleButton();
            this.sbClose = new SimpleButton();
            this.SuspendLayout();
            //
            // lblHeader
            //
            this.lblHeader.Location = new Point(12, 12);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(660, 20);
            //
            // lbTasks
            //
            this.lbTasks.Location = new Point(12, 40);
            this.lbTasks.Name = "lbTasks";
            this.lbTasks.Size = new Size(330, 300);
            //
            // meLog
            //
            this.meLog.Location = new Point(352, 40);
            this.meLog.Name = "meLog";
            this.meLog.Properties.ReadOnly = true;
            this.meLog.Size = new Size(320, 300);
            //
            // lblNotes
            //
            this.lblNotes.Location = new Point(12, 354);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new Size(60, 20);
            this.lblNotes.Text = "Notes";
            //
            // teNotes
            //
            this.teNotes.Location = new Point(80, 350);
            this.teNotes.Name = "teNotes";
            this.teNotes.Size = new Size(592, 24);
            //
            // sbComplete
            //
            this.sbComplete.Location = new Point(12, 386);
            this.sbComplete.Name = "sbComplete";
            this.sbComplete.Size = new Size(150, 28);
            this.sbComplete.Text = "Complete Audit";
            this.sbComplete.Click += new EventHandler(this.sbComplete_Click);
            //
            // sbBreach
            //
            this.sbBreach.Location = new Point(172, 386);
            this.sbBreach.Name = "sbBreach";
            this.sbBreach.Size = new Size(150, 28);
            this.sbBreach.Text = "Breach Audit";
            this.sbBreach.Click += new EventHandler(this.sbBreach_Click);
            //
            // sbClose
            //
            this.sbClose.Location = new Point(562, 386);
            this.sbClose.Name = "sbClose";
            this.sbClose.Size = new Size(110, 28);
            this.sbClose.Text = "Log Off";
            this.sbClose.Click += new EventHandler(this.sbClose_Click);
            //
            // frmInventoryAuditDetails
            //
            this.ClientSize = new Size(684, 426);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lbTasks);
            this.Controls.Add(this.meLog);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.teNotes);
            this.Controls.Add(this.sbComplete);
            this.Controls.Add(this.sbBreach);
            this.Controls.Add(this.sbClose);
            this.Name = "frmInventoryAuditDetails";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Inventory Audit";
            this.ResumeLayout(false);
        }

        private LabelControl lblHeader;
        private ListBox lbTasks;
        private MemoEdit meLog;
        private LabelControl lblNotes;
        private TextEdit teNotes;
        private SimpleButton sbComplete;
        private SimpleButton sbBreach;
        private SimpleButton sbClose;
    }
}
