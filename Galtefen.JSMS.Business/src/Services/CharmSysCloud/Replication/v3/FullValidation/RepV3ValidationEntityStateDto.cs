using System;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation
{
    /// <summary>
    /// Where the validation of one entity type of a job stands: the checkpoint reached, the counts
    /// of matched, created, updated and deleted entities, the sequence range and times, and the
    /// errors. Id is the RepV3ValidationJobEntity row it is kept in.
    /// </summary>
    public class RepV3ValidationEntityStateDto
    {
        public int Id { get; set; }
        public ReplicatedEntityType EntityType { get; set; }
        public string EntityTypeName { get; set; }
        public int Checkpoint { get; set; }
        public DateTime? StartedAt { get; set; }
        public int? StartSequence { get; set; }
        public DateTime? EndedAt { get; set; }
        public int? EndSequence { get; set; }
        public int Matched { get; set; }
        public int Created { get; set; }
        public int Updated { get; set; }
        public int Deleted { get; set; }
        public int TotalEntities { get; set; }
        public DateTime? FirstErroredAt { get; set; }
        public DateTime? LastErroredAt { get; set; }
        public int ConsecutiveErrors { get; set; }
        public string ErrorMessage { get; set; }
    }
}
