/*
 * Reports the size of one database table: schema and table name, row count as a long, and total,
 * used and unused space as decimal megabytes. The three space figures are stored separately; the
 * class does not derive unused space from total minus used.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.Database
{
    [ReplicatedEntity(ReplicatedEntityType.DatabaseTableSize, 1)]
    public class StoreDatabaseTableSizeDto : MemberwiseEquatable<StoreDatabaseTableSizeDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public string TableName { get; set; }

        public string SchemaName { get; set; }

        public long Rows { get; set; }

        public decimal TotalSpaceMb { get; set; }

        public decimal UsedSpaceMb { get; set; }

        public decimal UnusedSpaceMb { get; set; }

    }
}
