/*
 * Replaces the definition of the SQL Server view viewCurrentProductInventory. The new view gives
 * one row per product and location, combining summed quantities from productInventoryLog with the
 * latest timeCounted from inventoryTaskDetail. Up issues a single ALTER VIEW, and Down is empty,
 * so rolling back leaves the new definition in place.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_07
{
    [Migration(year: 2023, month: 7, day: 13, hour: 16, minute: 28, second: 00)]
    public class UpdViewCurrentProductInventory : global::Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // The id column joins productId and productLocationId with a hyphen, so product 12 at
            // location 3 gives '12-3'. The posted filter is commented out, so unposted log rows
            // count in every sum. The left join keeps pairs that were never counted, with a null
            // lastTimeInventoried, while pairs that appear only in inventoryTaskDetail produce no
            // row.
            base.Database.ExecuteNonQuery(
            @"

ALTER VIEW [dbo].[viewCurrentProductInventory]                     
AS
WITH LASTTAKEN(PRODUCTID, PRODUCTLOCATIONID, DATETAKEN) AS (
	select product, productLocation, max(timeCounted) dateTaken
	from inventoryTaskDetail
	group by product, productLocation 
),
CURRENTI(ID, PRODUCTID, PRODUCTLOCATIONID, QTYONHAND, QTYONHANDRESERVED,QTYONORDER,QTYONORDERRESERVED,LASTMODIFIEDTIME) AS (
SELECT 
	CAST(productId as Varchar(max)) + '-' + CAST(ProductlocationId AS VARCHAR(MAX)) AS id,	             
	productID, 
	productLocationId,
	SUM(qtyOnHand)			AS qtyOnHand, 
	SUM(qtyOnHandReserved)	AS qtyOnHandReserved,
	SUM(qtyOnOrder)			AS qtyOnOrder, 
	SUM(qtyOnOrderReserved)	AS qtyOnOrderReserved,
	MAX(createdTime)			AS lastModifiedTime						   
FROM	dbo.productInventoryLog
--WHERE	posted=1
GROUP BY productID, productLocationId

)
SELECT id, C.productId, C.productLocationId, qtyOnHand, qtyOnHandReserved, qtyOnOrder, qtyOnOrderReserved, DATETAKEN AS lastTimeInventoried, lastModifiedTime
FROM CURRENTI C 
LEFT OUTER JOIN LASTTAKEN L ON C.PRODUCTID = L.PRODUCTID AND C.PRODUCTLOCATIONID = L.PRODUCTLOCATIONID

            ");
        }
    }
}
