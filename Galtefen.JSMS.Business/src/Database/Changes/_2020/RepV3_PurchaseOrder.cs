/*
 * Registers PurchaseOrder for replication along with its PurchaseOrderDetail and
 * PurchaseOrderLogEntry child tables, then drops five PurchaseOrder columns, among them ackFile
 * and ModelVersion.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 11, 16, 45, 0)]
	public class RepV3_PurchaseOrder : Migration{
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "PurchaseOrder", ReplicatedEntityType.PurchaseOrder);
			// The two child tables use different link columns, purchaseOrder and purchaseOrderId,
			// passed as the helper's third argument.
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "PurchaseOrderDetail", "purchaseOrder", ReplicatedEntityType.PurchaseOrder);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "PurchaseOrderLogEntry", "purchaseOrderId", ReplicatedEntityType.PurchaseOrder);
			Database.RemoveColumn("PurchaseOrder", "replicatedTime");
			Database.RemoveColumn("PurchaseOrder", "ackFile");
			Database.RemoveColumn("PurchaseOrder", "ModelVersion");
			Database.RemoveColumn("PurchaseOrder", "REv");
			Database.RemoveColumn("PurchaseOrder", "REvTime");
		}
		public override void Down() {
		}
	}
}
