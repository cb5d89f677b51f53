/*
 * Schema migration that links each ProductInventoryAdjustment row to an inventoryTask row through
 * a new inventoryTaskId column and foreign key. Down is empty, so a rollback leaves both the
 * column and the key in place.
 */
using System;
using System.Data;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	[Migration(2021,4,27,13,41,00)]
	public class Apr_InventoryTaskAdjustment : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			Database.AddColumn("ProductInventoryAdjustment", "inventoryTaskId", DbType.Int32);
			Database.AddForeignKey("FK_InventoryAdjustmentInventoryTask", "ProductInventoryAdjustment", "inventoryTaskId", "inventoryTask", "id");

		}
	}
}
