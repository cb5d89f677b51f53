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
            // An error no screen catches shows the exception dialog, as Windows Forms does on Windows:
            // Continue goes on, Quit ends the client. Mono shows nothing unless a handler is attached.
            System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
            System.Windows.Forms.Application.ThreadException += (sender, e) =>
            {
                using (var dialog = new System.Windows.Forms.ThreadExceptionDialog(e.Exception))
                {
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Abort)
                    {
                        System.Windows.Forms.Application.Exit();
                        Environment.Exit(0);
                    }
                }
            };

            ExceptionReporter.Initialize();
            TelemetryClient.InitAsClient();
            TelemetryClient.TrackEvent("App_Started", new Dictionary<string, string> { { "parms", "" } });

            ServiceLocator.Init();

            new JSMSApplicationManager(ServiceLocator.Resolve<IAppState>()).RunApplication();

            TelemetryClient.Flush();
        }
    }
}
