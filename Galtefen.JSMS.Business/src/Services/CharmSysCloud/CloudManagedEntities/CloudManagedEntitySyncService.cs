/*
 * Mirrors a list of entities downloaded from the cloud into local records of a derived type, then
 * records when the sync finished. SyncWithCloud takes a SQL Server distributed lock named after
 * the path, so syncs of the same path in processes sharing the database run one at a time. It
 * downloads the DTOs and upserts each one in its own unit of work. In one further unit of work it
 * clears the cloud-managed flag on local records whose name is absent from the download, and last
 * it stores the current time as the path's last sync time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using DevExpress.Utils.Extensions;
using DevExpress.Xpo;
using Medallion.Threading.SqlServer;
using NLog;
using Galtefen.Charm.Objects.Dto.CloudManagedEntities;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.CloudManagedEntities;

/// <summary>
/// Derived classes fix the DTO and record types and pass the path; the record type also needs a
/// constructor taking a unit of work, because records are created through Activator, which throws
/// at runtime if none matches.
/// </summary>
public abstract class CloudManagedEntitySyncService<TDtoType, TBaseDoType> : ICloudManagedEntitySyncService
    where TDtoType : ICloudManagedEntityMatchedByNameDto
    where TBaseDoType : BaseDO, ICloudManagedEntityMatchedByName<TDtoType>
{
    private static Logger _logger = LogManager.GetCurrentClassLogger();
    private readonly CharmSysCloudRestClient _cloudRestClient;
    private readonly IAppSession             _appSession;
    private readonly ServerConnectionInfo    _connectionInfo;
    private readonly SystemValuesProvider    _valuesProvider;
    /// <summary>
    /// Used as the URL suffix for the download, as part of the lock name and the last-sync key, and
    /// in progress text.
    /// </summary>
    private readonly string                  _path;

    protected CloudManagedEntitySyncService(
        CharmSysCloudRestClient cloudRestClient,
        IAppSession appSession,
        ServerConnectionInfo connectionInfo,
        SystemValuesProvider valuesProvider,
        string path = "")
    {
        _cloudRestClient = cloudRestClient;
        _appSession = appSession;
        _connectionInfo = connectionInfo;
        _valuesProvider = valuesProvider;
        _path = path;
    }

    public async Task SyncWithCloud(IProgress<string> progress, CancellationToken token = default(CancellationToken))
    {
        progress?.Report("Acquiring Lock");
        // Each path gets its own lock name, so different entity kinds can sync in parallel while
        // one kind is serialized, e.g. "storeCharmGroups" locks "CMES_storeCharmGroups".
        var dlock = new SqlDistributedLock("CMES_" + _path, _connectionInfo.XpoConnectionString);
        // AcquireAsync throws a TimeoutException if the lock is not obtained within 30 seconds;
        // disposing the handle at the end of the block releases it.
        using (await dlock.AcquireAsync(TimeSpan.FromSeconds(30), token))
        {
            progress?.Report("Syncing Entities");
            var cloudEntitiesEnum = await _cloudRestClient.Get<IEnumerable<TDtoType>>($"storeapi/v2/cloudManagedEntities/{_path}", 600);
            // Materialised once because the list is counted and then scanned again for every
            // flagged local record in the cleanup loop.
            var cloudEntitiesList = cloudEntitiesEnum.ToList();

            progress?.Report($"Received {cloudEntitiesList.Count} {_path}");

            foreach (var dto in cloudEntitiesList)
            {
                // A unit of work per DTO means each upsert commits on its own, so a failure
                // partway leaves the earlier ones saved.
                using var uow = _appSession.BeginUnitOfWork();
                // Gid is tried first; the name lookup lets an existing local record with the same
                // name be reused instead of creating a second one.
                var cmeGroup = await uow.Query<TBaseDoType>().FirstOrDefaultAsync(g => g.Gid == dto.Gid, token)
                                              ?? await uow.Query<TBaseDoType>().FirstOrDefaultAsync(g => g.Name == dto.Name, token);

                if (cmeGroup == null)
                {
                    cmeGroup = (TBaseDoType)Activator.CreateInstance(typeof(TBaseDoType), uow);
                }
                cmeGroup.UpdateFromCloudEntityDto(dto);

                uow.CommitChanges();
            }

            using (var uow = _appSession.BeginUnitOfWork())
            {
                foreach (var cmeGroup in uow.Query<TBaseDoType>().Where(g => g.IsCloudManaged).ToList())
                {
                    // Only Name is compared here, with ordinal case-sensitive equality: a flagged
                    // local "Admins" is unflagged if the cloud only sends "admins".
                    if (!cloudEntitiesList.Any(c => c.Name == cmeGroup.Name))
                    {
                        cmeGroup.IsCloudManaged = false;
                    }
                }
                uow.CommitChanges();
            }

            // Stores local time, not UTC.
            await _valuesProvider.SetValueAsync(SystemValueKeys.SystemServicesCLoudManagedEntityLastSyncTime(_path), DateTime.Now, token);
        }
    }
}
