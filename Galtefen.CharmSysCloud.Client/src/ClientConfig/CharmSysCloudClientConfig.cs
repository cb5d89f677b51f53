/*
 * Supplies the cloud client's connection settings through an interface with two implementations:
 * one copies them out of the shared Charm configuration, and the other hands back a settable
 * object. Code that takes an ICharmConfigProvider can therefore run against live settings or
 * against fixed values.
 */
using Galtefen.Charm.Configuration;

namespace Galtefen.CharmSysCloud.Client.ClientConfig
{
    public class CharmSysCloudClientConfig
    {
        public string Url { get; set; }
        public string ApiKey { get; set; }
        public string Secret { get; set; }
        public string ComputerGuid { get; set; }
        public string ComputerId { get; set; }
        public bool IsServer { get; set; }
        public string ServerIpAddress { get; set; }
    }

    public interface ICharmConfigProvider
    {
        CharmSysCloudClientConfig GetConfig();
    }

    public class CharmConfigProvider : ICharmConfigProvider
    {
        public CharmSysCloudClientConfig GetConfig()
        {
            // The shared configuration is read on each call, and a new settings object is built
            // every time, so callers never share an instance.
            var charmConfig = CharmConfigurationService.Shared.Config;

            return new CharmSysCloudClientConfig()
            {
                ApiKey = charmConfig.ApiKey,
                ComputerGuid = charmConfig.ComputerGuid?.ToString() ?? "",
                ComputerId = charmConfig.ComputerId,
                Secret = charmConfig.CharmCloud.Secret,
                Url = charmConfig.CharmCloud.CharmCloudUrl,
                IsServer = charmConfig.InstallType == Charm.Configuration.Config.CharmConfig.CharmInstallTypes.Server,
                ServerIpAddress = charmConfig.ServerIpAddress
            };
        }
    }

    public class StaticConfigProvider : ICharmConfigProvider
    {
        /// <summary>
        /// Every GetConfig call returns this same instance, so later callers see any change made to
        /// it. By default it holds null strings and false.
        /// </summary>
        public CharmSysCloudClientConfig Config { get; set; } = new CharmSysCloudClientConfig();

        public CharmSysCloudClientConfig GetConfig()
        {
            return Config;
        }
    }
}
