/*
 * Root object of the configuration JSON, grouping the connection, cloud, server, backup and
 * installation-manager sections. Each section starts as a fresh instance, so a file that lacks one
 * still yields a non-null section. The install type is kept as text under installType and mapped
 * to the enum by InstallType.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Galtefen.Charm.Configuration.Config
{
    public class CharmConfig
    {
        public enum CharmInstallTypes
        {
            Server = 1,
            Client = 2,
            // The name the business layer's telemetry uses.
            SERVER = Server
        }

        public string ApiKey { get; set; }
        public System.Guid? ComputerGuid { get; set; }
        public string ComputerId { get; set; }

        public CharmConnectionConfig Connection { get; set; } = new CharmConnectionConfig();
        public CharmCloudConfig CharmCloud { get; set; } = new CharmCloudConfig();
        public CharmServerConfig Server { get; set; } = new CharmServerConfig();
        public CharmBackupConfig CharmBackup { get; set; } = new CharmBackupConfig();
        public CharmInstallationManagerConfig CharmInstallationManagerConfig { get; set; } = new CharmInstallationManagerConfig();
        public string ServerIpAddress { get; set; }
        [JsonIgnore]
        public CharmInstallTypes InstallType
        {
            get
            {
                // The comparison ignores case; null or any other text, for example "Client" or "",
                // yields Client.
                if (this.InstallTypeId?.ToLower() == "server")
                    return CharmInstallTypes.Server;
                return CharmInstallTypes.Client;
            }
            set
            {
                // SERVER shares Server's value and lands in the first case; any other number
                // leaves InstallTypeId unchanged.
                switch (value)
                {
                    case (CharmInstallTypes.Server):
                        InstallTypeId = "server";
                        break;
                    case (CharmInstallTypes.Client):
                        InstallTypeId = "client";
                        break;
                }
            }
        }

        /// <summary>
        /// JsonProperty lets Newtonsoft read and write this internal property.
        /// </summary>
        [JsonProperty("installType")]
        internal string InstallTypeId { get; set; }
        public string FileLogLevel { get; set; }
        public string NetLogLevel { get; set; }
    }
}
