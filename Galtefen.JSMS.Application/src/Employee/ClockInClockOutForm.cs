/*
 * Lets a chosen active user clock in or out by entering that user's password. The constructor
 * opens a unit of work, fills the user lookup, and loads the session user's current clock entry,
 * or builds a new unsaved one. Changing the lookup disposes that unit of work and reloads the
 * entry for the chosen user. SetButtons then enables Clock In when the entry has no start time,
 * and Clock Out otherwise. Each button checks the password, stamps local and server time, commits
 * and closes the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Employee;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Employee {
    public partial class ClockInClockOutForm : XtraForm {
        /// <summary>
        /// Unit of work that owns _clockEntry. The commit in the click handlers saves whatever was
        /// loaded or created in it, so it is replaced whenever the selected user changes.
        /// </summary>
        private DevExpress.Xpo.UnitOfWork _uow;
        private AppSession _sess;
        private ClockEntry _clockEntry;

        public ClockInClockOutForm(AppSession sess) {
            this.InitializeComponent();

            _sess = sess;
            _uow = _sess.BeginUnitOfWork();

            // Replaces the designer's collection source with a list that leaves out the user named
            // system and inactive users, sorted by name.
            this.lkUser.Properties.DataSource = new DevExpress.Xpo.XPQuery<User>(_uow).Where(usr => usr.UserName != "system" && !usr.InActive).OrderBy(u => u.Name).ToList();

            _uow = _sess.BeginUnitOfWork();
            // A null result means there is no current entry for the session user, so a new one is
            // built for that user below.
            _clockEntry = ClockEntry.GetCurrentClockEntryForEmployee(_uow, _sess.user.id);
            this.lkUser.EditValue = _sess.user.id;
            if (_clockEntry == null) {
                User emp = (new DevExpress.Xpo.XPQuery<User>(_uow)).Where(u => u.id == _sess.user.id).First();
                this.lkUser.EditValue = emp.id;
                _clockEntry = new ClockEntry(_uow) { Employee = emp };
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            this.SetButtons();
        }

        private void SetButtons() {
            this.progressPanel1.Visible = false;
            // With no start time the entry is not clocked in yet, so only Clock In is enabled.
            // Otherwise only Clock Out is enabled, and the start time is shown.
            if (_clockEntry.StartTimeStamp == null) {
                this.sbClockIn.Visible = true;
                this.sbClockIn.Enabled = true;
                this.sbClockOut.Visible = true;
                this.sbClockOut.Enabled = false;
                this.lblClockInTime.Visible = false;
            } else {
                this.sbClockIn.Visible = true;
                this.sbClockIn.Enabled = false;
                this.sbClockOut.Visible = true;
                this.sbClockOut.Enabled = true;
                this.lblClockInTime.Text = _clockEntry.StartTimeStamp.Value.ToShortTimeString();
                this.lblClockInTime.Visible = true;
            }

            this.timer1.Interval = 1000;
            this.timer1.Enabled = true;
            // Runs the tick handler once so the clock label shows the time at once, rather than
            // after the first one-second interval.
            this.timer1_Tick(null, null);
        }

        private void timer1_Tick(object sender, EventArgs e) {
            lblBottom.Text = DateTime.Now.ToShortTimeString();
        }

        private void sbClockIn_Click(object sender, EventArgs e) {
            if (this.txtPassword.EditValue == null) {
                XtraMessageBox.Show("Password is Incorrect, Please Fix.");
                return;
            }
            // Checks against the password of the entry's employee, which is the user selected in
            // the lookup, not necessarily the session user.
            if (_clockEntry.Employee.Password == this.txtPassword.EditValue.ToString()) {
                _clockEntry.StartTimeStamp = DateTime.Now;
                // Server time is stored alongside local time. It is null when the database query
                // fails.
                _clockEntry.StartTimeStampServer = this.ServerDateTime();
                _uow.CommitChanges();
                this.Close();
            } else
                XtraMessageBox.Show("Password is Incorrect, Please Fix.");
        }
        /// <summary>
        /// Asks the database for its current time by evaluating the Now function through a separate
        /// session on the same data layer. Any exception returns null, so clocking still goes
        /// ahead.
        /// </summary>
        private DateTime? ServerDateTime() {
            try {
                DevExpress.Xpo.Session objNewSession = new DevExpress.Xpo.Session(_uow.DataLayer);
                FunctionOperator func = new DevExpress.Data.Filtering.FunctionOperator(FunctionOperatorType.Now);
                return (DateTime)objNewSession.Evaluate(typeof(DevExpress.Xpo.XPObjectType), func, null);
            } catch (Exception) {
                return null;
            }
        }

        private void sbClockOut_Click(object sender, EventArgs e) {
            if (this.txtPassword.EditValue == null) {
                XtraMessageBox.Show("Password is Incorrect, Please Fix.");
                return;
            }
            if (_clockEntry.Employee.Password == this.txtPassword.EditValue.ToString()) {
                _clockEntry.EndTimeStamp = DateTime.Now;
                _clockEntry.EndTimeStampServer = this.ServerDateTime();
                _uow.CommitChanges();
                this.Close();
            } else
                XtraMessageBox.Show("Password is Incorrect, Please Fix.");
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e) {
            // Enter presses whichever button is enabled. SetButtons enables exactly one of them.
            if (e.KeyCode == Keys.Enter) {
                if (this.sbClockIn.Enabled)
                    this.sbClockIn_Click(this, null);
                else if (this.sbClockOut.Enabled)
                    this.sbClockOut_Click(this, null);
            }
        }

        private void lkUser_EditValueChanged(object sender, EventArgs e) {
            // Disposes the previous unit of work, which drops any unsaved new entry, before
            // loading the chosen user's entry in a fresh one.
            if (_uow != null)
                _uow.Dispose();
            _uow = _sess.BeginUnitOfWork();
            _clockEntry = ClockEntry.GetCurrentClockEntryForEmployee(_uow, Convert.ToInt32(this.lkUser.EditValue));
            if (_clockEntry == null) {
                User emp = (new DevExpress.Xpo.XPQuery<User>(_uow)).Where(u => u.id == Convert.ToInt32(this.lkUser.EditValue)).First();
                _clockEntry = new ClockEntry(_uow) { Employee = emp };
            }
            this.SetButtons();
        }
    }
}
