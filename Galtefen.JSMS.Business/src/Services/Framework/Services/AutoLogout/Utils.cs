/*
 * Formats a TimeSpan as short text such as "1 hr, 5 min", leaving out zero parts; days are dropped
 * because only the Hours component is read.
 */
using System;

namespace Galtefen.JSMS.Business.Services.Framework.Services.AutoLogout
{
    public static class Utils
    {
        public static string TimespanToString(TimeSpan ts)
        {
            string s = "";
            if (ts.Hours >= 1)
            {
                s += ts.Hours.ToString() + " hr, ";
            }

            if (ts.Minutes >= 1)
            {
                s += ts.Minutes.ToString() + " min, ";
            }

            // Seconds appear when nonzero or when the span is under a minute: 90 s gives "1 min,
            // 30 sec", 60 s gives "1 min", and zero gives "0 sec".
            if (ts.TotalSeconds < 60 || ts.Seconds != 0)
            {
                s += ts.Seconds.ToString() + " sec";
            }

            s = s.Trim(' ', ',');

            return s;
        }
    }
}
