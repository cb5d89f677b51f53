/*
 * Prepares Product for replication. It adds isCloudManaged and renames CloudModifiedTime to
 * cloudRevTime. It then adds a trigger on Product and on six child tables, each of which points to
 * its product through its own column.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 9, 21, 10, 50, 1)]
    public class RepV3ProductChanges : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("Product", "isCloudManaged", DbType.Boolean);
            // A rename keeps the values already stored, unlike dropping the column and adding a
            // new one.
            Database.RenameColumn("Product", "CloudModifiedTime", "cloudRevTime");
            // The Product trigger is added before the child-table triggers that also report
            // changes as Product.
            RepV3MigrationHelper.AddReplicationTrigger(Database, "Product", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Product, true);

            // Each child table passes the column that points to Product. These names differ from
            // table to table (ProductId, products, relatedProducts, suggestedProducts, productId,
            // product), so a wrong name here attaches the trigger to the wrong column.
            RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductProductAttributeOption", "ProductId", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Product);
            RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductProductCategory", "products", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Product);
            RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductRelatedProducts", "relatedProducts", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Product);
            RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductSuggestedProducts", "suggestedProducts", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Product);
            RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductClassificationValue", "productId", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Product);
            RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductKitMember", "product", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Product);

        }
    }
}
