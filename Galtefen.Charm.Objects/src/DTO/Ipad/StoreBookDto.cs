/*
 * Describes a book that holds a collection of sheets, each of which holds its own grid items. It
 * also carries cloud-management state, audit fields and comments. It is marked for replication as
 * the Book entity type with 500 passed to the attribute, and it compares by member values through
 * MemberwiseEquatable.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Ipad
{
    [ReplicatedEntity(ReplicatedEntityType.Book, 500)]
    public class StoreBookDto : MemberwiseEquatable<StoreBookDto>, IIdentifiedByMasterId, IIdentifiedByGid, ICloudManagedRootEntity
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }
        public bool IsCloudManaged { get; set; }
        public DateTime? CloudRevTime { get; set; }
        public string Title { get; set; }
        public string Code { get; set; }
        public IEnumerable<StoreSheetDto> Sheets { get; set; }

        /// <summary>
        /// Both Guid user links are obsolete; the nullable int master id properties beside them
        /// carry the same references.
        /// </summary>
        [Obsolete("To be removed, Use ModifiedBy_MasterId")]
        public Guid? ModifiedBy { get; set; }
        public int? ModifiedByMasterId { get; set; }

        [Obsolete("To be removed, Use CreatedBy_MasterId")]
        public Guid? CreatedBy { get; set; }
        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }
        public string Comments { get; set; }
    }
}
