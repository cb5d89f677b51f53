using System;
using System.Threading;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.CloudManagedEntities
{
    /// <summary>
    /// Brings one kind of cloud-managed entity (groups, employee types, system settings ...) in
    /// line with the cloud's copy.
    /// </summary>
    public interface ICloudManagedEntitySyncService
    {
        Task SyncWithCloud(IProgress<string> progress, CancellationToken token = default(CancellationToken));
    }
}
