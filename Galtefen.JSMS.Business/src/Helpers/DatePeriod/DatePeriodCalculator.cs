/*
 * Works out the start and end of a reporting period around a base date, which follows the clock
 * until one is given, and builds a localized label for it. The period kind and a signed offset
 * (negative into the past) choose the range. Calendar kinds are computed with DateTimeHelper.
 * Fiscal kinds read Calendar rows through a unit of work from the session in Was, so Was must be
 * set before any fiscal kind, and any Versus property other than a day, quarter, half-month,
 * bi-week or custom kind, is read. The fiscal lookup keeps the last week, month and fiscal year in
 * fields and may rewrite offset and the base date, so the order of reads matters.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Resources;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Helpers.DatePeriod
{
    public class DatePeriodCalculator
    {
        /// <summary>
        /// Kinds of period the calculator can produce; the numbers are what the lookup table and
        /// callers store.
        /// </summary>
        public enum Period
        {
            custom = 0,
            day = 10,
            weekSunSat = 20,
            weekMonSun = 21,
            biWeekA = 23,
            biWeekB = 24,
            semiMonth = 25,
            month = 30,
            quarter = 40,
            year = 50,
            fiscWeek = 60,
            fiscMonth = 61,
            fiscYear = 62,
            // The names the client's report date pickers use: a typed range is the custom one,
            // the current month, quarter and year are those periods at offset 0, and the goal
            // review steps by month. The previous-period names are offered by no lookup.
            DateRange = custom,
            CurrentMonth = month,
            CurrentQuarter = quarter,
            CurrentYear = year,
            /// <summary>
            /// Shares month's value, so it yields the calendar month at the current offset, not a
            /// rolling span of days.
            /// </summary>
            THIRTY_DAYS = month,
            /// <summary>
            /// No switch in this class has a case for 100 through 103, so these values get start
            /// and end equal to the base date and an empty description.
            /// </summary>
            PreviousMonth = 100,
            PreviousQuarter = 101,
            PreviousYear = 102,
            YearbeforeLast = 103
        }
        /// <summary>
        /// Session whose BeginUnitOfWork opens the data access used by getFiscalPeriod; no other
        /// member uses it.
        /// </summary>
        public Galtefen.JSMS.Business.Services.Framework.Services.Security.AppSession Was { get; set; }
        /// <summary>
        /// Builds a new table on every read, pairing each offered period's integer value with its
        /// localized label; quarter and the 100-series values are not in it.
        /// </summary>
        public static ReadonlyLookupTable DateRangePeriodTypes
        {
            get
            {
                return new ReadonlyLookupTable 
                                    {
                                        { (int)DatePeriodCalculator.Period.custom, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_Custom },
                                        { (int)DatePeriodCalculator.Period.day, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_Day },
                                        { (int)DatePeriodCalculator.Period.weekSunSat, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_Week__Sun_Sat_  },
                                        { (int)DatePeriodCalculator.Period.weekMonSun, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_Week__Mon_Sun_ },
                                        { (int)DatePeriodCalculator.Period.biWeekA, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_BiWeek_A_ },
                                        { (int)DatePeriodCalculator.Period.biWeekB, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_BiWeek_B_ },
                                        { (int)DatePeriodCalculator.Period.semiMonth, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_SemiMonth },
                                        { (int)DatePeriodCalculator.Period.month, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_Month },
                                        { (int)DatePeriodCalculator.Period.year, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_Year },
                                        { (int)DatePeriodCalculator.Period.fiscWeek, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_fiscWeek },
                                        { (int)DatePeriodCalculator.Period.fiscMonth, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_fiscMonth },
                                        { (int)DatePeriodCalculator.Period.fiscYear, SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_fiscYear }
                                    };
            }
        }
        DateTime _endDate;
        DateTime _startDate;
        /// <summary>
        /// DateTime.MinValue here means "no fixed base", so getBaseDate falls back to the clock;
        /// getFiscalPeriod can overwrite it.
        /// </summary>
        DateTime _baseDate;
        /// <summary>
        /// Returns the fixed base date, or the current local time when none is set; with no base
        /// set the clock is read again on every call.
        /// </summary>
        public DateTime getBaseDate()
        {
            if (_baseDate == DateTime.MinValue) return DateTime.Now;
            return _baseDate;
        }
        /// <summary>
        /// Passes MinValue so the calculator tracks the current time instead of a fixed date.
        /// </summary>
        public DatePeriodCalculator()
            : this(DateTime.MinValue)
        {
        }
        /// <summary>
        /// Starts as today (day kind, offset 0) with bi-week parity anchored to the week of the
        /// 2001 date below.
        /// </summary>
        public DatePeriodCalculator(DateTime baseDate)
        {
            period = Period.day;
            offset = 0;
            BiWeekStartWeek = Galtefen.JSMS.Business.Helpers.Framework.DateTimeHelper.BeginningOfYear(new DateTime(2001, 1, 1)); // Monday
            _baseDate = baseDate;
        }

        /// <summary>
        /// Anchor for bi-week parity; only the start of the week containing it is used, so any day
        /// in that week gives the same A/B split.
        /// </summary>
        public DateTime BiWeekStartWeek { get; set; }
        public Period period { get; set; }
        /// <summary>
        /// Number of periods away from the base date, negative for the past; getFiscalPeriod sets
        /// it back to 0 when it moves the base date across a fiscal year.
        /// </summary>
        public int offset { get; set; }

        /// <summary>
        /// Chooses the label strings for the current kind and lets getOffsetDescription pick one by
        /// offset; kinds with no case, including the 100-series values, give an empty string.
        /// </summary>
        public string description
        {
            get
            {
                switch (period)
                {
                    // Custom, both bi-week kinds and the half-month kind pass their plain label as
                    // the first argument, which getOffsetDescription returns at once, so their
                    // labels never show the offset.
                    case Period.custom:
                        return getOffsetDescription(SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_Custom, "", "", "{0}", "{0}");
                    case Period.day:
                        return getOffsetDescription(Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Yesterday, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Today, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Tomorrow, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__days_ago, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__days_from_today);
                    case Period.weekSunSat:
                    case Period.weekMonSun:
                        return getOffsetDescription(Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Last_Week, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_This_Week, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Next_Week, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__weeks_ago, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__weeks_from_today);
                    case Period.month:
                        return getOffsetDescription(Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Last_Month, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_This_Month, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Next_Month, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__months_ago, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__months_from_this_month);
                    case Period.quarter :
                        return getOffsetDescription(Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Last_Quarter, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_This_Quarter, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Next_Quarter, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__Quarters_ago, "{0} quarters from now");
                    case Period.year:
                      return getOffsetDescription(Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Last_Year, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_This_Year, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Next_Year, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__Years_Ago, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__Years_from_now);
                    case Period.biWeekA:
                        return getOffsetDescription(Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Bi_Week_A_, "", "", "{0}", "{0}");
                    case Period.biWeekB:
                        return getOffsetDescription(Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Bi_Week_B_, "", "", "{0}", "{0}");
                    case Period.semiMonth:
                        return getOffsetDescription(Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Semi_Month, "", "", "{0}", "{0}");
                    // Shows the fiscal week number stored by the last getFiscalPeriod call, so it
                    // is current only after startdate or endDate has been read; before that the
                    // field holds 0.
                    case Period.fiscWeek:
                        return Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Fiscal_Week + " " + fiscalWeek.ToString();
                    case Period.fiscMonth:
                        return Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Fiscal_Month + " " + fiscalMonth.ToString();
                    // Fiscal years reuse the calendar-year wording, so their labels match the year
                    // kind's.
                    case Period.fiscYear:
                        return getOffsetDescription(Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Last_Year, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_This_Year, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description_Next_Year, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__Years_Ago, Galtefen.JSMS.Business.Resources.SharedStrings.DatePeriodCalculator_description__0__Years_from_now);

                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Picks a label by offset: -1, 0 and 1 get fixed words, and larger distances fill the
        /// format string with the count of periods.
        /// </summary>
        string getOffsetDescription(string neg, string zero, string one, string negative, string positive)
        {
            // These four labels mark the kinds whose label ignores the offset, so the text itself
            // is returned; the check compares strings, not the period kind.
            if (neg == SharedStrings.DatePeriodCalculator_DateRangePeriodTypes_Custom) return neg;
            if (neg == SharedStrings.DatePeriodCalculator_description_Bi_Week_A_) return neg;
            if (neg == SharedStrings.DatePeriodCalculator_description_Bi_Week_B_) return neg;
            if (neg == SharedStrings.DatePeriodCalculator_description_Semi_Month) return neg;

            // Example: offset -3 falls past -1 and 0, so the "ago" format gets Math.Abs(-3) = 3,
            // while offset 4 gets the "from" format with 4.
            if (offset == 0)
                return zero;
            else if (offset == -1)
                return neg;
            else if (offset == 1)
                return one;
            else if (offset < 0)
                return string.Format(negative, Math.Abs(offset));
            else
                return string.Format(positive, offset);
        }

        /// <summary>
        /// First moment of the chosen period, found from the base date moved by offset periods; the
        /// fiscal kinds query the database on every read.
        /// </summary>
        public DateTime startdate
        {
            get
            {
                // Kinds with no case below (custom and the 100-series) keep the base date
                // unchanged as their start.
                DateTime start = getBaseDate();
                switch (period)
                {
                    case Period.day:
                        start = DateTimeHelper.BeginningOfDay(getBaseDate().AddDays(offset));
                        break;
                    case Period.weekSunSat:
                        start = DateTimeHelper.BeginningOfWeek(getBaseDate().AddDays(offset * 7));
                        break;
                    // Stepping back one day before taking the week start and forward one day after
                    // moves the week boundary one day later than weekSunSat. A base date that is
                    // itself a week start then belongs to the previous week.
                    case Period.weekMonSun:
                        start = DateTimeHelper.BeginningOfWeek(getBaseDate().AddDays(offset * 7 - 1));
                        start = start.AddDays(1);
                        break;
                    // Takes the start of the base date's week, jumps whole fortnights, then steps
                    // back a week if that week is an odd number of weeks from the anchor. This
                    // keeps every result on the anchor's parity.
                    case Period.biWeekA:
                        start = DateTimeHelper.BeginningOfWeek(getBaseDate()).Date;
                        start = start.AddDays(offset * 14);
                        // Example: a start 21 days after the anchor week start is 3 weeks away,
                        // which is odd, so it moves back 7 days to the week 2 weeks from the
                        // anchor.
                        if (Math.Abs((start - DateTimeHelper.BeginningOfWeek(BiWeekStartWeek).Date).Days / 7) % 2 == 1)
                            start = start.AddDays(-7);
                        return start;
                    // Same as biWeekA but measured from the week before the anchor, so B
                    // fortnights begin one week after A fortnights and the two interleave.
                    case Period.biWeekB:
                        start = DateTimeHelper.BeginningOfWeek(getBaseDate()).Date.Date;
                        start = start.AddDays(offset * 14);
                        if (Math.Abs((start - DateTimeHelper.BeginningOfWeek(BiWeekStartWeek).AddDays(-7).Date).Days / 7) % 2 == 1)
                            start = start.AddDays(-7);
                        return start;
                    // Half-months run from the 1st to the 14th and from the 15th to the month's
                    // end; the base date first snaps to the start of its own half.
                    case Period.semiMonth:
                        if (getBaseDate().Day >= 15)
                            start = DateTimeHelper.SetDay(getBaseDate(), 15);
                        else
                            start = DateTimeHelper.SetDay(getBaseDate(), 1);

                        // Each step toggles between the 1st and the 15th, crossing a month when
                        // moving from the 15th forward or the 1st back. Example: base on the 20th,
                        // offset -3, gives the 15th, then the 1st, then the previous month's 15th,
                        // then its 1st. Offset 0 runs neither loop.
                        if (offset > 0)
                            for (int i = offset; i != 0; i--)
                                if (start.Day == 1)
                                    start = DateTimeHelper.SetDay(start, 15);
                                else
                                {
                                    start = DateTimeHelper.SetDay(start, 1);
                                    start = start.AddMonths(1);
                                }
                        else
                            for (int i = offset; i != 0; i++)
                                if (start.Day == 1)
                                {
                                    start = DateTimeHelper.SetDay(start, 15);
                                    start = start.AddMonths(-1);
                                }
                                else
                                    start = DateTimeHelper.SetDay(start, 1);
                        break;
                    case Period.month:
                        start = DateTimeHelper.BeginningOfMonth(getBaseDate().AddMonths(offset));
                        break;
                    case Period.quarter:
                        start = DateTimeHelper.BeginningOfQuarter(getBaseDate().AddMonths(offset * 3));
                        break;
                    case Period.year:
                        start = DateTimeHelper.BeginningOfYear(getBaseDate().AddYears(offset));
                        break;
                    // The range start comes from the fiscal lookup, which may also reset offset
                    // and the base date as it runs.
                    case Period.fiscWeek:
                        start = getFiscalPeriod(getBaseDate(), Period.fiscWeek, offset).Item1;
                        break;
                    case Period.fiscMonth:
                        start = getFiscalPeriod(getBaseDate(), Period.fiscMonth, offset).Item1;
                        break;
                    case Period.fiscYear:
                        start = getFiscalPeriod(getBaseDate(), Period.fiscYear, offset).Item1;
                        break;
                }
                return start;
            }
        }
        /// <summary>
        /// Last moment of the chosen period, derived the same way as startdate; kinds with no case
        /// return the base date.
        /// </summary>
        public DateTime endDate
        {
            get
            {
                DateTime end = getBaseDate();
                switch (period)
                {
                    case Period.day:
                        end = DateTimeHelper.EndOfDay(getBaseDate().AddDays(offset));
                        break;
                    case Period.weekSunSat:
                        end = DateTimeHelper.EndOfWeek(getBaseDate().AddDays(offset * 7));
                        break;
                    // Uses the same one-day shift as startdate's weekMonSun case, so the end is
                    // the day after the unshifted week's end.
                    case Period.weekMonSun:
                        end = DateTimeHelper.EndOfWeek(getBaseDate().AddDays(offset * 7 - 1));
                        end = end.AddDays(1);
                        break;
                    case Period.biWeekA:
                    case Period.biWeekB:
                        // A fortnight is the bi-week start plus 13 days, ending at the end of that
                        // day.
                        end = startdate;
                        end = DateTimeHelper.EndOfDay(end.AddDays(13));
                        break;
                    // A start on the 1st ends at the close of the 14th; a start on the 15th ends
                    // at the month's end. The first branch leaves day 14, so the second cannot
                    // also fire.
                    case Period.semiMonth:
                        end = startdate;
                        if (end.Day == 1) end = DateTimeHelper.EndOfDay(DateTimeHelper.SetDay(end, 14));
                        if (end.Day == 15) end = DateTimeHelper.EndOfMonth(end);
                        break;
                    case Period.month:
                        end = DateTimeHelper.EndOfMonth(getBaseDate().AddMonths(offset));
                        break;
                    case Period.quarter:
                        end = DateTimeHelper.EndOfQuarter(getBaseDate().AddMonths(offset * 3));
                        break;
                    case Period.year:
                        end = DateTimeHelper.EndOfYear(getBaseDate().AddYears(offset));
                        break;
                    // Runs its own fiscal lookup, after any change a startdate read made to
                    // offset, the base date or the fiscal fields, so the pair is consistent only
                    // if that earlier lookup left them pointing at the same period.
                    case Period.fiscWeek:
                        end = getFiscalPeriod(getBaseDate(), Period.fiscWeek, offset).Item2;
                        break;
                    case Period.fiscMonth:
                        end = getFiscalPeriod(getBaseDate(), Period.fiscMonth, offset).Item2;
                        break;
                    case Period.fiscYear:
                        end = getFiscalPeriod(getBaseDate(), Period.fiscYear, offset).Item2;
                        break;
                }
                return end;
            }
           
        }
        /// <summary>
        /// Start of the comparison range: fiscal kinds map to the matching calendar week, month or
        /// year at the same offset, and calendar week, month and year kinds map to the matching
        /// fiscal period. Every other kind returns the base date.
        /// </summary>
        public DateTime startdateVersus
        {
            get
            {
                DateTime start = getBaseDate();
                switch (period)
                {
                    case Period.fiscWeek:
                        start = DateTimeHelper.BeginningOfWeek(getBaseDate().AddDays(offset * 7));
                        break;
                    case Period.fiscMonth:
                        start = DateTimeHelper.BeginningOfMonth(getBaseDate().AddMonths(offset));
                        break;
                    case Period.fiscYear:
                        start = DateTimeHelper.BeginningOfYear(getBaseDate().AddYears(offset));
                        break;
                    case Period.weekSunSat:
                    case Period.weekMonSun:
                        start = getFiscalPeriod(getBaseDate(), Period.fiscWeek, offset).Item1;
                        break;
                    case Period.month:
                        start = getFiscalPeriod(getBaseDate(), Period.fiscMonth, offset).Item1;
                        break;
                    case Period.year:
                        start = getFiscalPeriod(getBaseDate(), Period.fiscYear, offset).Item1;
                        break;
                }
                return start;
            }
        }
        /// <summary>
        /// End of the comparison range, with the same cross mapping as startdateVersus; each fiscal
        /// branch runs its own database lookup.
        /// </summary>
        public DateTime endDateVersus
        {
            get
            {
                DateTime end = getBaseDate();
                switch (period)
                {
                    case Period.fiscWeek:
                        end = DateTimeHelper.EndOfWeek(getBaseDate().AddDays(offset * 7));
                        break;
                    case Period.fiscMonth:
                        end = DateTimeHelper.EndOfMonth(getBaseDate().AddMonths(offset));
                        break;
                    case Period.fiscYear:
                        end = DateTimeHelper.EndOfYear(getBaseDate().AddYears(offset));
                        break;
                    case Period.weekSunSat:
                    case Period.weekMonSun:
                        end = getFiscalPeriod(getBaseDate(), Period.fiscWeek, offset).Item2;
                        break;
                    case Period.month:
                        end = getFiscalPeriod(getBaseDate(), Period.fiscMonth, offset).Item2;
                        break;
                    case Period.year:
                        end = getFiscalPeriod(getBaseDate(), Period.fiscYear, offset).Item2;
                        break;
                }
                return end;
            }
           
        }



        /// <summary>
        /// Fiscal week and month numbers from the last lookup, read by description; they can fall
        /// outside the year's range when the offset overshoots, until the fallback replaces them.
        /// </summary>
        protected int fiscalWeek;
        protected int fiscalMonth;
        /// <summary>
        /// Fiscal year that both the week and month lookups search; it is seeded from the base
        /// date's calendar year when null and cleared when a lookup leaves the year.
        /// </summary>
        protected int? fiscalWeekYear;        

        /// <summary>
        /// Returns the first and last Calendar DATE of the fiscal week, month or year that is
        /// offsetfn units from fecBase. If no matching rows are found, or the kind is not fiscal,
        /// it returns fecBase for both ends.
        /// </summary>
        protected (DateTime, DateTime) getFiscalPeriod(DateTime fecBase, Period period, int offsetfn)
        {


            // Each call opens its own unit of work from Was and disposes it before returning.
            using (UnitOfWork uow = Was.BeginUnitOfWork())
            {
                switch (period)
                {
                    case Period.fiscWeek:
                        // Kept across calls, so a year found by an earlier week or month lookup is
                        // searched again instead of the base date's year.
                        if (!fiscalWeekYear.HasValue)
                            fiscalWeekYear = fecBase.Date.Year;

                        // Matches rows by day only, ignoring the time of fecBase; with no row for
                        // that day the method falls to the (fecBase, fecBase) result.
                        IQueryable<Calendar> lstC = uow.Query<Calendar>().Where(x => x.DATE.Date == fecBase.Date.Date);
                        if (lstC != null && lstC.Count() > 0)
                        {
                            // Plain arithmetic on the week number, so an offset can give 0 or a
                            // number past the year's last week, which the query below then fails
                            // to find.
                            fiscalWeek = lstC.First().FISC_WEEK_OF_YEAR + offsetfn;
                            var lstW = uow.Query<Calendar>().Where(x => x.FISC_YEAR == fiscalWeekYear && x.FISC_WEEK_OF_YEAR == fiscalWeek);
                            if (lstW != null && lstW.Count() > 0)
                            {
                                // Carries the found week's fiscal year forward for later lookups.
                                fiscalWeekYear = lstW.Max(x => x.FISC_YEAR);
                                return (lstW.Min(x => x.DATE), lstW.Max(x => x.DATE));
                            }
                            else
                            {
                                // Leaving the year forgets the searched year, so the next lookup
                                // seeds it again from its base date.
                                fiscalWeekYear = null;

                                // Moving forward past the year lands on the first week of fiscal
                                // month 1 in the base date's calendar year plus one. Offset
                                // becomes 0 and the base date moves inside that week, so later
                                // reads with offset 0 return the same week.
                                if (offsetfn >= 0)
                                {
                                    offset = 0;
                                    var lastWeek = uow.Query<Calendar>().Where(x => x.FISC_YEAR == fecBase.Date.Year + 1 && x.FISC_MONTH == 1);
                                    // maxw holds the lowest week number among month-1 rows, so it
                                    // picks the opening week of that year.
                                    var maxw = lastWeek.Min(x => x.FISC_WEEK_OF_YEAR);
                                    var weekLast = uow.Query<Calendar>().Where(x => x.FISC_YEAR == fecBase.Date.Year + 1 && x.FISC_MONTH == 1 && x.FISC_WEEK_OF_YEAR == maxw);
                                    _baseDate = weekLast.Max(x => x.DATE).Date;
                                    fiscalWeek = maxw;
                                    return (weekLast.Min(x => x.DATE), weekLast.Max(x => x.DATE));
                                }
                                else
                                {
                                    // Moving back past the year lands on the highest week of
                                    // fiscal month 12 in the calendar year before the base date's.
                                    // Example: base in fiscal week 2 with offset -3 gives week -1,
                                    // which matches nothing, so it falls here.
                                    offset = 0;
                                    var previousWeek = uow.Query<Calendar>().Where(x => x.FISC_YEAR == fecBase.Date.Year - 1 && x.FISC_MONTH == 12);
                                    var maxw = previousWeek.Max(x => x.FISC_WEEK_OF_YEAR);
                                    var weekPrevious = uow.Query<Calendar>().Where(x => x.FISC_YEAR == fecBase.Date.Year - 1 && x.FISC_MONTH == 12 && x.FISC_WEEK_OF_YEAR == maxw);
                                    _baseDate = weekPrevious.Min(x => x.DATE).Date;
                                    fiscalWeek = maxw;
                                    return (weekPrevious.Min(x => x.DATE), weekPrevious.Max(x => x.DATE));
                                }
                            }
                        }
                        break;
                    // Follows the same steps as the week case but by fiscal month number, sharing
                    // fiscalWeekYear with it.
                    case Period.fiscMonth:
                        if (!fiscalWeekYear.HasValue)
                            fiscalWeekYear = fecBase.Date.Year;

                        IQueryable<Calendar> lstM = uow.Query<Calendar>().Where(x => x.DATE.Date == fecBase.Date.Date);
                        if (lstM != null && lstM.Count() > 0)
                        {
                            // Example: base in fiscal month 11 with offset 2 asks for month 13; no
                            // rows match, so the forward fallback returns fiscal month 1 of the
                            // next year.
                            fiscalMonth = lstM.First().FISC_MONTH + offsetfn;
                            var lstMonth = uow.Query<Calendar>().Where(x => x.FISC_YEAR == fiscalWeekYear && x.FISC_MONTH == fiscalMonth);
                            if (lstMonth != null && lstMonth.Count() > 0)
                            {
                                fiscalWeekYear = lstMonth.Max(x => x.FISC_YEAR);
                                return (lstMonth.Min(x => x.DATE), lstMonth.Max(x => x.DATE));
                            }
                            else
                            {
                                fiscalWeekYear = null;

                                // The base date moves to the last day of the new month going
                                // forward and to the first day going back, and offset is reset to
                                // 0.
                                if (offsetfn >= 0)
                                {
                                    offset = 0;
                                    var lastMonth = uow.Query<Calendar>().Where(x => x.FISC_YEAR == fecBase.Date.Year + 1 && x.FISC_MONTH == 1);
                                    var maxw = lastMonth.Min(x => x.FISC_MONTH);
                                    _baseDate = lastMonth.Max(x => x.DATE).Date;
                                    fiscalMonth = maxw;
                                    return (lastMonth.Min(x => x.DATE), lastMonth.Max(x => x.DATE));
                                }
                                else
                                {
                                    offset = 0;
                                    var previousMonth = uow.Query<Calendar>().Where(x => x.FISC_YEAR == fecBase.Date.Year - 1 && x.FISC_MONTH == 12);
                                    var maxw = previousMonth.Max(x => x.FISC_MONTH);
                                    _baseDate = previousMonth.Min(x => x.DATE).Date;
                                    fiscalMonth = maxw;
                                    return (previousMonth.Min(x => x.DATE), previousMonth.Max(x => x.DATE));
                                }
                            }
                        }
                        break;
                    case Period.fiscYear:
                        // Uses the instance's offset, not offsetfn, and compares fiscal year to
                        // the base date's calendar year, with no stored state involved.
                        var lstY = uow.Query<Calendar>().Where(x => x.FISC_YEAR == fecBase.Date.Year + offset);
                        if (lstY != null && lstY.Count() > 0)
                        {
                            return (lstY.Min(x => x.DATE), lstY.Max(x => x.DATE));
                        }
                        break;

                }
            }

            // Reached when the base date has no Calendar row, the fiscal year has no rows, or the
            // kind is not fiscal.
            return (fecBase, fecBase);
        }

    }
}
