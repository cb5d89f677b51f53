using System;
using System.ServiceModel;

namespace Galtefen.JSMS.Business.Server.Common
{
    /// <summary>
    /// A service that also serves its WCF contract T (one instance, this) over HTTP at Uri.
    /// </summary>
    public abstract class HostedServiceBase<T> : ServiceBase where T : class
    {
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        private ServiceHost _host;

        protected string Uri { get; set; }

        /// <summary>
        /// Opens the WCF host at Uri and starts the service thread.
        /// </summary>
        protected void StartHost()
        {
            _host = CreateHost();
            _host.Open();
            _logger.Info("Service: {0} listening at {1}", ServiceName, Uri);
            Start();
        }

        /// <summary>
        /// The host of this instance: T over SOAP (BasicHttpBinding) at Uri.
        /// </summary>
        protected virtual ServiceHost CreateHost()
        {
            var host = new ServiceHost(this, new Uri(Uri));
            host.AddServiceEndpoint(typeof(T), new BasicHttpBinding(), "");
            return host;
        }

        public override void Stop()
        {
            base.Stop();
            if (_host != null)
            {
                _host.Close();
                _host = null;
            }
        }
    }
}
