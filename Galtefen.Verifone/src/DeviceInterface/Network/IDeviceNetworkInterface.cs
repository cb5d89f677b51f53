using System.Threading.Tasks;
using System.Xml.Linq;
using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.Verifone.DeviceInterface.Network
{
    /// <summary>
    ///     Network interface for communication with POS devices.
    /// </summary>
    public interface IDeviceNetworkInterface
    {
        /// <summary>
        ///     Configuration object for target device
        /// </summary>
        IDeviceConfig DeviceConfig { get; set; }

        /// <summary>
        ///     Sends an XML request to the device on its configured port and returns result.
        ///     Includes MAC hash
        /// </summary>
        /// <param name="request">Xml document for the command</param>
        /// <returns></returns>
        Task<XDocument> SendAsync(XDocument request);

        /// <summary>
        ///     Sends an XML request to the device on the secondary port and returns result.
        ///     Implements the response/commit/complete protocol messages
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<XDocument> SendSecondaryAsync(XDocument request);

        /// <summary>
        ///     Connects the network session
        /// </summary>
        /// <returns></returns>
        Task Connect();

        /// <summary>
        ///     Disconnects the network session.
        ///     Required after each connection for the Verifone device.
        ///     Device will lock-up if a Disconnetc is not performed for each connect
        /// </summary>
        void Disconnect();
    }
}
