/*
 * Creates RolledUpInventory, which holds the posted quantity totals for each product and location.
 * A trigger on ProductInventoryLog keeps it current, the table is filled from the existing log,
 * and a replication trigger is then attached to it.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Galtefen.JSMS.Business.Database.Helpers;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 9, 9, 14, 44, 0)]
    public class RolledUpInventoryTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // GO lines split the script into batches; CREATE TRIGGER must start its own batch in
            // SQL Server. The trigger recomputes totals from posted rows for every product in
            // inserted or deleted. Posted rows of +5 and -2 at one location give QtyOnHand 3, and
            // NULL quantities count as 0. MERGE inserts missing pairs and updates only pairs whose
            // totals changed. Pairs left with no posted rows are deleted. The table is then filled
            // inside a transaction.
            string sql = @"
  IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES where TABLE_NAME = 'RolledUpInventory' AND TABLE_SCHEMA = 'dbo')
    DROP TABLE dbo.RolledUpInventory;
GO

CREATE TABLE RolledUpInventory
  (
	Id					int NOT NULL IDENTITY PRIMARY KEY,
	ProductId			int NOT NULL,
	ProductLocationId	int NOT NULL,
	QtyOnHand			int NOT NULL,
	QtyOnOrder			int NOT NULL
)

GO
IF EXISTS(SELECT 1 FROM sys.triggers WHERE name = 'TG_ProductInventoryLog_RolledUpInventory')
  DROP TRIGGER TG_ProductInventoryLog_RolledUpInventory;
GO
CREATE TRIGGER TG_ProductInventoryLog_RolledUpInventory 
ON dbo.productInventoryLog
AFTER UPDATE, DELETE, INSERT
AS
BEGIN

	WITH SOURCE AS (
		SELECT productId, productLocationId, SUM(ISNULL(qtyOnHand,0)) AS QtyOnHand, SUM(ISNULL(qtyOnOrder,0)) AS QtyOnOrder
		FROM dbo.ProductInventoryLog
		WHERE posted = 1  AND productId IN (SELECT productId FROM inserted UNION ALL SELECT productId FROM deleted)
		GROUP BY productId, productLocationId
	)

	 MERGE dbo.RolledUpInventory  D
	 USING SOURCE S
	ON S.productId = d.ProductId AND s.productLocationId = d.ProductLocationId 
	WHEN MATCHED AND (D.QtyOnHand <> S.QtyOnHand OR D.QtyOnOrder <> S.QtyOnOrder)
		THEN UPDATE SET D.ProductId = s.productId, d.ProductLocationId = s.productLocationId, d.QtyOnHand = s.QtyOnHand, d.QtyOnOrder = s.QtyOnOrder
	WHEN NOT MATCHED BY TARGET
		THEN INSERT(productId, productLocationId, qtyOnHand,qtyOnOrder) VALUES (s.productId, s.productlocationId,s.qtyOnHand,s.qtyOnOrder);

	DELETE D FROM dbo.RolledUpInventory D
	WHERE D.ProductId IN (SELECT productId FROM inserted UNION ALL SELECT productId FROM deleted)
		AND NOT EXISTS (SELECT 1 FROM dbo.ProductInventoryLog L
			WHERE L.posted = 1 AND L.productId = D.ProductId AND L.productLocationId = D.ProductLocationId);
 END 
 GO

 BEGIN TRANSACTION 
 DELETE FROM dbo.RolledUpInventory WHERE 1=1
 INSERT INTO dbo.RolledupInventory(productId, productLocationId,qtyOnHand,qtyOnOrder)
  
 	SELECT productId, productLocationId, SUM(ISNULL(qtyOnHand,0)) AS QtyOnHand, SUM(ISNULL(qtyOnOrder,0)) AS QtyOnOrder
		FROM dbo.ProductInventoryLog
		WHERE posted = 1   
		GROUP BY productId, productLocationId
COMMIT;
GO

 
";
            // Triggers are added after the table is filled, so the fill itself isn't replicated
            // row by row.
            ScriptHelper.RunScript(Database, sql);
            RepV3MigrationHelper.AddReplicationTrigger(Database, "RolledUpInventory", ReplicatedEntityType.RolledUpInventory, true);
        }
    }
}
