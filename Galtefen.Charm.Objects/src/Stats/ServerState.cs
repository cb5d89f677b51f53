/*
 * Live status of the server process. ServerState records the start time, version, migration, realm
 * and platform details, and owns one SubServiceState tracker per background service. Each tracker
 * is built with the owning ServerState as its lock object, so all trackers share one monitor and
 * updates from different services wait on each other. Services report through BeginRunning and
 * UpdateStatus, then OperationSucceeded or OperationFailed. AsDto on each class copies the current
 * values into transfer objects, and each tracker's copy is taken under the lock.
 */
using System;
using System.Reflection;
using Galtefen.Charm.Objects.DTO.Stats;

namespace Galtefen.Charm.Objects.Stats
{
    public class ServerState
    {
        /// <summary>
        /// Set once in the constructor from local time.
        /// </summary>
        public DateTime StartTime { get; }
        /// <summary>
        /// Read fresh from the local clock on every access, not stored.
        /// </summary>
        public DateTime CurrentTime => DateTime.Now;
        public string CurrentVersion { get; }
        public string LatestMigration { get; set; }
        public string MigrationErrors { get; set; }
        public Guid? StoreGid { get; set; }
        public Guid? RealmGid { get; set; }
        public string RealmName { get; set; }
        /// <summary>
        /// Getter-only, so these two trackers cannot be replaced. A settable tracker replaced with
        /// one built over another lock object would no longer share the parent's monitor.
        /// </summary>
        public SubServiceState CouchSyncState { get; }
        public SubServiceState PriceListPullingCheckState { get; }
        public SubServiceState ProductPullingCheckState { get; set; }
        public SubServiceState ShopperTrakDataDownloadState { get; set; }
        public SubServiceState ShopperTrakOrbitCheckState { get; set; }
        public SubServiceState RepV3ServiceState { get; set; }
        public SubServiceState SharedImageServiceState { get; set; }

        public string SqlVersion { get; set; }
        public string NetFrameworkVersion { get; set; }

        public bool Is64Bit { get; set; }

        public int? Sequence { get; set; }

        public string TzInfoId { get; set; }

        public ServerState()
        {
            this.StartTime = DateTime.Now;
            // Needs a managed entry assembly. When GetEntryAssembly returns null, as under some
            // hosts, this line throws.
            this.CurrentVersion = Assembly.GetEntryAssembly().GetName().Version.ToString();
            // Passing this makes every tracker lock on the same ServerState instance.
            this.CouchSyncState = new SubServiceState(this);
            this.PriceListPullingCheckState = new SubServiceState(this);
            this.ProductPullingCheckState = new SubServiceState(this);
            this.ShopperTrakDataDownloadState = new SubServiceState(this);
            this.ShopperTrakOrbitCheckState = new SubServiceState(this);
            this.RepV3ServiceState = new SubServiceState(this);
            this.SharedImageServiceState = new SubServiceState(this);
            // Reports the operating system's bitness, not that of the current process.
            this.Is64Bit = Environment.Is64BitOperatingSystem;
            // Time zone id of the local machine, captured once at construction.
            this.TzInfoId = TimeZoneInfo.Local.Id;
        }

        
        /// <summary>
        /// CurrentTime is read once here. Each tracker's AsDto takes the shared lock separately, so
        /// the trackers are copied one after another rather than all at once, and the plain
        /// properties are read without the lock.
        /// </summary>
        public ServerStateDto AsDto()
        {
            return new ServerStateDto()
            {
                StartTime = this.StartTime,
                CurrentTime = this.CurrentTime,
                CurrentVersion = this.CurrentVersion,
                LatestMigration = this.LatestMigration,
                MigrationErrors = this.MigrationErrors,
                
                CouchSyncState = this.CouchSyncState.AsDto(),
                PriceListPullingCheckState = this.PriceListPullingCheckState.AsDto(),
                ProductPullingCheckState = this.ProductPullingCheckState.AsDto(),
                ShopperTrakDataDownloadState = this.ShopperTrakDataDownloadState.AsDto(),
                ShopperTrakOrbitCheckState = this.ShopperTrakOrbitCheckState.AsDto(),
                RepV3ServiceState = this.RepV3ServiceState.AsDto(),
        
                StoreGid = this.StoreGid,
                RealmGid = this.RealmGid,
                RealmName = this.RealmName,
                Is64Bit = this.Is64Bit,
                NetFrameworkVersion = this.NetFrameworkVersion,
                SqlVersion = this.SqlVersion,
                Sequence = this.Sequence,
                TzInfoId = this.TzInfoId
            };
        }
    }

    public class SubServiceState
    {
        /// <summary>
        /// Monitor supplied by the owner and shared with sibling trackers, so holding it blocks
        /// updates to all of them.
        /// </summary>
        private readonly object _padLock;

        /// <summary>
        /// The private setters mean state changes only through the locked methods below.
        /// </summary>
        public bool IsEnabled { get; private set; }
        public DateTime? LastSuccess { get; private set; }
        public DateTime? LastFailure { get; private set; }
        public string LastFailureReason { get; private set; }
        public int TotalSuccesses { get; private set; }
        public int TotalFailures { get; private set; }
        public int CurrentFailures { get; private set; }
        /// <summary>
        /// BeginRunning sets IsRunning and StartTime together, and either outcome method clears
        /// them together.
        /// </summary>
        public bool IsRunning { get; private set; }
        public DateTime? StartTime { get; private set; }
        public string Message { get; private set; }

        /// <summary>
        /// padLock must not be null, because lock on a null object throws ArgumentNullException on
        /// the first call.
        /// </summary>
        public SubServiceState(object padLock)
        {
            this._padLock = padLock;
        }

        public void SetEnabled(bool enabled)
        {
            lock (this._padLock)
            {
                this.IsEnabled = enabled;
            }
        }

        /// <summary>
        /// Ends the failure streak: CurrentFailures goes back to 0 and the last failure is cleared,
        /// but TotalFailures is kept. For example, three failures then a success leave
        /// CurrentFailures at 0 and TotalFailures at 3.
        /// </summary>
        public void OperationSucceeded()
        {
            lock (this._padLock)
            {
                this.LastSuccess = DateTime.Now;
                this.TotalSuccesses++;
                this.CurrentFailures = 0;
                this.Message = "Operation Succeeded";
                this.IsRunning = false;
                this.StartTime = null;
                this.LastFailure = null;
                this.LastFailureReason = null;
            }
        }

        /// <summary>
        /// Leaves LastSuccess as it was. Two failures after a success give CurrentFailures 2 and
        /// raise TotalFailures by 2.
        /// </summary>
        public void OperationFailed(string errorMessage)
        {
            lock (this._padLock)
            {
                this.LastFailure = DateTime.Now;
                this.LastFailureReason = errorMessage;
                this.TotalFailures++;
                this.CurrentFailures++;
                this.Message = "Operation Failed";
                this.IsRunning = false;
                this.StartTime = null;
            }
        }

        /// <summary>
        /// Starts a run. Only OperationSucceeded and OperationFailed clear IsRunning and StartTime
        /// again, and calling this twice resets StartTime.
        /// </summary>
        public void BeginRunning(string message)
        {
            lock (this._padLock)
            {
                this.IsRunning = true;
                this.Message = message;
                this.StartTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Changes only Message, leaving the running state and counters as they are.
        /// </summary>
        public void UpdateStatus(string message)
        {
            lock (this._padLock)
            {
                this.Message = message;
            }
        }

        /// <summary>
        /// Copies every field under one hold of the lock, so the DTO never mixes values from before
        /// and after a concurrent update.
        /// </summary>
        public SubServiceStateDto AsDto()
        {
            lock (this._padLock)
            {
                return new SubServiceStateDto()
                {
                    CurrentFailures = this.CurrentFailures,
                    LastFailure = this.LastFailure,
                    LastFailureReason = this.LastFailureReason,
                    LastSuccess = this.LastSuccess,
                    TotalFailures = this.TotalFailures,
                    TotalSuccesses = this.TotalSuccesses,
                    IsRunning = this.IsRunning,
                    StartTime = this.StartTime,
                    Message = this.Message,
                    IsEnabled = this.IsEnabled
                };

            }
        }
    }
}
