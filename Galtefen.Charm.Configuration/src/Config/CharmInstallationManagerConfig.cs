/*
 * Installation-manager settings, where one stored text flag chooses how a connection string is
 * formed from the server IP, exposed as an enum.
 */
using Newtonsoft.Json;

namespace Galtefen.Charm.Configuration.Config
{
    public  class CharmInstallationManagerConfig
    {
        public enum ConnectionStringFormats
        {
            AppendCharmInstanceToServerIp=1,
            Append10174PortToServerIp=2
        }

        /// <summary>
        /// Defaults to "instance", so a missing value reads as AppendCharmInstanceToServerIp.
        /// </summary>
        [JsonProperty]
        internal string ConnectionStringType { get; set; } = "instance";

        [JsonIgnore]
        public ConnectionStringFormats ConnectionStringFormatType
        {
            get
            {
                // Exact, case-sensitive match; "Port10174" or null also give the instance format.
                if (this.ConnectionStringType == "port10174")
                    return ConnectionStringFormats.Append10174PortToServerIp;
                return ConnectionStringFormats.AppendCharmInstanceToServerIp;
            }
            set
            {
                // Values outside the two members leave the stored text unchanged.
                switch (value)
                {
                    case(ConnectionStringFormats.AppendCharmInstanceToServerIp):
                        this.ConnectionStringType = "instance";
                        break;
                    case (ConnectionStringFormats.Append10174PortToServerIp):
                        this.ConnectionStringType = "port10174";
                        break;
                }
            }
        }
    }
}
