/*
 * Store-side employee gender, identified both by an int MasterId and by a Gid, tagged for
 * replication as EmployeeGender with validation allowed; its CloudRevTime is nullable.
 */
using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Dto.Employees
{
    [ReplicatedEntity(ReplicatedEntityType.EmployeeGender, 1, CanValidate = true)]
    public class StoreEmployeeGenderDto : Equ.MemberwiseEquatable<StoreEmployeeGenderDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }

        public string Name { get; set; }

        public bool IsCloudManaged { get; set; }
        public DateTime? CloudRevTime { get; set; }
    }
}
