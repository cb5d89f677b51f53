/*
 * Holds a from/to date pair that a UI can bind to and fills it from a named preset such as today
 * or last week. Both properties raise PropertyChanged only when the value actually changes, so
 * applying a preset that yields the same dates sends no notification. DateRangeSelectionTypes
 * supplies the preset captions keyed by the same integers as DateRangeSelectionType. setDateRange
 * reads the clock and takes week and year boundaries from DateTimeHelper.
 */
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.ComponentModel;
using System.Linq;

namespace Galtefen.JSMS.Business.Helpers.Framework
{
  public class DateRangeHelper: INotifyPropertyChanged
  {
    #region Properties

    private DateTime _fromDate = new DateTime();
    public DateTime fromDate {
      get { return _fromDate; }
      set {
        if (_fromDate != value) {
          _fromDate = value;
          firePropertyChanged("fromDate");
        }
      }
    }

    private DateTime _toDate = new DateTime();
    public DateTime toDate {
      get { return _toDate; }
      set {
        if (_toDate != value) {
          _toDate = value;
          firePropertyChanged("toDate");
        }
      }
    }

    #endregion

    #region Lookup Tables

    /// <summary>
    /// Keys 5, 6, 9 and 10 have no enum member, and lastYear (12) has no entry, so the table and
    /// the enum do not map one to one; a new table is built on each read.
    /// </summary>
    public static ReadonlyLookupTable DateRangeSelectionTypes {
      get {
        return new ReadonlyLookupTable() { 
                { (int) DateRangeSelectionType.today, "Today" }, 
                { (int) DateRangeSelectionType.yesterday, "Yesterday" }, 
                { (int) DateRangeSelectionType.thisWeek, "This Week" }, 
                { (int) DateRangeSelectionType.lastWeek, "Last Week" }, 
                { 5, "This pay period" }, 
                { 6, "Last pay period" }, 
                { (int) DateRangeSelectionType.thisMonth, "This month" }, 
                { (int) DateRangeSelectionType.lastMonth, "Last month" }, 
                { 9, "This quarter" }, 
                { 10, "Last quarter" }, 
                { (int) DateRangeSelectionType.thisYear, "This Year"}, 
                { (int) DateRangeSelectionType.custom, "Custom" }
                };
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Presets with no code here (thisMonth, lastMonth, lastYear, custom and any unlisted value)
    /// leave fromDate and toDate unchanged. fromDate is assigned before toDate, so listeners
    /// receive two separate change events.
    /// </summary>
    public void setDateRange(DateRangeSelectionType type)
    {
      switch (type)
      {
        case DateRangeSelectionType.today:
          {
            fromDate = DateTime.Now.Date;
            // The range ends one second before the next midnight, so it runs from 00:00:00 to
            // 23:59:59 of the current day.
            toDate = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

            break;
          }
        case DateRangeSelectionType.yesterday:
          {
            fromDate = DateTime.Now.Date.AddDays(-1);
            // Yesterday runs from the previous midnight to 23:59:59, one second before today's
            // midnight.
            toDate = DateTime.Now.Date.AddSeconds(-1);

            break;
          }
        case DateRangeSelectionType.thisWeek:
          {
            fromDate = DateTimeHelper.BeginningOfWeek(DateTime.Now);
            toDate = DateTimeHelper.EndOfWeek(DateTime.Now).Date;

            break;
          }
        case DateRangeSelectionType.lastWeek:
          {
            DateTime cDate = DateTimeHelper.BeginningOfWeek(DateTime.Now);
            // Stepping one day back from this week's start lands inside the previous week, whose
            // start and end are then taken.
            fromDate = DateTimeHelper.BeginningOfWeek(cDate.AddDays(-1));
            toDate = DateTimeHelper.EndOfWeek(fromDate);

            break;
          }
        case DateRangeSelectionType.thisMonth:
          {
            break;
          }
        case DateRangeSelectionType.lastMonth:
          {
            break;
          }
        case DateRangeSelectionType.thisYear:
          {
            fromDate = DateTimeHelper.BeginningOfYear(DateTime.Now);
            // The year-to-date range ends at the current moment, including its time of day.
            toDate = DateTime.Now;

            break;
          }
        case DateRangeSelectionType.lastYear:
          {
            break;
          }
        default:
          {
            break;
          }
      }
    }

    #endregion
        
    #region Enumerations

    /// <summary>
    /// The values are explicit and match the lookup keys, so declaration order does not matter; the
    /// gaps 5, 6, 9 and 10 are taken by entries that exist only in the table.
    /// </summary>
    public enum DateRangeSelectionType
    {
      custom = 0,
      today = 1,
      yesterday = 2,
      thisWeek = 3,
      lastWeek = 4,
      thisYear = 11,
      lastYear = 12,
      thisMonth = 7,
      lastMonth = 8
    }

     #endregion

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    private void firePropertyChanged(string propertyName)
    {
      // PropertyChanged is null when nothing has subscribed, so this check avoids a
      // NullReferenceException.
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

  }
}
