using System;
using System.Collections.Generic;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Services.Analytics;

namespace Galtefen.JSMS.Application
{
    /// <summary>
    /// Entry point of the desktop client. It prepares exception reporting, telemetry and the
    /// service locator as the command-line tool does, then hands the run to
    /// JSMSApplicationManager, which shows the database configuration, the login and the main
    /// window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();

            ExceptionReporter.Initialize();
            TelemetryClient.InitAsClient();
            TelemetryClient.TrackEvent("App_Started", new Dictionary<string, string> { { "parms", "" } });

            ServiceLocator.Init();

            new JSMSApplicationManager(ServiceLocator.Resolve<IAppState>()).RunApplication();

            TelemetryClient.Flush();
        }
    }
}
