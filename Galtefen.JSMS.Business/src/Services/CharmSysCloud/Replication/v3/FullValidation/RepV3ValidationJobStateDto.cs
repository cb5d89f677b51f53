/*
 * A detached, in-memory snapshot of one validation job, passed back and forth between the runner
 * and the repository. The repository builds it from the stored job and writes it back through
 * UpdateFromState. Entity states are keyed by replicated entity type, so a job holds at most one
 * state per type.
 */
using Medallion.Threading.SqlServer;
using NLog;
using Galtefen.CharmSysCloud.Client;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Model.Replication.v3;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.SystemValues;
using System;
using System.Collections.Concurrent;
using Galtefen.CharmSysCloud.Dto.StoreApi;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation
{
    public class RepV3ValidationJobStateDto
    {
        public int Id { get; set; }
        public ConcurrentDictionary<ReplicatedEntityType, RepV3ValidationEntityStateDto> EntityJobStates { get; set; }

        public RepV3ValidationJobStatus Status { get; set; }

        public DateTime? StartedAt { get; set; }

        public DateTime? EndedAt { get; set; }

        public int? StartSequence { get; set; }
        public int? EndSequence { get; set; }

    }





}
