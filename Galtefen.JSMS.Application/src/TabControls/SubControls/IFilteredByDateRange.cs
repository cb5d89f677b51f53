/*
 * Lets a control reload its data for a date range. One overload also takes a second range, a
 * versus flag and a DatePeriodCalculator period.
 */
namespace Galtefen.JSMS.Application.TabControls.SubControls {
    using System;
    using Galtefen.JSMS.Business.Helpers.DatePeriod;

    public interface IFilteredByDateRange {
        void refreshData(DateTime fromDate, DateTime toDate);
        void refreshData(DateTime fromDate, DateTime toDate, DateTime fromDateVersus, DateTime toDateVersus, bool versus, DatePeriodCalculator.Period p);
    }
}
