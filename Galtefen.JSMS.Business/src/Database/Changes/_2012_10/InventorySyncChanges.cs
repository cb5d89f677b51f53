/*
 * Replaces the definition of viewCurrentProductInventory, so the view must already exist for ALTER
 * VIEW to succeed.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2012_10
{
    [Migration(2012, 10, 16, 14, 1, 11)]
    public class InventorySyncChanges : Migration
    {
        public override void Up()
        {
            // LASTTAKEN takes the latest dateTaken per product and location from
            // inventoryTaskDetail. CURRENTI sums only posted productInventoryLog rows per pair and
            // builds a text id, so product 12 at location 3 gives '12-3'. The LEFT OUTER JOIN
            // keeps pairs that were never counted, with a NULL lastTimeInventoried, while a pair
            // with no posted log rows does not appear at all.
            this.Database.ExecuteNonQuery(@"
ALTER VIEW [dbo].[viewCurrentProductInventory]
                     
                    AS
WITH LASTTAKEN(PRODUCTID, PRODUCTLOCATIONID, DATETAKEN) AS (
select product, productLocation, max(dateTaken) dateTaken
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
FROM CURRENTI C LEFT OUTER JOIN LASTTAKEN L ON C.PRODUCTID = L.PRODUCTID AND C.PRODUCTLOCATIONID = L.PRODUCTLOCATIONID
 
");
        }

        public override void Down()
        {
        }
    }
}
