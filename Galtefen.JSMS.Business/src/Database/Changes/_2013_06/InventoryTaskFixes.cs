/*
 * Rewrites viewCurrentProductInventory so that, per product and location, it totals posted
 * inventory log quantities and takes its last inventoried time from the latest timeCounted in
 * inventoryTaskDetail. Detail rows of completed tasks lacking a time are then filled from the
 * task's CompletedDate, and five columns are dropped from inventoryTaskDetail.
 */
using Migrator;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2013_06
{
    [Migration(2013, 06, 05, 9, 19)]
    public class InventoryTaskFixes : Migration
    {
        public override void Up()
        {
            // The id joins both keys as text, so product 12 at location 3 gets '12-3'. Pairs never
            // counted get a null lastTimeInventoried through the outer join.
            Database.ExecuteNonQuery(@"
ALTER VIEW [dbo].[viewCurrentProductInventory]
                     
                    AS
WITH LASTTAKEN(PRODUCTID, PRODUCTLOCATIONID, DATETAKEN) AS (
select product, productLocation, max(timeCounted) dateTaken
from inventoryTaskDetail
group by product, productLocation 
),
CURRENTI(ID, PRODUCTID, PRODUCTLOCATIONID, QTYONHAND, QTYONHANDRESERVED,QTYONORDER,QTYONORDERRESERVED,LASTMODIFIEDTIME) AS (
                   SELECT CAST(productId as Varchar(max)) + '-' + CAST(ProductlocationId AS VARCHAR(MAX)) AS id,
	             
          productID, 
	                       productLocationId,
	                       SUM(qtyOnHand)			AS qtyOnHand, 
	                       SUM(qtyOnHandReserved)	AS qtyOnHandReserved,
	                       SUM(qtyOnOrder)			AS qtyOnOrder, 
						 
  SUM(qtyOnOrderReserved)	AS qtyOnOrderReserved,
						   MAX(createdTime)			AS lastModifiedTime
						   
                    FROM	dbo.productInventoryLog
                    WHERE	posted=1
                    GROUP BY productID, productLocationId

)
SELECT id, C.productId, C.productLocationId, qtyOnHand, qtyOnHandReserved, qtyOnOrder, qtyOnOrderReserved, DATETAKEN AS lastTimeInventoried, lastModifiedTime
FROM CURRENTI C LEFT OUTER JOIN LASTTAKEN L ON C.PRODUCTID = L.PRODUCTID AND C.PRODUCTLOCATIONID = L
.PRODUCTLOCATIONID");

            // Only rows of tasks with status 4 whose TimeCounted is null are touched, so counts
            // that already have a time keep it.
            Database.ExecuteNonQuery(@"

update inventoryTaskDetail
set TimeCounted = inventoryTask.CompletedDate
from inventoryTask
join inventoryTaskDetail on inventoryTaskDetail.inventoryTask = inventoryTask.id
where inventoryTask.status = 4
and inventoryTaskDetail.TimeCounted is null");

            Database.ExecuteNonQuery(@"

alter table inventoryTaskDetail drop column dateTaken
alter table inventoryTaskDetail drop column qtyFinal
alter table inventoryTaskDetail drop column qtyFound
alter table inventoryTaskDetail drop column discrepancy
alter table inventoryTaskDetail drop column countChanged
");

        }

        public override void Down()
        {

        }
    }
}
