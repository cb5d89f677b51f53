using System;
using Galtefen.Framework.Business.Model.Base;

namespace Galtefen.Framework.Application.Helpers
{
    /// <summary>
    /// The date ranges DataRangeController offers: the current month, computed here, and the free
    /// choice (MaxRange), whose dates the user types.
    /// </summary>
    public class DateRangeHelper
    {
        public enum DateRangeSelectionType
        {
            CurrentMonth = 0,
            MaxRange = 1
        }

        public static ReadonlyLookupTable DateRangeSelectionTypes
        {
            get
            {
                return new ReadonlyLookupTable()
                {
                    { (int)DateRangeSelectionType.CurrentMonth, "Current month" },
                    { (int)DateRangeSelectionType.MaxRange, "Custom" }
                };
            }
        }

        public DateTime fromDate { get; set; }
        public DateTime toDate { get; set; }

        /// <summary>
        /// The current month runs from its first day to its last second; MaxRange leaves the dates as
        /// they are.
        /// </summary>
        public void setDateRange(DateRangeSelectionType type)
        {
            if (type == DateRangeSelectionType.CurrentMonth)
            {
                fromDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                toDate = fromDate.AddMonths(1).AddSeconds(-1);
            }
        }
    }
}
