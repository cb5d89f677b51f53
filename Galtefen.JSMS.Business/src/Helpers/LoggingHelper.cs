/*
 * Switches Trace and Debug logging on or off in every configured NLog rule and enables Info, then
 * pushes the change to loggers that already exist.
 */
using NLog;
using NLog.Config;

namespace Galtefen.JSMS.Business.Helpers
{
    public static class LoggingHelper
    {
        public static void ReconfigureLevels(bool trace = false)
        {
            //.Reconfigurate logging levels
            foreach (LoggingRule rule in LogManager.Configuration.LoggingRules)
            {
                if (trace)
                {
                    rule.EnableLoggingForLevel(LogLevel.Trace);
                    rule.EnableLoggingForLevel(LogLevel.Debug);
                }
                else
                {
                    rule.DisableLoggingForLevel(LogLevel.Trace);
                    rule.DisableLoggingForLevel(LogLevel.Debug);
                }

                // The range starts and ends at Info, so this loop runs once and enables only Info;
                // Warn and higher levels are left as configured.
                for (int i = LogLevel.Info.Ordinal; i <= LogLevel.Info.Ordinal; i++)
                    rule.EnableLoggingForLevel(LogLevel.FromOrdinal(i));
            }

            LogManager.ReconfigExistingLoggers();
        }
    }
}
