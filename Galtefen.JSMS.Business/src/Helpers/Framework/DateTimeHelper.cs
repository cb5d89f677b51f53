using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Helpers.Framework
{
    /// <summary>
    /// Start and end of the day, week (Sunday to Saturday), month, quarter and year of a date, and
    /// a date with one of its parts replaced. An end is the last tick of its last day.
    /// </summary>
    public static class DateTimeHelper
    {
        public static DateTime BeginningOfDay(this DateTime date)
        {
            return date.Date;
        }

        public static DateTime EndOfDay(this DateTime date)
        {
            return date.Date.AddDays(1).AddTicks(-1);
        }

        public static DateTime BeginningOfWeek(this DateTime date)
        {
            return date.Date.AddDays(-(int)date.DayOfWeek);
        }

        public static DateTime EndOfWeek(this DateTime date)
        {
            return EndOfDay(BeginningOfWeek(date).AddDays(6));
        }

        public static DateTime BeginningOfMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime EndOfMonth(this DateTime date)
        {
            return BeginningOfMonth(date).AddMonths(1).AddTicks(-1);
        }

        public static DateTime BeginningOfQuarter(this DateTime date)
        {
            return new DateTime(date.Year, (date.Month - 1) / 3 * 3 + 1, 1);
        }

        public static DateTime EndOfQuarter(this DateTime date)
        {
            return BeginningOfQuarter(date).AddMonths(3).AddTicks(-1);
        }

        public static DateTime BeginningOfYear(this DateTime date)
        {
            return new DateTime(date.Year, 1, 1);
        }

        public static DateTime EndOfYear(this DateTime date)
        {
            return BeginningOfYear(date).AddYears(1).AddTicks(-1);
        }

        /// <summary>
        /// The calendar months from start's month to end's month, each as its display text (Item1,
        /// such as "March 2024") and its first day (Item2), as the goal review's month picker lists them.
        /// </summary>
        public static List<Tuple<string, DateTime>> MonthsBetween(DateTime start, DateTime end)
        {
            var months = new List<Tuple<string, DateTime>>();
            for (var month = new DateTime(start.Year, start.Month, 1); month <= end; month = month.AddMonths(1))
            {
                months.Add(Tuple.Create(month.ToString("MMMM yyyy"), month));
            }
            return months;
        }

        /// <summary>The same time on the given day of the date's month.</summary>
        public static DateTime SetDay(this DateTime date, int day)
        {
            return new DateTime(date.Year, date.Month, day, date.Hour, date.Minute, date.Second, date.Millisecond, date.Kind);
        }

        public static DateTime SetHour(this DateTime date, int hour)
        {
            return new DateTime(date.Year, date.Month, date.Day, hour, date.Minute, date.Second, date.Millisecond, date.Kind);
        }

        public static DateTime SetMinute(this DateTime date, int minute)
        {
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, minute, date.Second, date.Millisecond, date.Kind);
        }

        public static DateTime SetSecond(this DateTime date, int second)
        {
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, second, date.Millisecond, date.Kind);
        }
    }
}
