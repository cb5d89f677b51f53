/*
 * Shows the inventory tasks newest first, with the focused task's detail lines below them, and
 * enables each button from the focused task's state. Every read and write goes through the one
 * unit of work in _uow, which LoadTasks replaces on each reload. Each state button runs through
 * Change, which takes in pending grid edits, applies the action, recalculates totals, commits, and
 * then reloads with the same task focused. Because of that reload, any uncommitted edits are
 * dropped. An error shows as a message, and the reload still takes place.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Inventory.InventoryRun;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using InventoryTaskStatus = Galtefen.JSMS.Business.Model.InventoryTaskStatus;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>
    /// The inventory runs: the counting tasks with their state, and the focused task's lines, where
    /// the counted quantities are entered. A task goes Not started → In progress (counting) → Done
    /// counting → Completed, which it reaches when the counts match the system quantities
    /// (InventoryTask.AttemptToReconcile). New opens InventoryDetailsNewAdd; Settings the daily
    /// task settings.
    /// </summary>
    public partial class InventoryTaskList : BaseForm
    {
        private readonly AppSession _appSession;
        /// <summary>
        /// This form owns _uow. The tasks bound to the grids belong to it, and it is disposed on
        /// every reload and when the form closes.
        /// </summary>
        private UnitOfWork _uow;

        public InventoryTaskList(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }

        /// <summary>
        /// This is null when no row is focused or when the focused row is not an InventoryTask.
        /// </summary>
        private InventoryTask FocusedTask => gvTasks.GetFocusedRow() as InventoryTask;

        private void InventoryTaskList_Load(object sender, EventArgs e) => LoadTasks(null);

        /// <summary>Reloads the tasks in a new unit of work (dropping unsaved counts) and focuses the given one.</summary>
        private void LoadTasks(int? focusTaskId)
        {
            // Disposing the old unit discards changes that were not committed, so counts that were
            // not saved are lost here.
            _uow?.Dispose();
            _uow = _appSession.BeginUnitOfWork();
            var tasks = _uow.Query<InventoryTask>().OrderByDescending(t => t.CreatedDate).ToList();
            gcTasks.DataSource = tasks;
            if (focusTaskId.HasValue)
            {
                // A task that no longer exists, for example after Delete, gives -1 here, and the
                // focus is then left wherever the grid puts it.
                var index = tasks.FindIndex(t => t.id == focusTaskId.Value);
                if (index >= 0)
                {
                    // The grid addresses rows by handle, so the list index is converted to a
                    // handle first.
                    gvTasks.FocusedRowHandle = gvTasks.GetRowHandle(index);
                }
            }
            ShowFocusedTask();
        }

        private void ShowFocusedTask()
        {
            var task = FocusedTask;
            gcDetails.DataSource = task?.TaskDetails;
            // Counts can be edited, and Save is enabled, only while the task is InProgress. Every
            // other button defers to a rule on the task itself.
            var counting = task != null && task.Status == InventoryTaskStatus.InProgress;
            gvDetails.OptionsBehavior.Editable = counting;
            btnBeginCounting.Enabled = task != null && task.CanBeginCounting();
            btnDoneCounting.Enabled = task != null && task.Status == InventoryTaskStatus.InProgress;
            btnReconcile.Enabled = task != null && task.CanAttemptToReconcile();
            btnRecount.Enabled = task != null && task.CanSetNotStarted();
            btnSave.Enabled = counting;
            btnDelete.Enabled = task != null && task.CanDelete();
        }

        private void gvTasks_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) => ShowFocusedTask();

        /// <summary>Runs a change on the focused task, commits it and shows the task again.</summary>
        private void Change(Action<InventoryTask> change)
        {
            var task = FocusedTask;
            if (task == null)
            {
                return;
            }
            // CloseEditor and UpdateCurrentRow push a count that is still in the cell editor into
            // its detail object. Without them, the value being typed would miss the commit.
            gvDetails.CloseEditor();
            gvDetails.UpdateCurrentRow();
            try
            {
                // The steps run in the order change, totals, commit, so the stored totals include
                // the change. If any step throws, the steps after it are skipped.
                change(task);
                task.CalculateTotals();
                _uow.CommitChanges();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
            // This reload also runs after a failure, which throws away the half-applied changes.
            // The id comes from the object captured before the reload.
            LoadTasks(task.id);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            using (var newTask = new InventoryDetailsNewAdd(_appSession))
            {
                if (newTask.ShowDialog(this) == DialogResult.OK)
                {
                    // The list reloads only when the dialog returns OK. If NewTask is null, the
                    // list reloads without a task to focus.
                    LoadTasks(newTask.NewTask?.id);
                }
            }
        }

        private void btnBeginCounting_Click(object sender, EventArgs e) => Change(t => t.SetAsInProgress());

        /// <summary>
        /// The empty action still goes through Change, so Save means taking in the edits,
        /// recalculating totals and committing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) => Change(t => { });

        private void btnDoneCounting_Click(object sender, EventArgs e) => Change(t => t.SetAsDoneCounting());

        private void btnRecount_Click(object sender, EventArgs e) => Change(t => t.SetNotStarted());

        private void btnReconcile_Click(object sender, EventArgs e)
        {
            Change(t =>
            {
                // When reconciling fails, only a message is shown. Change still commits whatever
                // AttemptToReconcile changed.
                if (!t.AttemptToReconcile())
                {
                    XtraMessageBox.Show(this, "Some counted quantities differ from the system quantities. Recount the lines in error or adjust the inventory, then reconcile again.", Text);
                }
            });
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(this, "Delete this inventory task?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Change(t => t.Delete());
            }
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (var settings = new DailyTaskSettings(_appSession))
            {
                // The dialog's result is not checked, and the task list is not reloaded
                // afterwards.
                settings.ShowDialog(this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();

        private void InventoryTaskList_FormClosed(object sender, FormClosedEventArgs e) => _uow?.Dispose();
    }
}
