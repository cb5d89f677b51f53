/*
 * Answers discovery requests sent over UDP. Start launches one named background thread running
 * ThreadMain. ThreadMain listens on port 10173 and polls every 100 ms until Stop sets
 * StopRequested and joins the thread. A datagram whose UTF-8 text is exactly "CLIREQ" gets a reply
 * of five newline-separated lines: the address the sender should connect to, the API key and store
 * name from system settings, whether the sender is on the main LAN, and the entry assembly
 * version. Any other datagram is read and ignored.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Galtefen.JSMS.Business.Server.ServiceDiscovery {
	public class ServiceDiscoveryHostService {
		static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

		#region properties

		protected Thread MyThread;
		protected string ServiceName { get; set; } = "ServiceDiscoveryHostService";
		protected ThreadPriority Priority = ThreadPriority.Normal;
		protected bool StopRequested;
		private readonly object _myThreadLock = new object();
		private System.Net.Sockets.Socket udpSocket;
		#endregion
		IAppSession _appSession;
		ISettingsCoordinator _settingsCoordinator;

		public ServiceDiscoveryHostService(IAppSession appSession, ISettingsCoordinator settingsCoordinator) {
			this._appSession = appSession;
			this._settingsCoordinator = settingsCoordinator;
		}

		public void Start()
		{
			_logger.Info("Service: {0} Starting Up", ServiceName);
			lock (_myThreadLock)
			{
				// A non-null MyThread means a thread was started and not yet stopped, so a second
				// Start throws.
				if (MyThread != null)
				{
					_logger.Error("Service: {0} Already Running", ServiceName);
					throw new Exception("Already Running");
				}

				MyThread = new Thread(ThreadMain);
				MyThread.Name = "Service: " + ServiceName;
				MyThread.Priority = Priority;
				// The flag is cleared before starting, so a restart after Stop runs the loop
				// again.
				StopRequested = false;
				MyThread.Start();
			}
		}

		/// <summary>
		/// This is called to stop a service from another thread...
		/// </summary>
		public void Stop()
		{
			_logger.Info("Service: {0} Stopping", ServiceName);
			// The loop sees the flag within about one 100 ms sleep and then closes the socket,
			// after which Join returns.
			StopRequested = true;
			MyThread.Join();
			MyThread = null;
		}

		private void ThreadMain() {
			UdpClient udpClient = new UdpClient(10173);

			while (!StopRequested) {
				// Checking Available first means the blocking Receive is called only when data is
				// waiting, so the loop keeps rechecking StopRequested.
				if (udpClient.Available > 0) {
					try {
						// Receive overwrites this placeholder with the sender's endpoint, and the
						// reply is sent back to that endpoint.
						IPEndPoint remoteEndpoint = new IPEndPoint(IPAddress.Any, 0);
						byte[] buffer = udpClient.Receive(ref remoteEndpoint);
						string receivedMessage = Encoding.UTF8.GetString(buffer);

						if (receivedMessage == "CLIREQ") {
							_logger.Trace($"Received CLIREQ from {remoteEndpoint.Address}");
							string ipToReturn = Galtefen.JSMS.Business.Helpers.NetworkHelper.GetIpAddressForConnectingTo(remoteEndpoint.Address.ToString());
							string charmApiKey = _settingsCoordinator.system[Constants.SettingKeys.skCharmAPIKey];
							string storeName = _settingsCoordinator.system[Constants.SettingKeys.skSystemStoreName];
							string lanStatus = Helpers.NetworkHelper.IsOnMainLAN(remoteEndpoint.Address.ToString()).ToString();
							// Falls back to this class's assembly when GetEntryAssembly returns
							// null.
							var versionInfo = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(ServiceDiscoveryHostService).Assembly).GetName().Version;
							string response = $"{ipToReturn}\n{charmApiKey}\n{storeName}\n{lanStatus}\n{versionInfo}";
							byte[] responseBytes = Encoding.UTF8.GetBytes(response);
							_logger.Trace("Recived {0} from {1}, sending response", receivedMessage, remoteEndpoint.Address);
							udpClient.Send(responseBytes, responseBytes.Length, remoteEndpoint);
						}
					}
					catch (Exception e) {
						// Each failure is logged per message, so one bad request does not end the
						// listening loop.
						_logger.Warn(e, "Unexpected error when handling request");
					}
				}
				Thread.Sleep(100);
			}
			udpClient.Close();
		}
	}
}
