using System;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraGenesis.Interface.Objects
{
    public static class DateTimeHelper
    {
        public static DateTime CurrentTimeInMexicoCity()
        {
            var currentUtcTime = DateTime.UtcNow;
            // The zone id is looked up by Windows name, so the call throws if the host does not
            // define this zone.
            var timeZone = TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time (Mexico)");

            return TimeZoneInfo.ConvertTime(currentUtcTime, TimeZoneInfo.Utc, timeZone);
        }

        /// <summary>
        /// Example: a date 100 hours old in the same month is replaced by the current time, while
        /// one only 48 hours old is kept as given.
        /// </summary>
        public static DateTime AdjustedFacturaDate(DateTime facturaDate, DateTime currentTimeInMexicoCity)
        {
            // If the current date is less than 72 hours after facturaDate,
            // use facturaDate
            if ((currentTimeInMexicoCity - facturaDate).TotalHours < 72)
            {
                return facturaDate;
            }

            // Both the year and the month are compared, so only a date in the current month
            // takes the current time.
            if (currentTimeInMexicoCity.Year == facturaDate.Year && currentTimeInMexicoCity.Month == facturaDate.Month)
            {
                return currentTimeInMexicoCity;
            }

            return facturaDate;
        }
    }
}
