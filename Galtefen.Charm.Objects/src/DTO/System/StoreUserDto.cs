/*
 * Carries one store user as a replication DTO. MemberwiseEquatable supplies equality over every
 * property listed, including the password and audit fields.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.System
{
    /// <summary>
    /// A store user as replicated to the cloud. Groups travel by master id (v3) or by gid (v2).
    /// </summary>
    [ReplicatedEntity(ReplicatedEntityType.CharmStoreUser)]
    public class StoreUserDto : MemberwiseEquatable<StoreUserDto>, IStoreUser, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public bool InActive { get; set; }
        public string UserCode { get; set; }
        public string CompanyIdNumber { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Arrays count as sequences in MemberwiseEquatable, so they are compared element by
        /// element and left out of the hash code.
        /// </summary>
        public int[] GroupMasterIds { get; set; }
        public Guid[] GroupGids { get; set; }
        /// <summary>
        /// Audit authors come both as Guids and as nullable master ids, and equality compares all
        /// four.
        /// </summary>
        public Guid CreatedBy { get; set; }
        public Guid ModifiedBy { get; set; }
        public int? CreatedByMasterId { get; set; }
        public int? ModifiedByMasterId { get; set; }
        public DateTime? CreatedTime { get; set; }
        public DateTime? ModifiedTime { get; set; }
    }
}
