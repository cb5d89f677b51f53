/*
 * Holds a process-wide ReportingEnabled switch. The static constructor sets it to false and
 * creates the class logger, and Initialize turns it on. Every other method except
 * RegisterUnhandled and ReportFeature returns at once while the switch is off. Once it is on,
 * RegisterSystemSettingDefaults writes the key it receives to the logger at trace level. No other
 * method here acts beyond that check.
 */
using System;

using NLog;
using Galtefen.JSMS.Business.Services.Analytics;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Analytics
{
    public class ExceptionReporter
    {
        /// <summary>
        /// This field is public and writable, so any caller can turn reporting off again or turn it
        /// on without calling Initialize.
        /// </summary>
        public static bool ReportingEnabled;

        static Logger _logger;

        static ExceptionReporter()
        {
            ReportingEnabled = false;
            _logger = LogManager.GetCurrentClassLogger();

        }

        // Must be called once at the very beginning of any Charm process
        public static void Initialize ()
        {
            ReportingEnabled = true;
        }

        public static void RegisterUnhandled()
        {
        }

        public static void RegisterSystemSettingDefaults(string apikey)
        {
            if (!ReportingEnabled) return;


            _logger.Trace(" Api Key set to $" + apikey);

        }

        public static void RegisterUserInfoDefaults(IAppSession appSession)
        {
            if (!ReportingEnabled) return;


        }

        public static void EndSession ()
        {
            if (!ReportingEnabled) return;


        }

        public static void ReportException (Exception ex, string internalMessage, object data)
        {
            if (!ReportingEnabled) return;
        }

        public static void ReportFeature(string feature)
        {
        }
    }
}
