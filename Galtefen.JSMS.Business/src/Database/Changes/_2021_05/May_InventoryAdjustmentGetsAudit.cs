/*
 * Links ProductInventoryAdjustment to InventoryAudit through a new inventoryAuditId column and
 * foreign key, beside the existing inventoryTaskId link.
 */
using System;
using System.Data;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_05
{	
	[Migration(2021,05,20,19,51,01)]
	public class May_InventoryAdjustmentGetsAudit : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			Database.AddColumn("ProductInventoryAdjustment", "inventoryAuditId", DbType.Int32);
			
			// Relies on the InventoryAudit table, which InventoryAuditTable creates under an
			// earlier version stamp.
			Database.AddForeignKey("FK_ProductInventoryAdjustmentAudit", "ProductInventoryAdjustment", "inventoryAuditId", "InventoryAudit", "id");
		}
	}
}
