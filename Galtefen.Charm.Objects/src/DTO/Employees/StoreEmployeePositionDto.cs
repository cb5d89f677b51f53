/*
 * Store-side employee position, identified both by an int MasterId and by a Gid, tagged for
 * replication as EmployeePosition with validation allowed; its CloudRevTime is nullable.
 */
using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Dto.Employees
{
    [ReplicatedEntity(ReplicatedEntityType.EmployeePosition, 1, CanValidate = true)]
    public class StoreEmployeePositionDto : Equ.MemberwiseEquatable<StoreEmployeePositionDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }

        public string Name { get; set; }

        public bool IsCloudManaged { get; set; }
        public DateTime? CloudRevTime { get; set; }
    }
}
