/*
 * Downloads this store's queue provisioning from the cloud and saves it through the config
 * repository. Provisioning for a different computer gid is not stored; a blank config carrying the
 * local gid replaces the saved one. Any failure is logged with the exception and rethrown to the
 * caller.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using NLog;
using Galtefen.Charm.Configuration;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Services.CharmSysCloudQueue.Config;

namespace Galtefen.JSMS.Business.Services.CharmSysCloudQueue.Provisioner;

public class CharmSysCloudQueueProvisioningService
{
    private static Logger                           Logger = LogManager.GetCurrentClassLogger();
    private readonly CharmSysCloudClient           _client;
    private readonly CharmSysCloudQueueConfigRepository _repository;

    public CharmSysCloudQueueProvisioningService(CharmSysCloudClient client, CharmSysCloudQueueConfigRepository repository)
    {
        _client = client;
        _repository = repository;
    }

    public async Task DownloadLatestProvisioning()
    {
        // Times only the cloud request; the elapsed value is read straight after the response
        // arrives.
        var sw = Stopwatch.StartNew();
        Logger.Info("Grabbing latest provisioning");
        try
        {
            var config = await _client.GetCharmQueueProvisioning();

            Logger.Info($"Received provisioning in {sw.ElapsedMilliseconds}ms");
            // The @ in the template makes NLog log the config as a structured object instead of
            // its ToString text.
            Logger.Debug("Provisioning Received {@provisioning}", config);

            // When no local computer guid is set, the received gid does not match it, so the blank
            // config is saved with Guid.Empty.
            if (config.StoreComputerGid != CharmConfigurationService.Shared.Config.ComputerGuid)
            {
                Logger.Warn("Received with different machine gid, clearing current and ignoring");
                await _repository.SaveConfig(new()
                {
                    StoreComputerGid = CharmConfigurationService.Shared.Config.ComputerGuid ?? Guid.Empty
                });
                return;
            }

            await _repository.SaveConfig(config);
        }
        catch (Exception e)
        {
            Logger.Warn(e, "Error while Provisioning");
            // Rethrowing with throw keeps the original stack trace, so callers see the underlying
            // error.
            throw;
        }
    }
}
