/*
 * One shared cancellation source for the whole process. Calling SetShuttingDown cancels every
 * token already handed out by GetCancellationToken.
 */
using System.Threading;

namespace Galtefen.JSMS.Business.Server
{
    public class ServerState
    {
        private ServerState() {
            Source = new CancellationTokenSource();
        }

        private CancellationTokenSource Source { get; set; } = new CancellationTokenSource();

        public CancellationToken GetCancellationToken()
        {
            return Source.Token;
        }

        /// <summary>
        /// Cancelling cannot be undone; the source is never replaced.
        /// </summary>
        public void SetShuttingDown() {
            Source.Cancel();
        }

        public static ServerState Shared { get; } = new ServerState();
    }
}
