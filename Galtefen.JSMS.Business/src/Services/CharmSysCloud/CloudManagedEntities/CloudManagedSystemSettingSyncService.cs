/*
 * Mirrors cloud-managed system settings into local SystemSetting rows through the typed cloud
 * client. It follows the same order as the generic entity sync: take a distributed lock, download,
 * upsert each setting in its own unit of work, clear the cloud-managed flag on local settings
 * missing from the download, then save the last sync time. Settings are matched by name without
 * regard to case instead of by gid, and each create, update and unflag is logged.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Xpo;
using Medallion.Threading.SqlServer;
using NLog;
using Galtefen.Charm.Objects.Dto.CloudManagedEntities;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.CloudManagedEntities;

public class CloudManagedSystemSettingSyncService : ICloudManagedEntitySyncService
{
    private static Logger _logger = LogManager.GetCurrentClassLogger();
    private readonly CharmSysCloudClient  _cloudInterface;
    private readonly IAppSession          _appSession;
    private readonly ServerConnectionInfo _connectionInfo;
    private readonly SystemValuesProvider _valuesProvider;
    /// <summary>
    /// Defaults to empty; here it only feeds progress text and the last-sync key, not the lock name
    /// or the request.
    /// </summary>
    private readonly string               _path;

    public CloudManagedSystemSettingSyncService(
        CharmSysCloudClient cloudInterface,
        IAppSession appSession,
        ServerConnectionInfo connectionInfo,
        SystemValuesProvider valuesProvider,
        string path = "")
    {
        _cloudInterface = cloudInterface;
        _appSession = appSession;
        _connectionInfo = connectionInfo;
        _valuesProvider = valuesProvider;
        _path = path;
    }

    public async Task SyncWithCloud(IProgress<string> progress, CancellationToken token = default(CancellationToken))
    {
        progress?.Report("Acquiring Lock");
        // The lock name is fixed, so any two instances of this service exclude each other whatever
        // their path.
        var dlock = new SqlDistributedLock("CMES_Settings", _connectionInfo.XpoConnectionString);
        using (await dlock.AcquireAsync(TimeSpan.FromSeconds(30), token))
        {
            progress?.Report("Syncing Entities");
            var cloudEntitiesEnum = await _cloudInterface.CloudManagedStoreSystemSettings.StoreSystemSettings.Get(token);
            // Materialised once because it is counted and then searched again for every flagged
            // local setting.
            var cloudEntitiesList = cloudEntitiesEnum.ToList();

            progress?.Report($"Received {cloudEntitiesList.Count} {_path}");

            foreach (var dto in cloudEntitiesList)
            {
                // One unit of work per setting, so each commit is independent and earlier settings
                // stay saved if a later one fails.
                using var uow = _appSession.BeginUnitOfWork();
                // Both sides are lowercased, so a cloud "Tax_Rate" updates a local "tax_rate" row
                // rather than creating a duplicate.
                var systemSetting = await uow.Query<SystemSetting>().FirstOrDefaultAsync(g => g.setting.ToLower() == dto.Setting.ToLower(), token);

                // Both branches apply the same DTO update; they differ only in whether a new row
                // is created and in the log message.
                if (systemSetting == null)
                {
                    _logger.Info("Creating cloud managed setting: " + dto.Setting);
                    systemSetting = new SystemSetting(uow);
                    systemSetting.UpdateFromCloudEntityDto(dto);
                }
                else
                {
                    _logger.Info("Updating existing setting to cloud managed: " + dto.Setting);
                    systemSetting.UpdateFromCloudEntityDto(dto);
                }

                uow.CommitChanges();
            }

            using (var uow = _appSession.BeginUnitOfWork())
            {
                // The query result is copied to a list before any flags are changed inside the
                // loop.
                foreach (var cmeGroup in uow.Query<SystemSetting>().Where(g => g.IsCloudManaged).ToList())
                {
                    // Uses the same lowercased comparison as the lookup above, so any setting just
                    // upserted from this download keeps its flag.
                    if (!cloudEntitiesList.Any(c => c.Setting.ToLower() == cmeGroup.setting.ToLower()))
                    {
                        _logger.Info("Cloud managed setting " + cmeGroup.setting + " is no longer Cloud Managed");
                        cmeGroup.IsCloudManaged = false;
                    }
                }
                uow.CommitChanges();
            }

            // The timestamp is local time and is written only after both commit phases finish.
            await _valuesProvider.SetValueAsync(
                SystemValueKeys.SystemServicesCLoudManagedEntityLastSyncTime(_path), 
                DateTime.Now,
                token
            );
        }
    }
}
