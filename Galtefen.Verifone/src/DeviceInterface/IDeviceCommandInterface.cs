using System.Threading.Tasks;
using Galtefen.Verifone.DeviceInterface.Commands;
using Galtefen.Verifone.DeviceInterface.Commands.Transactions;
using Galtefen.Verifone.DeviceInterface.Responses;
using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.Verifone.DeviceInterface
{
    /// <summary>
    /// Defines an interface that provides typed methods for communcating with the pin pad device
    /// Uses the IDeviceNetworkInterface for device communication
    /// </summary>
    public interface IDeviceCommandInterface
    {
        /// <summary>
        /// Gets the configuration for the device that is being communication iwth
        /// </summary>
        IDeviceConfig DeviceConfig { get; set; }

        /// <summary>
        /// Sends a command to the device and parses result as XML
        /// </summary>
        /// <typeparam name="TResponse">Expected type of response</typeparam>
        /// <param name="functionType">The function_Type node value</param>
        /// <param name="command">The command node value</param>
        /// <returns></returns>
        Task<TResponse> SendAndReceive<TResponse>(string functionType, string command)
            where TResponse : PointResponse, new();

        /// <summary>
        /// Like the string overload, but the full command is serialised through its own
        /// AsXDocument, so subclass fields are included.
        /// </summary>
        Task<TResponse> SendAndReceive<TResponse>(PointCommand command)
            where TResponse : PointResponse, new();

        Task<PointResponse> SendAndReceive(string functionType, string command);

        Task<PointResponse> SendAndReceive(PointCommand command);
        /// <summary>
        /// The command object must be kept by the caller, because its private key is needed to read
        /// the reply.
        /// </summary>
        Task<SecurityRegisterResponse> SecurityRegister(SecurityRegisterCommand command);

        /// <summary>
        /// The reply is parsed against the same command instance, since its RSA key and entry code
        /// belong to that instance.
        /// </summary>
        Task<SecurityRegisterEncryptionResponse> SecurityRegisterEncryption(
            SecurityRegisterEncryptionCommand command);

        Task<PointResponse> SecurityUnregister();

        Task<PointResponse> SecurityUnregisterAll();

        Task<PointResponse> SecurityTestMac();

        Task<IPointResponse> StartSession(StartSessionCommand command);

        Task<IPointResponse> FinishSession();

        Task<ITransactionResponse> TransactionCapture(TransactionCaptureRequestCommand command);

        Task<ITransactionResponse> TransactionAuth(TransactionAuthRequestCommand command);

        Task<ITransactionResponse> TransactionCredit(TransactionCreditRequestCommand command);

        Task<ITransactionResponse> TransactionVoid(TransactionVoidRequestCommand command);

        Task<PointResponse> Settle();

        Task<SignatureCaptureResponse> SignatureCapture(SignatureCaptureCommand command);

        Task<DeviceRetreiveVersionResponse> RetreiveVersion(DeviceRetreiveVersionCommand command);

        Task<PointResponse> SetName(DeviceSetNameCommand command);

        Task<DeviceGetNameResponse> GetName();

        Task<StatusResponse> Status();

        Task<PointResponse> Reboot();

        Task<PointResponse> Cancel();

        Task<AdminGetCounterResponse> AdminGetCounter();

        Task<AdminSetTimeResponse> AdminSetTime(AdminSetTimeCommand command);

        Task<LastTransactionResponse> GetLastTransaction();

        /// <summary>
        /// Returns a string result rather than a PointResponse.
        /// </summary>
        Task<string> TestConnectivity();
    }
}
