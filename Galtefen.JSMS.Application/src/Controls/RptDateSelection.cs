/*
 * A report date picker: a period type chosen in the lookup sets a DatePeriodCalculator's period,
 * its offset is stepped by the previous/next buttons, and the computed start and end dates are
 * shown in disabled date editors. Choosing DateRange instead enables the editors for manual dates.
 * Each recomputation or refresh stamps the current time in the label and raises RefreshRequested,
 * after which listeners read startDate and endDate. A second combo can add comparison dates from
 * the calculator. The combo's items are added only in onAppSessionSet, so initWith's "Calendario"
 * lookup finds nothing before the session is set.
 */
#region Using

using System;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Framework.Views;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Helpers.DatePeriod;
using Galtefen.JSMS.Business.Helpers.Framework;

#endregion

namespace Galtefen.JSMS.Application.Controls {
  public partial class RptDateSelection : UserControlView {
    /// <summary>
    /// Cleared by initWith while it sets the lookup value, so that the change handler does not
    /// reset the offset to 0 and recompute early.
    /// </summary>
    private bool _isInitializied;
    private bool _visibleVersus;
    /// <summary>
    /// Set true only by updateFromCalculator when the chosen combo entry has a comparison for the
    /// current period. showDateRange clears it.
    /// </summary>
    public bool _versus;
    public DateTime _deStartDateVersus;
    public DateTime _deEndDateVersus;

    /// <summary>
    /// Holds the period and offset that every computed date comes from.
    /// </summary>
    private DatePeriodCalculator _datePeriodCalculator = new DatePeriodCalculator();

    public RptDateSelection() {
      InitializeComponent();
    }

    private bool _datesEnabled = true;
    public bool datesEnabled {
      get { return _datesEnabled; }
      set {
        _datesEnabled = value;
        // Only disables controls. Setting true re-enables nothing here, although
        // updateFromCalculator later sets prev/next from this flag.
        SetDatesEnabled();
      }
    }


    public bool visibleVersus {
      get { return _visibleVersus; }
      set {
        _visibleVersus = value;
        // Only ever shows the comparison combo and never hides it again.
        SetVisibleVersus();
      }
    }

    public bool versus {
      get { return _versus; }
      set { _versus = value; }
    }

    public DateTime startDate => deStartDate.DateTime.BeginningOfDay();
    public DateTime endDate => deEndDate.DateTime.EndOfDay();

    public DateTime startDateVersus => _deStartDateVersus.BeginningOfDay();
    public DateTime endDateVersus => _deEndDateVersus.EndOfDay();

    public int offset => _datePeriodCalculator.offset;
    public DatePeriodCalculator.Period period => _datePeriodCalculator.period;

    public void initWith(DatePeriodCalculator.Period period, int offset, DateTime startDate, DateTime endDate) {
      // For example, initWith(CurrentMonth, -1, …) keeps offset -1 because the handler is muted.
      // It skips the editor dates, and updateFromCalculator then fills them and raises the
      // refresh.
      _isInitializied = false;

      _datePeriodCalculator.period = period;
      _datePeriodCalculator.offset = offset;

      if(_datePeriodCalculator.period == DatePeriodCalculator.Period.DateRange) {
        deStartDate.DateTime = startDate;
        deEndDate.DateTime = endDate;
      }

      // The lookup binds its "Key" member, so the period enum is stored as an int.
      lookUpEdit1.EditValue = (int)period;
      _isInitializied = true;

      if(visibleVersus) {
        // No handler is wired to cbVersus, so this selection is first used by the
        // updateFromCalculator call below.
        cbVersus.SelectedIndex = cbVersus.Properties.Items.IndexOf("Calendario");
      }

      if(_datePeriodCalculator.period == DatePeriodCalculator.Period.DateRange) {
        showDateRange(datesEnabled);
        onRefreshRequested();
      } else {
        updateFromCalculator();
      }
    }

    private void SetDatesEnabled() {
      if(!datesEnabled) {
        lookUpEdit1.Properties.ReadOnly = true;
        sbPrev.Enabled = false;
        sbNext.Enabled = false;
        deEndDate.Enabled = false;
        deStartDate.Enabled = false;
      }
    }

    private void SetVisibleVersus() {
      if(visibleVersus) {
        this.layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
      }
    }

    protected override void onAppSessionSet() {
      base.onAppSessionSet();
      initializeLookupEdit();
      _isInitializied = true;
    }

    private void initializeLookupEdit() {
      if(lookUpEdit1 != null) {
        lookUpEdit1.Properties.DataSource = DatePeriodCalculator.DateRangePeriodTypes.asBindingList();
        lookUpEdit1.Properties.ValueMember = "Key";
        lookUpEdit1.Properties.DisplayMember = "Value";

        lookUpEdit1.Properties.ForceInitialize();
        lookUpEdit1.Properties.PopulateColumns();

        // The key only backs the value; users see the "Value" text alone.
        lookUpEdit1.Properties.Columns["Key"].Visible = false;
        lookUpEdit1.Properties.Columns["Value"].Caption ="Range";
        lookUpEdit1.Properties.NullText = "";
      }
      
      if(cbVersus != null) {
        // updateFromCalculator branches on index 0 and index 1, so this order is relied on.
        cbVersus.Properties.Items.AddRange(new object[] {
          "Calendario",
          "Fiscal"
        });
      }
    }

    public event EventHandler<EventArgs> RefreshRequested;

    private void dataRangeController1_SelectedRangeChanged(object sender, EventArgs e) {
      onRefreshRequested();
    }

    private void sbRefresh_Click(object sender, EventArgs e) {
      // For DateRange the dates typed in the editors are used as they are. Other periods are
      // recomputed before the event.
      if(_datePeriodCalculator.period == DatePeriodCalculator.Period.DateRange) {
        onRefreshRequested();
        return;
      }
      updateFromCalculator();
    }

    private void onRefreshRequested() {
      // "g" gives the short date plus short time in the current culture.
      lblLastRefresh.Text = DateTime.Now.ToString("g");
      RefreshRequested?.Invoke(this, new EventArgs());
    }

    private void sbPrev_Click(object sender, EventArgs e) {
      // Moves one period back and keeps the lookup's period type.
      _datePeriodCalculator.offset--;
      updateFromCalculator();
    }

    private void sbNext_Click(object sender, EventArgs e) {
      _datePeriodCalculator.offset++;
      updateFromCalculator();
    }

    private void lookUpEdit1_EditValueChanged(object sender, EventArgs e) {
      if(_isInitializied) {
        _datePeriodCalculator.period = (DatePeriodCalculator.Period)lookUpEdit1.EditValue;
        if(_datePeriodCalculator.period != DatePeriodCalculator.Period.DateRange) {
          // A newly picked period starts at offset 0. Picking DateRange only opens the editors and
          // raises no refresh until Refresh is clicked.
          _datePeriodCalculator.offset = 0;
          updateFromCalculator();
        } else {
          showDateRange(true);
        }
      }
    }

    /// <summary>
    /// A custom range: no comparison period, no stepping, the date editors open when editable.
    /// </summary>
    private void showDateRange(bool editable) {
      _versus = false;
      sbNext.Enabled = false;
      sbPrev.Enabled = false;
      deStartDate.Enabled = editable;
      deEndDate.Enabled = editable;

      lblPeriodDescription.Text = _datePeriodCalculator.description;
    }

    private void updateFromCalculator() {
      // The lookup value is re-read, so it overrides any period set directly on the calculator.
      _datePeriodCalculator.period = (DatePeriodCalculator.Period)lookUpEdit1.EditValue;
      
      // Index 0 pairs a comparison with current month, quarter or year. Index 1 pairs it with the
      // previous ones or the year before last. Index -1, when nothing is selected, clears it. For
      // example, Fiscal with CurrentMonth yields no comparison.
      if (cbVersus.SelectedIndex == 0) {
        if(_datePeriodCalculator.period == DatePeriodCalculator.Period.CurrentMonth || _datePeriodCalculator.period == DatePeriodCalculator.Period.CurrentQuarter
          || _datePeriodCalculator.period == DatePeriodCalculator.Period.CurrentYear) {
          _deStartDateVersus = _datePeriodCalculator.startdateVersus;
          _deEndDateVersus = _datePeriodCalculator.endDateVersus;
          this._versus = true;
        } else {
          this._versus = false;
        }
      } else if (cbVersus.SelectedIndex == 1) {
        if (_datePeriodCalculator.period == DatePeriodCalculator.Period.PreviousMonth || _datePeriodCalculator.period == DatePeriodCalculator.Period.PreviousQuarter
          || _datePeriodCalculator.period == DatePeriodCalculator.Period.YearbeforeLast || _datePeriodCalculator.period == DatePeriodCalculator.Period.PreviousYear) {
          _deStartDateVersus = _datePeriodCalculator.startdateVersus;
          _deEndDateVersus = _datePeriodCalculator.endDateVersus;
          this._versus = true;
        } else {
          this._versus = false;
        }
      }else {
        this._versus = false;
      }

      deStartDate.DateTime = _datePeriodCalculator.startdate;
      deEndDate.DateTime = _datePeriodCalculator.endDate;

      // Editors stay read-only because the calculator drives these dates.
      deEndDate.Enabled = false;
      deStartDate.Enabled = false;

      sbPrev.Enabled = datesEnabled;
      sbNext.Enabled = datesEnabled;

      lblPeriodDescription.Text = _datePeriodCalculator.description;

      onRefreshRequested();

    }

    public void SetSession() {
      _datePeriodCalculator.Was = was;
    }

    /// <summary>
    /// Raw combo index: -1 when nothing is selected, otherwise 0 or 1 as used in
    /// updateFromCalculator.
    /// </summary>
    public int comboVersus {
      get { return cbVersus.SelectedIndex; }
    }
  }
}
