/*
 * Holds one inventory audit as settable properties with no logic of its own: run settings, a
 * status, start and completion times, figures taken at start, progress and discrepancy totals, and
 * its log entries as nested StoreInventoryAuditLogDto items. Related records are referenced by
 * nullable int master ids, not object references, so null means no link is set.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Inventory
{
    [ReplicatedEntity(ReplicatedEntityType.InventoryAudit,20,CanValidate =true)]
    public class StoreInventoryAuditDto : MemberwiseEquatable<StoreInventoryAuditDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public string Name { get; set; }

        public int? DiscrepancyLocationMasterId { get; set; }

        public int NumberOfRunsPerLocation { get; set; }

        public bool CanCountLocationMoreThanOnce { get; set; }

        public int? AuditManagerMasterId { get; set; }

        public InventoryAuditStatus InventoryAuditStatus { get; set; }

        public DateTime? DateStarted { get; set; }

        public DateTime? DateCompleted { get; set; }

        public int TotalStylesInSystemAtStart { get; set; }

        public int TotalQtyInSystemAtStart { get; set; }

        /// <summary>
        /// Quantities are int while money totals like this one are decimal, so values keep exact
        /// fractional amounts.
        /// </summary>
        public decimal TotalValueInSystemAtStart { get; set; }

        public decimal PercentCompleted { get; set; }

        public decimal AverageCountTime { get; set; }

        public int NumberOfRecounts { get; set; }

        public bool DifferencesAdjusted { get; set; }

        public int TotalQtyDiscrepancies { get; set; }

        public decimal TotalValueDiscrepancies { get; set; }

        public bool WasBreached { get; set; }

        /// <summary>
        /// There is no initializer, so this stays null until assigned; check before enumerating.
        /// </summary>
        public IEnumerable<StoreInventoryAuditLogDto> LogEntries { get; set; }

        public int? ModifiedByMasterId { get; set; }

        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }
    }
}
