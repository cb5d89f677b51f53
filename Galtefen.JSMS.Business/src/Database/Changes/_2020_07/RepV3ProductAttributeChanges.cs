/*
 * Replaces ProductAttribute's ReplicatedTime column with IsCloudManaged. It then adds replication
 * triggers, so that changes to ProductAttribute, or to its options through productAttributeId, are
 * recorded under the ProductAttribute entity type.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 7, 29, 11, 5, 0)]
    public class RepV3ProductAttributeChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.RemoveColumn("ProductAttribute", "ReplicatedTime");
            Database.AddColumn("ProductAttribute", "IsCloudManaged", DbType.Boolean);
            RepV3MigrationHelper.AddReplicationTrigger(Database, "ProductAttribute", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.ProductAttribute, true);
            RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductAttributeOption", "productAttributeId", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.ProductAttribute);
        }
    }
}
