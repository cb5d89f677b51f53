/*
 * Normalizes DateTime values: both overloads return null for a missing value or one before the
 * year 1800, and otherwise rebuild the value from its year through its second.
 */
using System;

namespace Galtefen.Charm.Objects.Dto
{
    public static class DtoHelper
    {
        public static DateTime? AsRepV3DateTime(this DateTime? dateTime)
        {
            if (!dateTime.HasValue)
                return null;

            if (dateTime < new DateTime(1800, 01, 01))
                return null;

            return new DateTime(dateTime.Value.Year, dateTime.Value.Month, dateTime.Value.Day, dateTime.Value.Hour, dateTime.Value.Minute, dateTime.Value.Second);
        }

        public static DateTime? AsRepV3DateTime(this DateTime dateTime)
        {
            // default(DateTime), which is DateTime.MinValue, falls below the cutoff and becomes
            // null.
            if (dateTime < new DateTime(1800, 01, 01))
                return null;

            // This constructor drops sub-second ticks and sets Kind to Unspecified; for example,
            // 10:15:30.750 with Kind Utc becomes 10:15:30.000 with Kind Unspecified.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
        }
    }
}
