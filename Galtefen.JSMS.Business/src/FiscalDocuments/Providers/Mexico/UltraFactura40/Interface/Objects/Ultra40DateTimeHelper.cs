using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects
{
    /// <summary>
    /// Helpers for the dates sent with an invoice; both methods are static and keep no state.
    /// </summary>
    public class Ultra40DateTimeHelper
    {
        /// <summary>
        /// Converts the current UTC instant into the Windows zone registered under the id below, so
        /// daylight-saving rules come from the host's time-zone data. FindSystemTimeZoneById throws
        /// if that id is missing on the machine.
        /// </summary>
        public static DateTime CurrentTimeInMexicoCity()
        {
            DateTime utcNow = DateTime.UtcNow;
            TimeZoneInfo mexicoTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time (Mexico)");
            return TimeZoneInfo.ConvertTime(utcNow, TimeZoneInfo.Utc, mexicoTimeZone);
        }

        /// <summary>
        /// Keeps the invoice date unless it is at least 72 hours old. In that case it moves the
        /// date to now, but only when both dates share a month and year. Example: an invoice date on
        /// the 1st at 09:00 with now on the 4th at 10:00 is 73 hours old, so it becomes now. A
        /// future invoice date gives a negative difference and is kept.
        /// </summary>
        public static DateTime AdjustedFacturaDate(DateTime facturaDate, DateTime currentTimeInMexicoCity)
        {
            // Calculate the time difference in hours
            double hoursDifference = (currentTimeInMexicoCity - facturaDate).TotalHours;
            // Check if the difference is less than 72 hours
            if (hoursDifference < 72)
            {
                return facturaDate;
            }
            else
            {
                // Check if the specified month is the same as the current month
                if (currentTimeInMexicoCity.Month == facturaDate.Month && currentTimeInMexicoCity.Year == facturaDate.Year)
                {
                    // The month check compares both month and year.
                    return currentTimeInMexicoCity;
                }
                else
                {
                    // When the months differ, an old date is returned unchanged.
                    return facturaDate;
                }
            }
        }
    }
}
