/*
 * Recreates a view of completed inventory task details whose isRecent flag disagrees with their
 * rank.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {

    [Migration(2018, 4, 23, 9, 7, 3)]
	public class viewTaskDetailsToFix : Migration
	{
		public override void Up()
		{
			// Details are ranked per product and location by newest completedDate, with higher id
			// breaking ties. A rank-1 row flagged 0 is returned, and so is a rank-2 row flagged 1.
			string sql = @"
IF OBJECT_ID('viewTaskDetailsToFix', 'V') IS NOT NULL
    DROP VIEW viewTaskDetailsToFix;

GO

create view viewTaskDetailsToFix
AS  
-- return inventoryTaskDetails that need updating
with X as (
select td.id, inventoryTask as inventoryTaskId,  isnull(isRecent,0) as isRecent,
	row_number() over (partition by product, productLocation order by completedDate desc, td.id desc) as rn
 from InventoryTaskDetail td
 join InventoryTask t     on t.id = td.inventoryTask
 where t.CompletedDate is not null
 )
 select * from X
  where (isnull(isRecent,0) = 0 and rn = 1)
  or (isnull(isRecent,0) = 1 and rn <> 1)
 



 GO";

			ScriptHelper.RunScript(Database, sql);


		}

		/// <summary>
		/// Down is empty, so the view remains after rollback.
		/// </summary>
		public override void Down()
		{
		}


	}

}
