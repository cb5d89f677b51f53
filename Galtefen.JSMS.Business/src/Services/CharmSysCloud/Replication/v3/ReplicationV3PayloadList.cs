/*
 * Holds replication data payloads and totals their weight by summing each payload type's WeightOf;
 * an empty list weighs 0.
 */
using Galtefen.Charm.Objects.Replication;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3
{
    public class ReplicationV3PayloadList : List<ReplicationV3DataPayloadDto>
    {
    

        public int TotalWeight() => this.Sum(x => x.Type.WeightOf());

        
    }
}
