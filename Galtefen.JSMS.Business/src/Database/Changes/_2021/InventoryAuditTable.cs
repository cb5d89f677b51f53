/*
 * Creates the InventoryAudit table, with foreign keys to a product location and to users acting as
 * audit manager, creator and modifier. It also creates an InventoryAuditLog table of timestamped
 * messages for each audit. It then extends InventoryTask with system totals, discrepancy totals, a
 * completion percentage, an optional link to an audit and a task number. Each table is created
 * before the foreign keys that point at it from the log and task tables.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	[Migration(2021, 04, 07, 05, 05, 05)]
	public class InventoryAuditTable : Migration
	{
		// Migration to add Audit Table

		public override void Down()
		{
		}

		public override void Up()
		{
			//InventoryAudit Table

			Database.AddTable("InventoryAudit",
				new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
				new Column("name", DbType.String, 1000),
				new Column("discrepancyLocationId", DbType.Int32),
				new Column("numberOfRunsPerLocation", DbType.Int32),
				new Column("canCountLocationMoreThanOnce", DbType.Boolean),
				new Column("auditManagerId", DbType.Int32),
				new Column("inventoryAuditStatus", DbType.Int32),
				new Column("dateStarted", DbType.Date, ColumnProperty.Null),
				new Column("dateCompleted", DbType.Date, ColumnProperty.Null),
				new Column("totalStylesInSystemAtStart", DbType.Int32),
				new Column("totalQtyInSystemAtStart", DbType.Int32),
				new Column("totalValueInSystemAtStart", DbType.Decimal),
				new Column("percentCompleted", DbType.Decimal, ColumnProperty.Null),
				new Column("averageCountTime", DbType.Decimal),
				new Column("numberOfRecounts", DbType.Int32),
				new Column("differencesAdjusted", DbType.Boolean, ColumnProperty.Null),
				new Column("totalQtyDiscrepancies", DbType.Int32, ColumnProperty.Null),
				new Column("totalValueDiscrepancies", DbType.Decimal, ColumnProperty.Null),
				new Column("wasBreached", DbType.Boolean),
				new Column("modifiedBy", DbType.Int32),
				new Column("modifiedTime", DbType.DateTime),
				new Column("createdBy", DbType.Int32),
				new Column("createdTime", DbType.DateTime),
				new Column("comments", DbType.String),
				new Column("version", DbType.Int32)
			);

			// discrepancyLocationId must match a productLocation id. The three user-type columns
			// below must each match an id in the user table.
			Database.AddForeignKey("FK_InventoryAudit_ProductLocation", "InventoryAudit", "discrepancyLocationId", "productLocation", "id");
			Database.AddForeignKey("FK_InventoryAudit_AuditManager", "InventoryAudit", "auditManagerId", "user", "id");
			Database.AddForeignKey("FK_InventoryAudit_CreatedBy", "InventoryAudit", "createdBy", "user", "id");
			Database.AddForeignKey("FK_InventoryAudit_ModifiedBy", "InventoryAudit", "modifiedBy", "user", "id");

			//Inventory Audit Log 
			Database.AddTable("InventoryAuditLog",
				new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
				new Column("inventoryAuditId", DbType.Int32),
				new Column("message", DbType.String, 2000),
				new Column("timeStamp", DbType.DateTime),
				new Column("version", DbType.Int32)
			);

			// Every log row must point at an existing audit, so an audit has to be inserted before
			// any of its log messages.
			Database.AddForeignKey("FK_InventoryLog_InventoryAudit", "InventoryAuditLog", "InventoryAuditId", "InventoryAudit", "id");


			//Inventory Task New fields
			Database.AddColumn("InventoryTask", "inventoryValuesUpdateTime", DbType.Int32, ColumnProperty.Null); //Smallest unit of time is seconds.
			// These totals are added without ColumnProperty.Null, unlike completedPercent and
			// inventoryAuditId, which are declared nullable explicitly.
			Database.AddColumn("InventoryTask", "totalStylesInSystem", DbType.Int32);
			Database.AddColumn("InventoryTask", "totalQtyInSystem", DbType.Int32);
			Database.AddColumn("InventoryTask", "totalValueInSystem", DbType.Decimal);
			Database.AddColumn("InventoryTask", "completedPercent", DbType.Decimal, ColumnProperty.Null);
			Database.AddColumn("InventoryTask", "totalQtyDiscrepancies", DbType.Int32);
			Database.AddColumn("InventoryTask", "totalValueDiscrepancies", DbType.Decimal);
			
			// Nullable so that tasks belonging to no audit stay valid, including every row that
			// existed before this migration.
			Database.AddColumn("InventoryTask", "inventoryAuditId", DbType.Int32, ColumnProperty.Null);

			// Because the column is NOT NULL, the default of 1 (the last argument) fills it on
			// every existing task. The earlier 1 is the size argument, which comes before the
			// property.
			Database.AddColumn("InventoryTask", "taskNumber", DbType.Int32,1, ColumnProperty.NotNull,1) ;

			// Added last, once both the InventoryAudit table and the inventoryAuditId column
			// exist.
			Database.AddForeignKey("FK_InventoryTask_InventoryAudit", "InventoryTask", "InventoryAuditId", "InventoryAudit", "id");
		}
	}
}
