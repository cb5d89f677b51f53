/*
 * Shows one month's store goals against actual results in an upper grid, and each employee's goals
 * against their results in a lower grid. The user can pick the month and calendar type, open goal
 * setup, print and export. The constructor injects services, opens a unit of work that lives until
 * the panel is disposed, fills the month and calendar pickers, and wires footer totals and color
 * rules. Changing the month (Previous and Next included) or the calendar type, pressing refresh or
 * closing setup all lead to Reload. Reload looks up the Goal for that month and rebuilds both
 * in-memory lists, then resets the binding sources so the grids redraw.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Helpers;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.DataAccess.Reports.Goals;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Helpers.DatePeriod;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Goals;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Goals;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraLayout;
using DevExpress.Xpo;
using Ninject;

using Galtefen.Charm.Objects;

namespace Galtefen.JSMS.Application.TabControls.Reports.Goals
{
    /// <summary>
    /// EmployeeGoalPerformanceReviewPanel
    /// 
    /// Used on Store PC's for viewing current Store Goals and Employee Goals
    /// 
    /// </summary>
    public partial class EmployeeGoalPerformanceReviewPanel : ReportPanel
    {
        /// <summary>
        /// Filled by ServiceLocator.Inject in the constructor, which reads it on the very next
        /// line.
        /// </summary>
        [Inject()]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IAppSession AppSession { get; set; }

        /// <summary>
        /// Supplies store and employee results; it is only queried once a Goal has been found.
        /// </summary>
        [Inject()]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GoalsRepository GoalsRepository { get; set; }

        /// <summary>
        /// Opened in the constructor, shared with the setup dialog, and disposed from the panel's
        /// Disposed event.
        /// </summary>
        private UnitOfWork _uow;

        /// <summary>
        /// Store grid rows in the order Sales, ADS, UPT, AUR, Conversion, Traffic; the bound
        /// instance is cleared and refilled, never replaced.
        /// </summary>
        List<GoalStoreReviewViewModel> goalReviewModels = new List<GoalStoreReviewViewModel>();

        /// <summary>
        /// Employee grid rows, one per employee goal of the current Goal; the footer percentages
        /// are summed from this list.
        /// </summary>
        List<EmployeeGoalModel> empGoalModels = new List<EmployeeGoalModel>();

        /// <summary>
        /// Goal for the selected month, or null when none exists; LoadData and LoadEmployeeData
        /// both assume it is non-null.
        /// </summary>
        private Goal _goal;
        // The current month being viewed
        private DateTime _currentMonth;

        public EmployeeGoalPerformanceReviewPanel()
        {
            // Injection must come first because AppSession is read on the next line.
            ServiceLocator.Inject(this);
            _uow = AppSession.BeginUnitOfWork();

            InitializeComponent();
            Disposed += (s, e) => _uow.Dispose();
            // Type 1 adds pink/green rules to the employee view, whose sales percent column
            // already got its rules in the designer; type 2 adds them to the store view.
            FormatStyleColumns(1, bgcPercentToADSGoal, bgcPercentToUPTGoal, bgcPercentToAURGoal, bgcEmployeeStretchPercentToSalesGoal, bgcEmployeeStretchPercentToADSGoal, bgcEmployeeStretchPercentToUPTGoal, bgcEmployeeStretchPercentToAURGoal);
            FormatStyleColumns(2, bgcPercentOfGoal, bgcGoalPercentOverLY, bgcStretchPercentOfGoal);

            // Footer percentages are computed from totals over the whole employee list rather than
            // from row percentages; the grid calls this for summary items of custom type.
            bgvEmplopyeeGoals.CustomSummaryCalculate += (obj, e) =>
            {
                decimal? number = TotalPercent((e.Item as GridSummaryItem).FieldName);
                // The value is already on a 0 to 100 scale; Math.Round with no mode rounds halves
                // to even, so 82.5 shows as "82%" and 83.5 as "84%".
                string ret = number.HasValue ? Math.Round((decimal)number).ToString() + "%" : "0%";

                e.TotalValueReady = true; e.TotalValue = (object)ret;
            };

            // The month list runs from two years before today to two years after.
            var start = DateTime.Now.AddMonths(-24);
            var end = DateTime.Now.AddMonths(24);

            var months = DateTimeHelper.MonthsBetween(start, end);

            // Picks the entry for today's month and year; its Item2 is what the lookup stores,
            // since ValueMember is Item2.
            var currentMonth = months.FirstOrDefault(x => x.Item2.Month == DateTime.Now.Month && x.Item2.Year == DateTime.Now.Year);
            _currentMonth = currentMonth.Item2;

            lkMonths.Properties.DataSource = months;
            // Assigning EditValue raises LkMonths_EditValueChanged, wired in InitializeComponent,
            // so Reload can run here while the calendar type is still null and therefore looks for
            // a CALENDAR goal.
            lkMonths.EditValue = currentMonth.Item2;

            cmbCalendarType.Properties.Items.Add(Resources.EmployeeGoalPerformanceReview_CalendarType_Fiscal);
            cmbCalendarType.Properties.Items.Add(Resources.EmployeeGoalPerformanceReview_CalendarType_Calendar);
            // Setting this raises CmbCalendarType_EditValueChanged and a second Reload; Reload
            // tests the literal text "Fiscal", not this resource string.
            cmbCalendarType.EditValue = Resources.EmployeeGoalPerformanceReview_CalendarType_Fiscal;

            // Get the goal if exists
            _goal = _uow.Query<Goal>().FirstOrDefault(x => x.GoalMonth == currentMonth.Item2);

            // The binding sources wrap the same list instances Reload refills, so rows loaded by
            // the Reload calls above still show once binding is attached.
            bsStoreGoals.DataSource = goalReviewModels;
            gcGoals.DataSource = bsStoreGoals;

            bsEmployeeGoals.DataSource = empGoalModels;
            gcEmployeeGoals.DataSource = bsEmployeeGoals;

            // _datePeriodCalculator is set by a field initializer, so it exists here though
            // declared further down.
            _datePeriodCalculator.period = DatePeriodCalculator.Period.THIRTY_DAYS;

            // Null leaves the offset alone and only writes the period description into the label.
            updateFromCalculator(null);
        }

        private void LoadData()
        {
            // Used only as the divisor that scales the conversion goal when the traffic goal is
            // derived below.
            int daysoftheMonth = 100;

            // Store actuals and last-year values for the month; the flag is true when the
            // store-goal calendar type is FISCAL.
            var data = GoalsRepository.GetStoreResults(_currentMonth.Month, _currentMonth.Year, _goal.SGCalendarType == CalendarType.FISCAL);

            GoalStoreReviewViewModel roundModel = new GoalStoreReviewViewModel();

            GoalStoreReviewViewModel salesModel = new GoalStoreReviewViewModel();

            GoalStoreReviewViewModel adsModel = new GoalStoreReviewViewModel();

            GoalStoreReviewViewModel percentModel = new GoalStoreReviewViewModel();

            // Cleared here as well as in Reload, so calling LoadData by itself never duplicates
            // rows.
            goalReviewModels.Clear();

            // Sales
            salesModel.LoadData(Resources.EmployeeGoalPerformanceReview_Sales, _goal.SGSalesGoal, _goal.EPStretchGoalPercentAbove, _goal, data.Sales, data.Sales_Ly);
            goalReviewModels.Add(salesModel);

            // The literal descriptions "ADS:", "UPT:", "AUR:" and "Conversion:" are matched by
            // text in the display-text and tooltip handlers, so renaming them changes formatting
            // and tooltips.
            adsModel.LoadData(@"ADS:", _goal.SGADSGoal, _goal.EPStretchGoalPercentAbove, _goal, data.ADS, data.ADS_Ly);
            goalReviewModels.Add(adsModel);

            // UPT
            roundModel = new GoalStoreReviewViewModel();
            roundModel.LoadData(@"UPT:", _goal.SGUPTGoal, _goal.EPStretchGoalPercentAbove, _goal, data.UPT, data.UPT_Ly);

            goalReviewModels.Add(roundModel);

            // AUR
            roundModel = new GoalStoreReviewViewModel();
            roundModel.LoadData(@"AUR:", _goal.SGAURGoal, _goal.EPStretchGoalPercentAbove, _goal, data.AUR, data.AUR_Ly);

            goalReviewModels.Add(roundModel);

            // Percent 
            percentModel.LoadData("Conversion:", _goal.SGConversionGoal, _goal.EPStretchGoalPercentAbove, _goal, data.Conversion, data.Conversion_Ly);
            // Only MTD, LYResults and StretchMTD of the conversion row go through PercentAbsolut
            // after LoadData, overwriting what LoadData set; its goal values are left as loaded.
            percentModel.MTD = percentModel.MTD.PercentAbsolut();
            percentModel.LYResults = percentModel.LYResults.PercentAbsolut();
            percentModel.StretchMTD = percentModel.StretchMTD.PercentAbsolut();


            goalReviewModels.Add(percentModel);


            // Traffic
            decimal traffic = data.Conversion != 0 ? data.Sales / data.ADS / data.Conversion : 0;

            // Last year's traffic uses the same formula as this year's: sales over ADS over
            // conversion, and 0 when that conversion is 0.
            decimal traffic_Ly = data.Conversion_Ly != 0 ? data.Sales_Ly / data.ADS_Ly / data.Conversion_Ly : 0;


            roundModel = new GoalStoreReviewViewModel();
            // Must come after the sales, ADS and conversion rows because it reads their Goal
            // values: a sales goal of 10000, ADS goal of 50 and conversion goal of 25 give 10000 /
            // 50 / (25 / 100) = 800; a zero ADS or conversion goal gives 0.
            roundModel.LoadData(Resources.EmployeeGoalPerformanceReview_Traffic, adsModel.Goal != 0 && percentModel.Goal != 0 ? salesModel.Goal / adsModel.Goal / (percentModel.Goal / daysoftheMonth) : 0, _goal.EPStretchGoalPercentAbove, _goal, traffic, traffic_Ly);
            
            goalReviewModels.Add(roundModel);
        }

        private void LoadEmployeeData()
        {
            empGoalModels.Clear();

            // Results are keyed by UserId for lookup per employee goal; ToDictionary throws if two
            // rows share a UserId. The fiscal flag here follows the employee-performance calendar
            // type, not the store-goal one.
            Dictionary<int, EmployeePerformanceReport> data = GoalsRepository.GetEmployeeResults(_goal.GoalMonth.Month, _goal.GoalMonth.Year, _goal.EPCalendarType == Business.Model.CalendarType.FISCAL).ToDictionary(k => k.UserId, v => v);

            foreach (var egoal in _goal.employeeGoals)
            {
                EmployeeGoalModel newEgoal = new EmployeeGoalModel();

                // Employees with no result row keep the model's default actual values.
                if (data.ContainsKey(egoal.Employee.id))
                {
                    EmployeePerformanceReport emprow = data[egoal.Employee.id];

                    newEgoal.ActualSales = emprow.CommissionTotal;
                    newEgoal.ActualADS = emprow.Ads;
                    newEgoal.ActualUPT = emprow.Upt;
                    newEgoal.ActualAUR = emprow.Aur;

                    // Stretch actuals are the same numbers as the regular actuals; only the goals
                    // differ.
                    newEgoal.StretchActualSales = emprow.CommissionTotal;
                    newEgoal.StretchActualADS = emprow.Ads;
                    newEgoal.StretchActualUPT = emprow.Upt;
                    newEgoal.StretchActualAUR = emprow.Aur;
                }

                newEgoal.LoadData(egoal, _goal.EPStretchGoalPercentAbove);
                empGoalModels.Add(newEgoal);
            }
        }

        public override void refresh()
        {
            base.refresh();
        }

        private void BtnSetup_Click(object sender, EventArgs e)
        {
            // The dialog receives 0 for the text "Fiscal" and 1 for anything else, and shares this
            // panel's unit of work.
            EmployeeGoalPerformanceSetup epSetup = new EmployeeGoalPerformanceSetup(_currentMonth, (cmbCalendarType.EditValue.ToString() == "Fiscal")
                ? 0 : 1, _uow);
            // ShowDialog is modal, so Reload runs only after the setup dialog closes.
            epSetup.ShowDialog();
            Reload();

        }

        private void Reload()
        {
            CalendarType sGcalendarType = CalendarType.FISCAL;

            // Emptied first so a missing month or goal leaves both grids empty instead of showing
            // the previous month.
            goalReviewModels.Clear();
            empGoalModels.Clear();

            // Only the exact text "Fiscal" selects FISCAL; null or any other text selects
            // CALENDAR.
            if (cmbCalendarType.EditValue != null && cmbCalendarType.EditValue.ToString() == "Fiscal")
            {
                sGcalendarType = CalendarType.FISCAL;
            }
            else
            {
                sGcalendarType = CalendarType.CALENDAR;
            }

            if (lkMonths.EditValue != null)
            {
                _currentMonth = (DateTime)lkMonths.EditValue;
                // Unlike the constructor's lookup, this also matches the store-goal calendar type.
                _goal = _uow.Query<Goal>().FirstOrDefault(x => x.GoalMonth == _currentMonth && x.SGCalendarType == sGcalendarType);

                if (_goal != null)
                {
                    LoadData();
                    LoadEmployeeData();
                }
            }

            // List<T> raises no change events, so the binding sources must be reset for the grids
            // to show the refilled lists.
            bsStoreGoals.ResetBindings(true);
            bsEmployeeGoals.ResetBindings(true);
        }

        private void LkMonths_EditValueChanged(object sender, EventArgs e)
        {
            Reload();
        }
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // Exports the store goals view.
            GridHelper.ExportToExcel(bgvGoals);
        }

        private void SimpleButton2_Click(object sender, EventArgs e)
        {
            // Prints the employee grid, titled and headed with the store name setting.
            gcEmployeeGoals.ShowJSMSPrintPreview("Store Employee Goals Review", _was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
        }

        private void SimpleButton3_Click(object sender, EventArgs e)
        {
            // Exports the employee goals view.
            GridHelper.ExportToExcel(bgvEmplopyeeGoals);
        }

        private void SbPrintReport_Click(object sender, EventArgs e)
        {
            gcGoals.ShowJSMSPrintPreview("Store Goals Review", _was.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), true);
        }

        /// <summary>
        /// Both print handlers switch the page to landscape before the preview is built.
        /// </summary>
        private void BgvEmplopyeeGoals_PrintInitialize(object sender, DevExpress.XtraGrid.Views.Base.PrintInitializeEventArgs e)
        {
            ((e.PrintingSystem) as DevExpress.XtraPrinting.PrintingSystemBase).PageSettings.Landscape = true;
        }

        private void BgvGoals_PrintInitialize(object sender, DevExpress.XtraGrid.Views.Base.PrintInitializeEventArgs e)
        {
            ((e.PrintingSystem) as DevExpress.XtraPrinting.PrintingSystemBase).PageSettings.Landscape = true;
        }

        private void CmbCalendarType_EditValueChanged(object sender, EventArgs e)
        {
            Reload();
        }


        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Moves the selection one month back, e.g. March 1 to February 1; assigning EditValue
            // raises LkMonths_EditValueChanged, which reloads the grids.
            var currentDate = (DateTime)lkMonths.EditValue;
            var newDate = currentDate.AddMonths(-1);

            lkMonths.EditValue = newDate;
            // The period label follows the calculator's own offset, which moves only on Previous
            // and Next, not when a month is picked from the list.
            updateFromCalculator(false);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            var currentDate = (DateTime)lkMonths.EditValue;
            var newDate = currentDate.AddMonths(1);

            lkMonths.EditValue = newDate;
            updateFromCalculator(true);
        }

        private DatePeriodCalculator _datePeriodCalculator = new DatePeriodCalculator();

        private void updateFromCalculator(bool? _increment)
        {
            // The else binds to the inner if: true adds one to the offset, false subtracts one,
            // null changes nothing.
            if (_increment != null)
                if ((bool)_increment)
                    _datePeriodCalculator.offset++;
                else
                    _datePeriodCalculator.offset--;

            lblPeriodDescription.Text =
                _datePeriodCalculator.description;

        }

        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Only the store grid gets these tooltips.
            if (e.SelectedControl != gcGoals)
            {
                return;
            }

            // Check if the tooltip has not yet been set and the hovered control is a GridControl.
            if (e.Info == null && e.SelectedControl == gcGoals)
            {
                // get the gridview
                var _gridView = (gcGoals.FocusedView as GridView);

                // Obtain information about the current mouse hover object
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi =
                   _gridView.CalcHitInfo(e.ControlMousePosition);

                // Obtain information about the current cell element.
                if (hi.InRowCell && hi.Column.Name == "bgcDescription")
                {
                    // Reached only for a row cell of the Description column; the cell's display
                    // text picks the tooltip.
                    var currValue =
                        ((DevExpress.XtraGrid.Views.Base.ColumnView)_gridView).GetRowCellDisplayText(hi.RowHandle, hi.Column);

                    switch (currValue)
                    {
                        case "ADS:":
                            currValue = "Promedio de venta";
                            break;
                        case "UPT:":
                            currValue = "Unidad por Transacción";
                            break;
                        case "AUR:":
                            currValue = "Promedio del Valor por cada Producto Vendido";
                            break;
                        // Sales, Conversion, Traffic and any other row get an empty string and so
                        // no tooltip.
                        default:
                            currValue = "";
                            break;
                    }

                    if (!string.IsNullOrEmpty(currValue))
                    {
                        // The identity combines row handle and column, so each cell counts as a
                        // separate tooltip object for the controller.
                        var identity = hi.RowHandle.ToString() + " - " + hi.Column.ToString();
                        e.Info = new ToolTipControlInfo(identity, currValue);
                    }
                }
            }
        }

        private void bbRefresh_Click(object sender, EventArgs e)
        {
            Reload();
        }

        private void bgvGoals_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Reads the Description of the same data row, so each row can format its value columns
            // differently.
            string vDescription = Convert.ToString(((DevExpress.XtraGrid.Views.Grid.GridView)(sender)).GetListSourceRowCellValue(e.ListSourceRowIndex, "Description"));

            // Only these five columns are reformatted; StretchLYResults and the percent columns
            // keep their designer formats.
            if (e.Column.FieldName == "Goal" ||
                e.Column.FieldName == "MTD" ||
                e.Column.FieldName == "LYResults" ||
                e.Column.FieldName == "StretchMTD" ||
                e.Column.FieldName == "StretchGoal")
            {
                if (vDescription == @"UPT:")
                {
                    e.DisplayText = e.Value != null ? Convert.ToDecimal(e.Value).ToString("n2") : "";
                }
                else if (vDescription == @"Conversion:")
                {
                    // Conversion values get two decimals and a percent sign, so 25 shows as
                    // "25.00%" under a culture using a period separator.
                    e.DisplayText = e.Value != null ? Convert.ToDecimal(e.Value).ToString("n2") + "%" : "";
                }
                else if (vDescription == Resources.EmployeeGoalPerformanceReview_Traffic)
                {
                    // Traffic is shown as a whole number, rounding halves away from zero, so 799.5
                    // shows as 800.
                    e.DisplayText = e.Value != null ? Math.Round(Convert.ToDecimal(e.Value), MidpointRounding.AwayFromZero).ToString() : "";
                }
                else
                {
                    // Sales, ADS, AUR and any other row are shown as currency.
                    e.DisplayText = e.Value != null ? Convert.ToDecimal(e.Value).ToString("c2") : "";
                }
                
            }
        }

        /// <summary>
        /// For each column adds two rules, pink below 1 and green at 1 or more, where 1 shows as
        /// 100% under the P0 format. Tipo 1 targets the employee view, 2 the store view, and any
        /// other value adds nothing.
        /// </summary>
        private void FormatStyleColumns(int tipo, params BandedGridColumn[] cols)
        {
            foreach (var col in cols)
            {
                var fRule = new GridFormatRule();
                var fRule2 = new GridFormatRule();

                var fCondition = new FormatConditionRuleValue();
                fCondition.Appearance.BackColor = Color.LightPink;
                fCondition.Appearance.Options.UseBackColor = true;
                fCondition.Condition = FormatCondition.Less;
                fCondition.Value1 = "1";
                // The field name keeps each column's rule names distinct.
                fRule.Name = "Formatless100" + col.FieldName;
                fRule.Rule = fCondition;

                var fCondition1 = new FormatConditionRuleValue();
                fCondition1.Appearance.BackColor = Color.LightGreen;
                fCondition1.Appearance.Options.UseBackColor = true;
                fCondition1.Condition = FormatCondition.GreaterOrEqual;
                fCondition1.Value1 = "1";
                fRule2.Name = "FormatGreat100" + col.FieldName;
                fRule2.Rule = fCondition1;

                fRule.Column = col;
                fRule2.Column = col;

                if (tipo == 1)
                {
                    bgvEmplopyeeGoals.FormatRules.Add(fRule);
                    bgvEmplopyeeGoals.FormatRules.Add(fRule2);
                }
                if (tipo == 2)
                {
                    bgvGoals.FormatRules.Add(fRule);
                    bgvGoals.FormatRules.Add(fRule2);
                }
            }
        }

        /// <summary>
        /// Used to calculate Total Percent in Footer
        /// </summary>
        protected decimal? TotalPercent(string field)
        {
            int newValue = 1;
            int percentValue = 100;

            decimal? total = new decimal? (0);
            decimal? totGoal = new decimal? (0);

            // Totals and goals are summed over all employee rows; an unlisted field leaves both at
            // 0.
            switch (field)
            {
                case "PercentToSalesGoal":
                    total = empGoalModels.Sum(x => x.ActualSales); totGoal = empGoalModels.Sum(x => x.SalesGoal);
                    break;
                case "PercentToADSGoal":
                    total = empGoalModels.Sum(x => x.ActualADS); totGoal = empGoalModels.Sum(x => x.ADSGoal);
                    break;
                case "PercentToUPTGoal":
                    total = empGoalModels.Sum(x => x.ActualUPT); totGoal = empGoalModels.Sum(x => x.UPTGoal);
                    break;
                case "PercentToAURGoal":
                    total = empGoalModels.Sum(x => x.ActualAUR); totGoal = empGoalModels.Sum(x => x.AURGoal);
                    break;
                case "StretchPercentToSalesGoal":
                    total = empGoalModels.Sum(x => x.StretchActualSales); totGoal = empGoalModels.Sum(x => x.StretchSalesGoal);
                    break;
                case "StretchPercentToADSGoal":
                    total = empGoalModels.Sum(x => x.StretchActualADS); totGoal = empGoalModels.Sum(x => x.StretchADSGoal);
                    break;
                case "StretchPercentToUPTGoal":
                    total = empGoalModels.Sum(x => x.StretchActualUPT); totGoal = empGoalModels.Sum(x => x.StretchUPTGoal);
                    break;
                case "StretchPercentToAURGoal":
                    total = empGoalModels.Sum(x => x.StretchActualAUR); totGoal = empGoalModels.Sum(x => x.StretchAURGoal);
                    break;
            }

            // A zero goal total returns 0 instead of dividing by zero.
            if (totGoal == 0)
            {
                return 0;
            }
            else
            {
                // Equal to total / totGoal * 100: actual sales of 8000 against goals of 10000 give
                // (1 - 2000 / 10000) * 100 = 80.
                return (Convert.ToDecimal(newValue) - ((Convert.ToDecimal(totGoal) - Convert.ToDecimal(total)) / Convert.ToDecimal(totGoal))) * percentValue;
            }
        }
    }
}
