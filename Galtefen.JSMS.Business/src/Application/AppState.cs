/*
 * Holds process-wide state: the system and user sessions, the current run level, a first-login
 * flag, a server flag and a one-way shutdown signal. SetShuttingDown cancels the single token
 * source, so every token read from AppShuttingDownToken reports cancellation, whether it was read
 * before or after the call.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Threading;

namespace Galtefen.JSMS.Business.Application
{
    public class AppState : IAppState
    {
        /// <summary>
        /// Created once and never replaced, so the shutdown state cannot be reset once set; a
        /// second Cancel call has no further effect.
        /// </summary>
        private CancellationTokenSource _tokenSource = new CancellationTokenSource();

        public AppSession systemSession { get; set; }
        public AppSession userSession { get; set; }
        public RunLevel runLevel { get; set; }
        public bool DidFirstLogin { get; set; }

        public bool IsServer { get; set; }
        public CancellationToken AppShuttingDownToken => _tokenSource.Token;

        public AppState()
        {
            // Set explicitly because RunLevel has no member with value 0, so a default RunLevel
            // would match no named level.
            runLevel = RunLevel.rlPreInitialize;
            DidFirstLogin = false;
        }

        public void SetShuttingDown()
        {
            _tokenSource.Cancel();
        }

        public enum RunLevel
        {
            rlPreInitialize = 1,
            rlInitializing = 10,
            rlChangingDatabaseConnection = 20,
            rlValidatingDatabaseConnection = 30,
            rlLogingOnUser = 40,
            rlRunning = 50,
            rlClosingApp = 60,
            rlUpgrade = 61,

            // The same levels under the names the desktop client uses.
            ReadyForDatabase = rlValidatingDatabaseConnection,
            /// <summary>
            /// Each alias shares its value with an rl name, so ToString on such a value may print
            /// either name.
            /// </summary>
            DatabaseConfiguration = rlChangingDatabaseConnection,
            LoginScreen = rlLogingOnUser,
            AppMainScreen = rlRunning,
            ExitApplication = rlClosingApp,
            Upgrade = rlUpgrade
        }
    }
}
