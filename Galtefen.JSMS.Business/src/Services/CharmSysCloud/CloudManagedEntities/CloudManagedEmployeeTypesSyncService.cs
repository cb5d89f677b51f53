/*
 * Binds the generic cloud-managed entity sync base to the store employee type DTO and the local
 * EmployeeType model. It passes the name "storeEmployeeTypes" to the base constructor, together
 * with the REST client, session, connection info and system values provider, and all of its
 * behaviour comes from the base class.
 */
using Galtefen.Charm.Objects.Dto.CloudManagedEntities;
using Galtefen.CharmSysCloud.Dto.StoreApi;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Model.Employees;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.CloudManagedEntities
{
    public class CloudManagedEmployeeTypesSyncService : CloudManagedEntitySyncService<CloudManagedStoreEmployeeTypeDto, EmployeeType>
    {
        public static string EntityName => "storeEmployeeTypes";

        public CloudManagedEmployeeTypesSyncService(CharmSysCloudRestClient cloudRestClient, IAppSession appSession, ServerConnectionInfo connectionInfo, SystemValuesProvider valuesProvider) : base(cloudRestClient, appSession, connectionInfo, valuesProvider, EntityName)
        {
        }
    }
}
