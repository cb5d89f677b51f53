/*
 * Redefines viewCurrentProductInventory so only posted log rows are summed. Each product/location
 * row also reports whether a task with an assigned user and a status other than 4 covers it, the
 * days since its last status-4 count, the product cost and the latest CompletedDate among type 1
 * tasks. Four CTEs each group by product and location: LASTTAKEN, ASSIGNED and MANUAL over
 * inventoryTaskDetail joined to inventoryTask, and CURRENTI over the log. Down is empty.
 */
using Migrator.Framework;
using System;

namespace Galtefen.JSMS.Business.Database.Changes._2023_08
{
    [Migration(year: 2023, month: 8, day: 2, hour: 20, minute: 46, second: 00)]
    public class AlterViewCurrentProduct : global::Migrator.Framework.Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            // IsAssigned is 1 when ASSIGNED has a matching pair and 0 otherwise. daysSinceCount
            // counts day boundaries from the last status-4 count to now. With no such count,
            // ISNULL substitutes 1960-01-01, so never-counted pairs get a very large number rather
            // than null. MANUAL filters only on Type and ignores status. The inner join on Product
            // drops any log pair whose productId has no Product row.
            base.Database.ExecuteNonQuery(
            @"

ALTER VIEW [dbo].[viewCurrentProductInventory]                     

AS
WITH LASTTAKEN(PRODUCTID, PRODUCTLOCATIONID, DATETAKEN) AS (
    select product, productLocation, max(timeCounted) dateTaken
	--, max(it.CompletedDate) LastManualInventory			
    from inventoryTaskDetail itd
    join inventoryTask it on it.id = itd.inventoryTask
    where it.status = 4
    group by product, productLocation 
),
 ASSIGNED(productid, productlocationid) AS (
    select product, productLocation
    from inventoryTaskDetail itd
    join inventoryTask it on it.id = itd.inventoryTask
    where it.status <> 4 and it.assignedUser is not null
    group by product, productLocation 
  ),
  MANUAL(productid, productlocationid, LASTMANUALINVENTORY) AS (
	select product, productLocation, max(it.CompletedDate) LastManualInventory	
	from inventoryTaskDetail itd
	join inventoryTask it on it.id = itd.inventoryTask
	where it.Type = 1
	group by product, productLocation
  ),
 CURRENTI(ID, PRODUCTID, PRODUCTLOCATIONID, QTYONHAND, QTYONHANDRESERVED,QTYONORDER,QTYONORDERRESERVED,LASTMODIFIEDTIME) AS (
SELECT 
    CAST(productId as Varchar(max)) + '-' + CAST(ProductlocationId AS VARCHAR(MAX)) AS id,               
    productID, 
    productLocationId,
    SUM(qtyOnHand)          AS qtyOnHand, 
    SUM(qtyOnHandReserved)  AS qtyOnHandReserved,
    SUM(qtyOnOrder)         AS qtyOnOrder, 
    SUM(qtyOnOrderReserved) AS qtyOnOrderReserved,
    MAX(createdTime)            AS lastModifiedTime                        
FROM    dbo.productInventoryLog
WHERE posted=1
GROUP BY productID, productLocationId

)

SELECT 
	C.id
	,C.productId
	,C.productLocationId
	,qtyOnHand
	,qtyOnHandReserved
	,qtyOnOrder
	,qtyOnOrderReserved
	,DATETAKEN  AS lastTimeInventoried
	,lastModifiedTime
	,CASE WHEN A.productid IS NULL THEN 0 ELSE 1 END  as IsAssigned
	,datediff(d, ISNULL(DATETAKEN, '1960-01-01'), getdate()) as daysSinceCount
	,P.cost	
	,M.LASTMANUALINVENTORY As LastManualInventory
FROM CURRENTI C 
LEFT OUTER JOIN LASTTAKEN L ON C.PRODUCTID = L.PRODUCTID AND C.PRODUCTLOCATIONID = L.PRODUCTLOCATIONID
LEFT OUTER JOIN ASSIGNED A ON C.PRODUCTID = A.PRODUCTID AND C.PRODUCTLOCATIONID = A.PRODUCTLOCATIONID
LEFT JOIN MANUAL M ON C.PRODUCTID = M.PRODUCTID AND C.PRODUCTLOCATIONID = M.PRODUCTLOCATIONID
INNER JOIN Product  P ON C.productId = P.id


            ");
        }
    }
}
