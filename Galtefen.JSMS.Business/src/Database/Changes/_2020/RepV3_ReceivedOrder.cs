/*
 * Registers ReceivedOrder and ReceivedOrderDetail for replication and drops six old columns from
 * ReceivedOrder. It then adds three string columns and creates a ReceivedOrderLogEntry table tied
 * back to ReceivedOrder by a foreign key.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 11, 16, 45, 1)]
	public class RepV3_ReceivedOrder : Migration{
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "ReceivedOrder", ReplicatedEntityType.ReceivedOrder);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ReceivedOrderDetail", "receivedOrderId", ReplicatedEntityType.ReceivedOrder);
			Database.RemoveColumn("ReceivedOrder", "ModelVersion");
			Database.RemoveColumn("ReceivedOrder", "ediFileComment");
			Database.RemoveColumn("ReceivedOrder", "ediFile");
			Database.RemoveColumn("ReceivedOrder", "replicatedTime");
			Database.RemoveColumn("ReceivedOrder", "Rev");
			Database.RemoveColumn("ReceivedOrder", "REvTime");

			// The fourth argument, 600, is the column size, so each of these strings holds up to
			// 600 characters.
			Database.AddColumn("ReceivedOrder", "name", DbType.String, 600);
			Database.AddColumn("ReceivedOrder", "boxBarcodeNumber", DbType.String, 600);
			Database.AddColumn("ReceivedOrder", "shippingTrackingNumber", DbType.String, 600);

			// The log table gets an identity primary key, a version, a gid, a timestamp and a
			// 600-character message. No replication trigger is added for it here.
			Database.AddTable(
			   "ReceivedOrderLogEntry",
			   new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
				new Column("version", DbType.Int32),
				new Column("gid", DbType.Guid),
				   new Column("timeStamp", DbType.DateTime),
				   new Column("message", DbType.String, 600),
				   new Column("receivedOrderId", DbType.Int32)
		   );
			// The constraint needs the table and its receivedOrderId column from AddTable, so it
			// must run after it.
			Database.AddForeignKey("FK_ReceivedOrderLog_PO", "ReceivedOrderLogEntry", "receivedOrderId", "ReceivedOrder", "id");
		}

		public override void Down() {
		}
		
	}
}
