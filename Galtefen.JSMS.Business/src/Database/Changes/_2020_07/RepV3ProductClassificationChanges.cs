/*
 * Swaps ProductClassification's fromCloud column for IsCloudManaged and adds audit columns. It
 * then attaches replication triggers, so that changes to classifications and to their options are
 * reported as ProductClassification.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 7, 29, 11, 5, 1)]
    public class RepV3ProductClassificationChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.RemoveColumn("ProductClassification", "fromCloud");
            Database.AddColumn("ProductClassification", "IsCloudManaged", DbType.Boolean);

            // modifiedBy and createdBy are Int32 and the times are DateTime. comments is a String
            // with no size given.
            Database.AddColumn("ProductClassification", new Column("modifiedBy", DbType.Int32));
            Database.AddColumn("ProductClassification", new Column("modifiedTime", DbType.DateTime));
            Database.AddColumn("ProductClassification", new Column("createdBy", DbType.Int32));
            Database.AddColumn("ProductClassification", new Column("createdTime", DbType.DateTime));
            Database.AddColumn("ProductClassification", new Column("comments", DbType.String));

            RepV3MigrationHelper.AddReplicationTrigger(Database, "ProductClassification", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.ProductClassification, true);
            // Options lead to their classification through productClassificationId.
            RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductClassificationOption", "productClassificationId", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.ProductClassification);
        }
    }
    
    
}
