/*
 * Describes a store product location as settable properties, exposed through IStoreProductLocation
 * and tagged as a validatable replicated ProductLocation entity. It carries obsolete Guid audit
 * references beside int MasterId ones; both are nullable and set separately, so nothing here keeps
 * them in step.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	[ReplicatedEntity (ReplicatedEntityType.ProductLocation,  1, CanValidate = true)]
	public class StoreProductLocationDto : MemberwiseEquatable<StoreProductLocationDto>, IStoreProductLocation, IIdentifiedByMasterId {
		public Guid Gid { get; set; }

		public int MasterId { get; set; }

		public string Descrip { get; set; }

		public bool WebInventory { get; set; }

		public bool ReturnBin { get; set; }

		public int SortOrder { get; set; }

		public bool IsSellable { get; set; }

		public int BatchPullPriority { get; set; }

		public bool IsDisplay { get; set; }

        public bool IsDiscrepancies { get; set; }

        public bool IsDamaged { get; set; }

        /// <summary>
        /// Each goal count is paired with a day count; all four are plain ints with no check, so
        /// zero or negative values pass through unchanged.
        /// </summary>
        public int GoalCycleCounts { get; set; }
        public int GoalCycleCountDays { get; set; }

        public int GoalFullCounts { get; set; }
        public int GoalFullCountDays { get; set; }

        /// <summary>
        /// Any read or write of this property raises an obsolete warning at compile time.
        /// </summary>
        [Obsolete ("To be removed, Use ModifiedBy_MasterId")]
		public Guid? ModifiedBy { get; set; }

		public int? ModifiedByMasterId { get; set; }

		[Obsolete ("To be removed, Use CreatedBy_MasterId")]
		public Guid? CreatedBy { get; set; }

		public int? CreatedByMasterId { get; set; }

		public DateTime? ModifiedTime { get; set; }

		public DateTime? CreatedTime { get; set; }

		public string Comments { get; set; }
	}
}
