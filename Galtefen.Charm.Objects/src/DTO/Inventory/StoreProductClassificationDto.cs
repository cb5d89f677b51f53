/*
 * Store-side product classification: a title plus a sequence of option values, each option
 * identified by MasterId and Gid, with the same cloud, audit and comment fields as categories;
 * replicated as ProductClassification.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.Dto.Inventory
{
    [ReplicatedEntity(ReplicatedEntityType.ProductClassification, 20)]
    public class StoreProductClassificationDto : Equ.MemberwiseEquatable<StoreProductClassificationDto>, IIdentifiedByMasterId, IIdentifiedByGid
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }

        public string Title { get; set; }

        public bool IsCloudManaged { get; set; }
        public DateTime? CloudRevTime { get; set; }

        /// <summary>
        /// Each option is one value of this classification.
        /// </summary>
        public IEnumerable<StoreProductClassificationOptionDto> Options { get; set; }

        /// <summary>
        /// Obsolete Guid audit ids; any use warns at build time, and the int MasterId fields beside
        /// them are the replacements the messages point to.
        /// </summary>
        [Obsolete("To be removed, Use ModifiedBy_MasterId")] public Guid? ModifiedBy { get; set; }
        public int? ModifiedByMasterId { get; set; }

        [Obsolete("To be removed, Use CreatedBy_MasterId")] public Guid? CreatedBy { get; set; }
        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }
        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }
    }

    /// <summary>
    /// Derives from MemberwiseEquatable, so two options with the same MasterId, Gid and Value are
    /// equal.
    /// </summary>
    public class StoreProductClassificationOptionDto : Equ.MemberwiseEquatable<StoreProductClassificationOptionDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public Guid Gid { get; set; }
        public string Value { get; set; }
    }
}
