using System;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using Galtefen.Charm.Configuration;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;


namespace Galtefen.JSMS.Business.Services.Provioning
    {
    public class ServerIpProvisioningService
        {
        private readonly SystemValuesProvider _valuesProvider;
        private readonly CharmSysCloudClient _client;
        private readonly CharmConfigurationService _configService;
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public ServerIpProvisioningService (SystemValuesProvider valuesProvider, CharmSysCloudClient client)
            {
            _valuesProvider = valuesProvider;
            _client = client;
            _configService = CharmConfigurationService.Shared;
            }


        public async Task Run (CancellationToken token = default)
            {
            // Only server installs report their address; every other install type logs a warning
            // and returns before any network or storage call.
            if (_configService.Config.InstallType != Galtefen.Charm.Configuration.Config.CharmConfig.CharmInstallTypes.Server)
                {
                _logger.Warn ("Not a server install, skipping server IP provisioning");
                return;
                }

            // get current IP address
            string currentIpAddress = NetworkHelper.GetMainIpAddress();

            // check if the current IP address is different from the last time
            string? lastReportedIpAddress = await _valuesProvider.GetValueAsync (SystemValueKeys.ProvisioningLastReportedIp, token);
            // Both stored values are needed to skip: an unchanged address with no recorded report
            // time still goes on to ask the cloud.
            DateTime? lastReportedAt = await _valuesProvider.GetValueAsDateTimeAsync (SystemValueKeys.ProvisioningLastReportedIpTime, token: token);

            // if the IP address is the same and it has been reported before then skip
            if (currentIpAddress == lastReportedIpAddress && lastReportedAt != null)
                {
                _logger.Info ("IP Address has not changed, skipping provisioning");
                return;
                }

            // if we're here we can check the current store ip address from the cloud
            _logger.Info ("Getting IP from CLoud");
            // The licence is read before any write so the cloud is only updated when its stored
            // address differs from the local one.
            var license = await _client.GetLicenseAsync();

            // check the store ip address if it has changed then update the cloud
            bool storeIpAddressChanged = license.StoreIpAddress != currentIpAddress;
            if (storeIpAddressChanged)
                {
                _logger.Info ($"IP Address has changed (Cloud reports {license.StoreIpAddress} but should be {currentIpAddress}, updating cloud");
                // This changes only the local licence object; the cloud is updated by the register
                // call that follows.
                license.StoreIpAddress = currentIpAddress;
                await _client.RegisterServerAsync (currentIpAddress);
                }
            else
                _logger.Info ($"IP Address has not changed (Cloud reports {license.StoreIpAddress} and is {currentIpAddress}, skipping provisioning");

            // save the new IP address locally
            await _valuesProvider.SetValueAsync (SystemValueKeys.ProvisioningLastReportedIp, currentIpAddress, token);
            // The address and time are saved even when the cloud already matched, so the next run
            // skips the cloud call until the address changes again.
            await _valuesProvider.SetValueAsync (SystemValueKeys.ProvisioningLastReportedIpTime, DateTime.Now, token);

            }
        }
    }
