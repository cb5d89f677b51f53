using Galtefen.Charm.Configuration;
using System.Threading;

namespace Galtefen.JSMS.Business.Helpers
{
    /// <summary>
    /// Injectable service that signals the holders of its token
    /// when the service is shutting down.
    /// </summary>
    public class ShutdownToken
    {
        private readonly CancellationTokenSource _source;

        /// <summary>
        /// Create new instance. To cause this instance to signal
        /// all holders of a CancellationToken, see <see cref="Shutdown"/>
        /// </summary>
        public ShutdownToken()
        {
            _source = new CancellationTokenSource();
        }

        /// <summary>
        /// When asked, provides a CancellationToken that indicates
        /// the service this was created in is shutting down.
        /// </summary>
        public CancellationToken Token => _source.Token;

        /// <summary>
        /// Signal all holders of a CancellationToken that the service is shutting down.
        /// </summary>
        public void Shutdown()
        {
            // Every token handed out observes this cancellation, including tokens obtained after
            // it.
            _source.Cancel();
        }
    }
}
