/*
 * Redefines viewCurrentProductInventory again, keeping the CTEs, joins and columns of the 08-02
 * definition and adding the product's styleNumber and its title exposed as productName. ALTER VIEW
 * replaces the whole definition, so every earlier column has to be restated or it would vanish
 * from the view. Up runs the statement, and Down is empty, so the added columns stay after a
 * rollback.
 */
using Migrator.Framework;
using System;

namespace Galtefen.JSMS.Business.Database.Changes._2023_08
{
    [Migration(year: 2023, month: 8, day: 8, hour: 17, minute: 36, second: 00)]
    public class AddColumsToViewCurrentProduct : global::Migrator.Framework.Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            // Both new columns come from the Product row that the inner join already requires, so
            // adding them changes no row counts, and only pairs with a Product row appear.
            // LASTTAKEN still uses status 4 tasks, ASSIGNED uses other statuses with a user, and
            // MANUAL uses type 1 tasks. daysSinceCount still falls back to 1960-01-01 when no
            // count exists.
            base.Database.ExecuteNonQuery(
            @"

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
