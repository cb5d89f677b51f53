/*
 * A dialog that edits one month's store goals and the goals of each employee, all inside a unit of
 * work passed in by the caller. The constructor finds the month's Goal and fills the spin editors
 * and the grid rows from it, then adds an empty row for each active, visible user who has no row
 * yet. Save creates the Goal if it is missing, copies the editor values in, creates an
 * EmployeeGoal only for rows that have at least one value, and commits the unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Goals;

namespace Galtefen.JSMS.Application.TabControls.Reports.Goals
{
    /// <summary>
    /// Sets a month's goals for one calendar type (0 fiscal, else calendar), in the review panel's
    /// unit of work: the store's sales, ADS, UPT, AUR and conversion goals, the stretch above them,
    /// and each active employee's sales, ADS, UPT and AUR goals. Save stores the goal (made when the
    /// month has none) and commits; Cancel leaves the month as it was.
    /// </summary>
    public partial class EmployeeGoalPerformanceSetup : XtraForm
    {
        private readonly DateTime _month;
        private readonly CalendarType _calendarType;
        private readonly UnitOfWork _uow;
        /// <summary>
        /// Stays null when the month has no goal yet. Save then creates it.
        /// </summary>
        private Goal _goal;
        private readonly List<EmployeeGoalRow> _rows = new List<EmployeeGoalRow>();

        public EmployeeGoalPerformanceSetup(DateTime month, int calendarType, UnitOfWork uow)
        {
            _month = month;
            // 0 maps to FISCAL, and any other value, such as 1 or 5, maps to CALENDAR.
            _calendarType = calendarType == 0 ? CalendarType.FISCAL : CalendarType.CALENDAR;
            _uow = uow;
            InitializeComponent();
            Text = string.Format("Goals {0:MMMM yyyy} ({1})", month, _calendarType == CalendarType.FISCAL ? "Fiscal" : "Calendar");
            LoadGoal();
        }

        private void LoadGoal()
        {
            // The month must equal the stored GoalMonth exactly, including the time of day. If no
            // goal matches, the editors keep the values set by the designer.
            _goal = _uow.Query<Goal>().FirstOrDefault(g => g.GoalMonth == _month && g.SGCalendarType == _calendarType);
            if (_goal != null)
            {
                seSales.EditValue = _goal.SGSalesGoal;
                seADS.EditValue = _goal.SGADSGoal;
                seUPT.EditValue = _goal.SGUPTGoal;
                seAUR.EditValue = _goal.SGAURGoal;
                // The conversion and stretch values are stored as fractions and shown as
                // percentages, so 0.25 is shown as 25.
                seConversion.EditValue = _goal.SGConversionGoal * 100m;
                seStretch.EditValue = _goal.EPStretchGoalPercentAbove * 100m;
                // The rows of the existing goals come first, and they are kept even for users who
                // are now inactive or hidden.
                _rows.AddRange(_goal.employeeGoals.Select(eg => new EmployeeGoalRow(eg.Employee)
                {
                    EmployeeGoal = eg,
                    SalesGoal = eg.SalesGoal,
                    ADSGoal = eg.ADSGoal,
                    UPTGoal = eg.UPTGoal,
                    AURGoal = eg.AURGoal
                }));
            }
            // Active employees without a goal yet get an empty row.
            foreach (var user in _uow.Query<User>().Where(u => !u.InActive).ToList().Where(u => !u.IsHidden))
            {
                // Users are matched by id, so a user who already has a row does not get a second
                // one.
                if (_rows.All(r => r.User.id != user.id))
                {
                    _rows.Add(new EmployeeGoalRow(user));
                }
            }
            // The grid is bound to the list, so edits in the grid change the EmployeeGoalRow
            // objects directly.
            gcEmployeeGoals.DataSource = _rows;
        }

        /// <summary>
        /// An empty editor gives null instead of 0.
        /// </summary>
        private static decimal? valueOf(SpinEdit edit) => edit.EditValue == null ? (decimal?)null : Convert.ToDecimal(edit.EditValue);

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Closing the editor posts the value of the cell being edited into its row before the
            // rows are read.
            gvEmployeeGoals.CloseEditor();
            if (_goal == null)
            {
                _goal = new Goal(_uow) { GoalMonth = _month, SGCalendarType = _calendarType, EPCalendarType = _calendarType };
            }
            _goal.UpdateFromViewModel(new GoalViewModel
            {
                StoreGoalSalesGoal = valueOf(seSales),
                StoreGoalADSGoal = valueOf(seADS),
                StoreGoalUPTGoal = valueOf(seUPT),
                StoreGoalAURGoal = valueOf(seAUR),
                StoreGoalConversionGoal = valueOf(seConversion)
            });
            // A stretch of 25 is saved as 0.25. An empty editor stays null, because null divided
            // by 100 is null.
            _goal.EPStretchGoalPercentAbove = valueOf(seStretch) / 100m;

            foreach (var row in _rows)
            {
                // A row with no existing goal and no values is skipped, so no empty EmployeeGoal
                // is created. A row with an existing goal is still updated, even if all its values
                // are now null.
                if (row.EmployeeGoal == null && row.SalesGoal == null && row.ADSGoal == null && row.UPTGoal == null && row.AURGoal == null)
                {
                    continue;
                }
                if (row.EmployeeGoal == null)
                {
                    row.EmployeeGoal = new EmployeeGoal(_uow) { Employee = row.User, GoalMonth = _month };
                    _goal.employeeGoals.Add(row.EmployeeGoal);
                }
                row.EmployeeGoal.SalesGoal = row.SalesGoal;
                row.EmployeeGoal.ADSGoal = row.ADSGoal;
                row.EmployeeGoal.UPTGoal = row.UPTGoal;
                row.EmployeeGoal.AURGoal = row.AURGoal;
            }
            // Commits every pending change in the shared unit of work, not only the changes made
            // in this dialog. Setting DialogResult afterwards closes the dialog when it is shown
            // modally.
            _uow.CommitChanges();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>One employee's goals as the grid edits them.</summary>
        public class EmployeeGoalRow
        {
            public EmployeeGoalRow(User user)
            {
                User = user;
                // Falls back to the user name when Name is null or empty.
                Employee = string.IsNullOrEmpty(user.Name) ? user.UserName : user.Name;
            }

            /// <summary>
            /// These two properties are internal, so data binding, which reads public properties,
            /// shows no column for them.
            /// </summary>
            internal User User { get; }
            internal EmployeeGoal EmployeeGoal { get; set; }
            public string Employee { get; }
            public decimal? SalesGoal { get; set; }
            public decimal? ADSGoal { get; set; }
            public decimal? UPTGoal { get; set; }
            public decimal? AURGoal { get; set; }
        }
    }
}
