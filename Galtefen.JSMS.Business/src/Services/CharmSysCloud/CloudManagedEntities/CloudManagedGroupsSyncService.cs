/*
 * Binds the generic cloud-managed entity sync to store charm group DTOs and local Group records,
 * using EntityName as the path.
 */
using Galtefen.Charm.Objects.Dto.CloudManagedEntities;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.CloudManagedEntities;

public class CloudManagedGroupsSyncService : CloudManagedEntitySyncService<CloudManagedStoreCharmGroupDto, Group>
{
    /// <summary>
    /// As the path this produces the request storeapi/v2/cloudManagedEntities/storeCharmGroups, the
    /// lock CMES_storeCharmGroups and the group-specific last-sync key.
    /// </summary>
    public static string EntityName { get; } = "storeCharmGroups";

    public CloudManagedGroupsSyncService(
        CharmSysCloudRestClient cloudRestClient,
        IAppSession appSession,
        ServerConnectionInfo connectionInfo,
        SystemValuesProvider valuesProvider)
            : base(cloudRestClient, appSession, connectionInfo, valuesProvider, EntityName)
    {
    }
}
