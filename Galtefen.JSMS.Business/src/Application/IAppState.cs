/*
 * Contract for the shared application state: two sessions, the run level, the first-login and
 * server flags, and a shutdown signal set by SetShuttingDown and observed through
 * AppShuttingDownToken.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Threading;

namespace Galtefen.JSMS.Business.Application
{
    public interface IAppState
    {
        AppSession systemSession { get; set; }
        AppSession userSession { get; set; }

        AppState.RunLevel runLevel { get; set; }

        bool DidFirstLogin { get; set; }

        bool IsServer { get; set; }

        void SetShuttingDown();

        CancellationToken AppShuttingDownToken { get; }
    }
}
