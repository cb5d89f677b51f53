/*
 * Redefines viewCurrentProductInventory, so the view must already exist for ALTER VIEW to run. The
 * view sums posted inventory log rows per product and location, then adds count, assignment and
 * manual-inventory data along with product cost, style number and title.
 */
using System;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_10
{
    [Migration(2023, 10, 23, 16, 56, 00)]
    public class AlterviewCurrentProductInventory : Migration
    {
        public override void Down()
        {
          
        }

        public override void Up()
        {
            // LASTTAKEN, ASSIGNED and MANUAL are each grouped by product and location, so each
            // left join matches at most once and the view keeps one row per CURRENTI pair. The id
            // joins the two keys with a dash, so product 12 at location 3 becomes '12-3'. A pair
            // that was never counted has a null DATETAKEN, and daysSinceCount then counts from
            // 1960-01-01, which gives a very large number instead of null. The inner join on
            // Product drops any pair whose product row is missing.
            Database.ExecuteNonQuery(@"

ALTER VIEW [dbo].[viewCurrentProductInventory]                       
  
AS  
WITH LASTTAKEN(PRODUCTID, PRODUCTLOCATIONID, DATETAKEN) AS (  
    select product, productLocation, max(timeCounted) dateTaken   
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
 ,P.styleNumber
 ,P.title As productName
FROM CURRENTI C   
LEFT OUTER JOIN LASTTAKEN L ON C.PRODUCTID = L.PRODUCTID AND C.PRODUCTLOCATIONID = L.PRODUCTLOCATIONID  
LEFT OUTER JOIN ASSIGNED A ON C.PRODUCTID = A.PRODUCTID AND C.PRODUCTLOCATIONID = A.PRODUCTLOCATIONID  
LEFT JOIN MANUAL M ON C.PRODUCTID = M.PRODUCTID AND C.PRODUCTLOCATIONID = M.PRODUCTLOCATIONID  
INNER JOIN Product  P ON C.productId = P.id  


            ");
        }
    }
}
