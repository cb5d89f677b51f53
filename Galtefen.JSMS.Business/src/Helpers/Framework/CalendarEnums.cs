/*
 * Preset date ranges, calendar months and quarters for date selection.
 */
namespace Galtefen.JSMS.Business.Helpers.Framework
{
    public enum CalendarDateTimeRange
    {
        /// <summary>
        /// Custom is zero, so an unset range defaults to it.
        /// </summary>
        Custom = 0,
        Today = 1,
        Yesterday = 2,
        CurrentWeek = 3,
        LastWeek = 4,
        LastTwoWeeks = 5,
        LastThreeWeeks = 6,
        CurrentMonth = 7,
        LastMonth = 8,
        LastTwoMonths = 9,
        LastThreeMonths = 10,
        CurrentQuarter = 11,
        LastQuarter = 12,
        LastTwoQuarters = 13,
        LastThreeQuarters = 14,
        CurrentYear = 15,
        LastYear = 16,
    }

    public enum CalendarMonth
    {
        /// <summary>
        /// Months start at 1, matching DateTime.Month, so a cast converts directly; zero names no
        /// month.
        /// </summary>
        January = 1,
        February = 2,
        March = 3,
        April = 4,
        May = 5,
        June = 6,
        July = 7,
        August = 8,
        September = 9,
        October = 10,
        November = 11,
        December = 12,
    }

    public enum CalendarQuarter
    {
        /// <summary>
        /// Quarters likewise count 1 to 4, leaving zero unnamed.
        /// </summary>
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
    }
}
