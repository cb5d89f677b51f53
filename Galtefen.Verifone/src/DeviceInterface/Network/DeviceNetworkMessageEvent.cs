/*
 * Records one exchange for the network logger: the XML sent and received, the start time, the
 * elapsed milliseconds, and whether it failed and why.
 */
using System;
using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.Verifone.DeviceInterface.Network
{
    public class DeviceNetworkMessageEvent
    {
        public IDeviceConfig DeviceConfig { get; set; }
        public string SentXml { get; set; }
        public string ReceivedXml { get; set; }
        public DateTime TimeStamp { get; set; }
        public int Duration { get; set; }
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
    }
}
