/*
 * Runs portal commands end to end. Each public method stamps the current credentials onto the
 * given command, has the network interface send its XML, and builds a response object of the type
 * that method names. Settings lives on the network interface, so setting it here also changes the
 * URL and credentials that interface uses.
 */
using System;
using System.Threading.Tasks;
using Galtefen.Verifone.PortalInterface.Commands;
using Galtefen.Verifone.PortalInterface.Commands.Transactions;
using Galtefen.Verifone.PortalInterface.Network;
using Galtefen.Verifone.PortalInterface.Responses;

namespace Galtefen.Verifone.PortalInterface
{
    public class PortalCommandInterface : IPortalCommandInterface
    {
        private readonly IPortalResponseFactory _responseFactory;
        private readonly IPortalNetworkInterface _networkInterface;

        public PortalCommandInterface(IPortalResponseFactory responseFactory, IPortalNetworkInterface networkInterface)
        {
            _responseFactory = responseFactory;
            _networkInterface = networkInterface;
            // Starts with an empty settings object, so ClientId, DeviceKey, DeviceSerialNumber and
            // PortalUrl are null until the caller assigns them.
            Settings = new PortalInterfaceSettings();
        }


        public IPortalInterfaceSettings Settings
        {
            get
            {
                return _networkInterface.Settings;
            }
            set
            {
                _networkInterface.Settings = value;
            }
        }

        private async Task<TResponse> SendAndReceive<TResponse>(PortalCommand command)
            where TResponse : PortalResponse, new ()
        {
            // Overwrites any credentials already on the command and leaves them set on that object
            // after the call.
            command.ClientId = Settings.ClientId;
            command.DeviceKey = Settings.DeviceKey;
            command.SerialNumber = Settings.DeviceSerialNumber;

            var responsedoc = await _networkInterface.SendXml(command.AsXDocument());
            return _responseFactory.GetResponse<TResponse>(responsedoc);
        }

        /// <summary>
        /// Accepts any PortalCommand, and whatever is sent, the reply is read as an
        /// AdminPacketRegistrationResponse.
        /// </summary>
        public async Task<AdminPacketRegistrationResponse> AdminPackegRegistartion(PortalCommand command)
        {
            return await SendAndReceive<AdminPacketRegistrationResponse>(command);
        }

        public async Task<PortalResponse> DailySummary(DailySummaryReportCommand command)
        {
            return await SendAndReceive<PortalResponse>(command);
        }

        public async Task<TransactionSearchResponse> TransactionSearch(TransactionSearchReportCommand command)
        {
            return await SendAndReceive<TransactionSearchResponse>(command);
        }

        public async Task<PortalResponse> TransactionAuth(PortalTransactionAuthRequestCommand command)
        {
            return await SendAndReceive<PortalResponse>(command);
        }
    }

    /// <summary>
    /// Plain value holder; PortalUrl is passed straight to WebRequest.Create when a command is
    /// sent.
    /// </summary>
    public class PortalInterfaceSettings : IPortalInterfaceSettings
    {
        public string ClientId { get; set; }
        public string DeviceKey { get; set; }
        public string DeviceSerialNumber { get; set; }
        public string PortalUrl { get; set; }
    }
}
