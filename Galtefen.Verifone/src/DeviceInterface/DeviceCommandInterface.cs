/*
 * Sends commands to a payment device over a network interface and turns the XML replies into typed
 * responses. Each public method builds or accepts a PointCommand and passes it to SendCommand,
 * which can sign it and then sends it on the main or secondary channel. The response factory then
 * parses the returned XDocument. DeviceConfig must be set before any send, because SendCommand and
 * AdminGetCounter read it directly. Signing counters come from an optional provider or from a
 * per-instance counter shared by all calls.
 */
#region

using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.XPath;
using Galtefen.Verifone.DeviceInterface.Commands;
using Galtefen.Verifone.DeviceInterface.Commands.Transactions;
using Galtefen.Verifone.DeviceInterface.Network;
using Galtefen.Verifone.DeviceInterface.Responses;
using Galtefen.Verifone.DeviceInterface.Support;

#endregion

namespace Galtefen.Verifone.DeviceInterface {
	public class DeviceCommandInterface : IDeviceCommandInterface {
		private readonly IDeviceNetworkInterface _networkInterface;
		private readonly IDeviceCounterProvider _deviceCounterProvider;
		private readonly IPointResponseFactory _responseFactory;
		/// <summary>
		/// Fallback counter, used only when no counter provider was injected. It starts at 0 for
		/// each instance and is post-incremented, so the first signed command carries "0", the next
		/// "1", and so on.
		/// </summary>
		private int _internalCounter;
		private IDeviceConfig _deviceConfig;

		public IDeviceConfig DeviceConfig {
			get { return _deviceConfig; }
			set {
				_deviceConfig = value;
				// Passes the same config to the network interface, so the MAC settings used here
				// and the connection settings used there always come from one object.
				_networkInterface.DeviceConfig = _deviceConfig;
			}
		}

		/// <summary>
		/// The counter provider is marked optional for Ninject, so it may be null; SendCommand then
		/// uses _internalCounter instead.
		/// </summary>
		public DeviceCommandInterface(IDeviceNetworkInterface networkInterface, IPointResponseFactory responseFactory,
			[Ninject.OptionalAttribute] IDeviceCounterProvider deviceCounterProvider) {
			_networkInterface = networkInterface;
			_deviceCounterProvider = deviceCounterProvider;
			_responseFactory = responseFactory;
		}

		//Not exposed by the interface, this handles generic command transmission
		private async Task<XDocument> SendCommand(PointCommand command, bool authenticate = true, bool secondaryChannel = false) {
			// Signing happens only when authenticate is true and both Mac and MacLabel are
			// non-empty; otherwise the command goes out without Counter, Mac or MacLabel and no
			// error is raised. A null _deviceConfig throws here.
			if (authenticate && !string.IsNullOrEmpty(_deviceConfig.Mac) && !string.IsNullOrEmpty(_deviceConfig.MacLabel)) {
				//If we're authenticating, need the device configuration to be complete and to include a valid MAC key and MAC key label
				//Get the MAC key from the device config
				var key = Convert.FromBase64String(_deviceConfig.Mac);

				//Based on the counter provider supplied, get the counter value.
				var counter = _deviceCounterProvider?.GetNextCounterValue(_deviceConfig) ?? _internalCounter++;

				// Formats with invariant culture so the digits are plain, e.g. 42 becomes "42".
				// These exact UTF-8 bytes are hashed and the same string is sent as Counter, so
				// both must match.
				var counterString = counter.ToString("D", CultureInfo.InvariantCulture);
				var counterBytes = Encoding.UTF8.GetBytes(counterString);
				string mac;
				using (var hmac = new HMACSHA256(key)) {
					// HMAC-SHA256 yields 32 bytes, which Base64 turns into a 44-character string.
					mac = Convert.ToBase64String(hmac.ComputeHash(counterBytes));
				}

				// Writes into the caller's command object, so reusing a command overwrites its
				// earlier counter and MAC.
				command.Counter = counterString;
				command.Mac = mac;
				command.MacLabel = _deviceConfig.MacLabel;
			}

			// AsXDocument is called only after the MAC fields are set, so the signature is part of
			// the sent XML.
			return secondaryChannel ? await _networkInterface.SendSecondaryAsync(command.AsXDocument()) : await _networkInterface.SendAsync(command.AsXDocument());
		}

		//This just sends a "PointCommand" and returns a PointResponse
		public async Task<TResponse> SendAndReceive<TResponse>(string functionType, string command)
			where TResponse : PointResponse, new() {
			return await SendAndReceive<TResponse>(new PointCommand {
				FunctionType = functionType,
				Command = command
			});
		}

		/// <summary>
		/// All generic sends use the default parameters: signed when possible, on the main channel.
		/// </summary>
		public async Task<TResponse> SendAndReceive<TResponse>(PointCommand command)
			where TResponse : PointResponse, new() {
			var result = await SendCommand(command);
			return _responseFactory.ResponseFromXml<TResponse>(result);
		}

		public async Task<PointResponse> SendAndReceive(string functionType, string command) {
			return await SendAndReceive<PointResponse>(functionType, command);
		}

		public async Task<PointResponse> SendAndReceive(PointCommand command) {
			return await SendAndReceive<PointResponse>(command);
		}

		public async Task<SecurityRegisterResponse> SecurityRegister(SecurityRegisterCommand command) {
			// Sent with authenticate false, so no MAC is attached even if the config already holds
			// a key. The factory also receives the original command.
			var xml = await SendCommand(command, false);
			return _responseFactory.SecurityRegisterResponseFromXml(xml, command);
		}

		public async Task<SecurityRegisterEncryptionResponse> SecurityRegisterEncryption(SecurityRegisterEncryptionCommand command) {
			var xml = await SendCommand(command, false);
			return _responseFactory.SecurityRegisterEncryptionResponseFromXml(xml, command);
		}

		public async Task<PointResponse> SecurityUnregister() {
			return await SendAndReceive("SECURITY", "UNREGISTER");
		}

		public async Task<PointResponse> SecurityUnregisterAll() {
			return await SendAndReceive("SECURITY", "UNREGISTERALL");
		}

		public async Task<PointResponse> SecurityTestMac() {
			return await SendAndReceive("SECURITY", "TEST_MAC");
		}

		public async Task<IPointResponse> StartSession(StartSessionCommand command) {
			return await SendAndReceive(command);
		}

		public async Task<IPointResponse> FinishSession() {
			return await SendAndReceive("SESSION", "FINISH");
		}

		public async Task<ITransactionResponse> TransactionCapture(TransactionCaptureRequestCommand command) {
			return await SendAndReceive<TransactionCaptureResponse>(command);
		}

		public async Task<ITransactionResponse> TransactionAuth(TransactionAuthRequestCommand command) {
			return await SendAndReceive<TransactionAuthResponse>(command);
		}

		public async Task<ITransactionResponse> TransactionCredit(TransactionCreditRequestCommand command) {
			return await SendAndReceive<TransactionCreditResponse>(command);
		}

		public async Task<ITransactionResponse> TransactionVoid(TransactionVoidRequestCommand command) {
			return await SendAndReceive<TransactionVoidResponse>(command);
		}

		public async Task<PointResponse> Settle() {
			return await SendAndReceive("BATCH", "SETTLE");
		}

		public async Task<SignatureCaptureResponse> SignatureCapture(SignatureCaptureCommand command) {
			return await SendAndReceive<SignatureCaptureResponse>(command);
		}

		public async Task<DeviceRetreiveVersionResponse> RetreiveVersion(DeviceRetreiveVersionCommand command) {
			return await SendAndReceive<DeviceRetreiveVersionResponse>(command);
		}

		public async Task<PointResponse> SetName(DeviceSetNameCommand command) {
			return await SendAndReceive(command);
		}

		public async Task<DeviceGetNameResponse> GetName() {
			return await SendAndReceive<DeviceGetNameResponse>("DEVICE", "GET_DEVICENAME");
		}

		/// <summary>
		/// Status, Reboot and Cancel go over the secondary channel but are still signed when a key
		/// is configured.
		/// </summary>
		public async Task<StatusResponse> Status() {
			var cmd = new PointCommand {
				FunctionType = "SECONDARYPORT",
				Command = "STATUS"
			};
			var result = await SendCommand(cmd, true, true);
			return _responseFactory.ResponseFromXml<StatusResponse>(result);
		}

		public async Task<PointResponse> Reboot() {
			var cmd = new PointCommand {
				FunctionType = "SECONDARYPORT",
				Command = "REBOOT"
			};
			var result = await SendCommand(cmd, true, true);
			return _responseFactory.ResponseFromXml(result);
		}

		public async Task<PointResponse> Cancel() {
			var cmd = new PointCommand {
				FunctionType = "SECONDARYPORT",
				Command = "CANCEL"
			};
			var result = await SendCommand(cmd, true, true);
			return _responseFactory.ResponseFromXml<PointResponse>(result);
		}

		/// <summary>
		/// Sent unsigned, so MacLabel is set here by hand; SendCommand only fills it when signing.
		/// </summary>
		public async Task<AdminGetCounterResponse> AdminGetCounter() {
			var cmd = new PointCommand {
				FunctionType = "ADMIN",
				Command = "GET_COUNTER",
				MacLabel = _deviceConfig.MacLabel
			};
			var result = await SendCommand(cmd, false);
			return _responseFactory.ResponseFromXml<AdminGetCounterResponse>(result);
		}

		public async Task<AdminSetTimeResponse> AdminSetTime(AdminSetTimeCommand command) {
			return await SendAndReceive<AdminSetTimeResponse>(command);
		}

		public async Task<LastTransactionResponse> GetLastTransaction() {
			var cmd = new PointCommand {
				FunctionType = "REPORT",
				Command = "LAST_TRAN"
			};
			var result = await SendCommand(cmd);
			return _responseFactory.ResponseFromXml<LastTransactionResponse>(result);
		}

		/// <summary>
		/// Returns null when both ports answer correctly, otherwise an error message. The main port
		/// is checked first, and a failure there returns early without testing the secondary port.
		/// </summary>
		public async Task<string> TestConnectivity() {
			//Test mainport comms
			try {
				var response = await SecurityTestMac();
				//Check we received a valid result
				if (!response.SourceDocument.XPathSelectElements("//RESPONSE_TEXT").Any()) {
					return "Invalid response on main port";
				}
			}
			catch (Exception ex) {
				return $"Error Connecting to main port: {ex.Message}";
			}

			//Test secondaryport comms

			try {
				// Reached only after the main-port test has passed.
				var response = await Status();
				//Check we received a valid result
				if (!response.SourceDocument.XPathSelectElements("//RESPONSE_TEXT").Any()) {
					return "Invalid response on secondary port";
				}
			}
			catch (Exception ex) {
				return $"Error connecting to secondary port: {ex.Message}";
			}

			return null;
		}
	}
}
