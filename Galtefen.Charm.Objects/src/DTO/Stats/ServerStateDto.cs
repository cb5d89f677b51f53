/*
 * Holds a point-in-time picture of the server and of six background services as plain settable
 * properties with no behavior. Each service gets its own SubServiceStateDto, with the same counter
 * and timing fields for every one.
 */
using System;

namespace Galtefen.Charm.Objects.DTO.Stats
{
    /// <summary>
    /// Snapshot of the server's state as ServerState.AsDto fills it and the cloud receives it.
    /// </summary>
    public class ServerStateDto
    {
        public DateTime StartTime { get; set; }
        public DateTime CurrentTime { get; set; }
        public string CurrentVersion { get; set; }
        public string LatestMigration { get; set; }
        public string MigrationErrors { get; set; }

        /// <summary>
        /// Each of these is a separate object of a reference type, so any one can be null when its
        /// service state was not set.
        /// </summary>
        public SubServiceStateDto CouchSyncState { get; set; }
        public SubServiceStateDto PriceListPullingCheckState { get; set; }
        public SubServiceStateDto ProductPullingCheckState { get; set; }
        public SubServiceStateDto ShopperTrakDataDownloadState { get; set; }
        public SubServiceStateDto ShopperTrakOrbitCheckState { get; set; }
        public SubServiceStateDto RepV3ServiceState { get; set; }

        /// <summary>
        /// These Guids and Sequence are nullable, so the snapshot can carry no value here instead
        /// of Guid.Empty or 0.
        /// </summary>
        public Guid? StoreGid { get; set; }
        public Guid? RealmGid { get; set; }
        public string RealmName { get; set; }
        public bool Is64Bit { get; set; }
        public string NetFrameworkVersion { get; set; }
        public string SqlVersion { get; set; }
        public int? Sequence { get; set; }
        public string TzInfoId { get; set; }
    }

    /// <summary>
    /// Counters and running status of one background service, as SubServiceState.AsDto fills it.
    /// </summary>
    public class SubServiceStateDto
    {
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Nullable, so an event that has not happened yet differs from a DateTime default.
        /// </summary>
        public DateTime? LastSuccess { get; set; }
        public DateTime? LastFailure { get; set; }
        public string LastFailureReason { get; set; }
        public int TotalSuccesses { get; set; }
        public int TotalFailures { get; set; }
        public int CurrentFailures { get; set; }
        public bool IsRunning { get; set; }
        public DateTime? StartTime { get; set; }
        public string Message { get; set; }
    }
}
