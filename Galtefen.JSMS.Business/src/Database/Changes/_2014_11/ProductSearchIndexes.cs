/*
 * Rebuilds three indexes, two on ProductInventoryLog and one on Product. Each is dropped first
 * when sysindexes already has an index of that name, so the create that follows does not fail on a
 * duplicate name.
 */
using System.Linq;
using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_11
{
	[Migration (2014, 12, 7, 10, 34, 00)]
	public class ProductSearchIndexes : Migration
	{
		public override void Up()
		{
			Database.ExecuteNonQuery("if exists(select * from sysindexes where name = 'ix_ProductInventoryLog_ProductIdPosted')\r\n\tdrop index productInventoryLog.ix_ProductInventoryLog_ProductIdPosted");
			// This index is keyed on productId then posted and includes the four quantity columns.
			// That fits the per-product sums over posted rows taken by the inventory views and by
			// spGetInventoryLevelsForDay.
			Database.ExecuteNonQuery(@"
create nonclustered index ix_ProductInventoryLog_ProductIdPosted
ON [dbo].[ProductInventoryLog] (productId,[posted])
INCLUDE ([qtyOnHand],[qtyOnHandReserved],[qtyOnOrder],[qtyOnOrderReserved])");


Database.ExecuteNonQuery("if exists(select * from sysindexes where name = 'IX_ProductInventoryLog_Posted')\r\n\tdrop index productInventoryLog.IX_ProductInventoryLog_Posted");
			Database.ExecuteNonQuery(@"CREATE NONCLUSTERED INDEX IX_ProductInventoryLog_Posted
ON [dbo].[ProductInventoryLog] ([posted])
INCLUDE ([productId],[qtyOnHand],[qtyOnHandReserved],[qtyOnOrder],[qtyOnOrderReserved])");


			Database.ExecuteNonQuery("if exists (select * from sysindexes where name = 'ix_Product_LastMatchSuccess')\r\n\tdrop index Product.IX_Product_LastMatchSuccess");

			Database.ExecuteNonQuery(@"CREATE NONCLUSTERED INDEX [IX_Product_LastMatchSuccess]
ON [dbo].[Product] ([LastMatchSuccess])
INCLUDE ([id],[vendor])");
		}

		public override void Down()
		{
			
		}

	
	}
}
