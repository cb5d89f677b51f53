/*
 * Tracks the counters, sequence numbers and error state of one replication run and reports them to
 * the cloud through the injected client. ReportStartToCloud announces the job, and
 * ReportProgressToCloud sends a snapshot of the current field values built by AsJobProgressDto.
 */
namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3 {
    using System;
    using Galtefen.Charm.Replication.v3;
    using System.Threading.Tasks;
    using System.Threading;
    using Galtefen.CharmSysCloud.Client;

    public class ReplicationRunStatus {

        private CharmSysCloudClient _client;

        public int EntitiesUpdated { get; set; }
        public int EntitiesCreated { get; set; }
        public int EntitiesDeleted { get; set; }
        public int EntitiesMatched { get; set; }

        public int InitialCloudSeq{get;set;}
        public int InitialLocalSeq{get;set;}

        public int LastUpdatedSequence { get; set; }

        /// <summary>
        /// A new Guid is created for each instance, and both cloud calls send this same value.
        /// </summary>
        public Guid JobGid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Uses local time rather than UTC, and no DTO built here includes it.
        /// </summary>
        public DateTime RunStartTime { get; set; } = DateTime.Now;

        public bool Error{get;set;}
        public string ErrorMessage{get;set;}
        public bool Finished{get;set;}

        public ReplicationRunStatus(CharmSysCloudClient client) {
            _client = client;
        }

        public override string ToString() {
            // For example, sequence 7, cloud 3, local 10, U=2, C=1, D=0, M=4 gives
            // "LastUpdatedSequence = 7 (3->10) U=2 C=1 D=0 M=4".
            return $"LastUpdatedSequence = {this.LastUpdatedSequence} ({this.InitialCloudSeq}->{this.InitialLocalSeq}) U={this.EntitiesUpdated} C={this.EntitiesCreated} D={this.EntitiesDeleted} M={this.EntitiesMatched}";
        }

        /// <summary>
        /// LastUpdatedSequence becomes LastSuccessfulSequence in the DTO, and RunStartTime and both
        /// initial sequences are left out.
        /// </summary>
        public Galtefen.Charm.Objects.Replication.ReplicationV3JobDto AsJobProgressDto() {
            return new Galtefen.Charm.Objects.Replication.ReplicationV3JobDto() {
                JobGid = this.JobGid,
                EntitiesCreated = this.EntitiesCreated,
                EntitiesUpdated = this.EntitiesUpdated,
                EntitiesDeleted = this.EntitiesDeleted,
                EntitiesMatched = this.EntitiesMatched,
                LastSuccessfulSequence = this.LastUpdatedSequence,
                Error = this.Error,
                ErrorMessage = this.ErrorMessage,
                Finished = this.Finished,
            };
        }


        public async Task ReportStartToCloud(CancellationToken token) {
            // The local sequence captured at the start is sent as the job's target sequence.
            await _client.StoreData.ReplicationV3.Store2Cloud.BeginJob(new Galtefen.Charm.Objects.Replication.ReplicationV3JobStartDto(){
                JobGid = JobGid,
                TargetSequence = InitialLocalSeq,
            },token);
        }

        public async Task ReportProgressToCloud(CancellationToken token) {
            // Sends the values as they are at the moment of the call.
            await _client.StoreData.ReplicationV3.Store2Cloud.UpdateJob(this.AsJobProgressDto(),token);
        }

    }
}
