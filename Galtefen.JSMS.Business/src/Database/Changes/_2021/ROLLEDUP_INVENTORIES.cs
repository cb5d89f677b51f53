/*
 * Keeps two inventory rollup tables in step with ProductInventoryLog. RolledUpInventoryDelta holds
 * the summed posted qtyOnHand and qtyOnOrder changes per product per day, taken from the indexed
 * RolledUpInventoryDeltaView. RolledUpInventorySummary holds the current totals per product, taken
 * from iviewCurrentProductInventorySummary. Two triggers on ProductInventoryLog recompute only the
 * products, or product-day pairs, that each statement touches, and one-off merges seed both tables
 * when the script runs. A second migration then registers both tables with the replication helper.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Galtefen.JSMS.Business.Database.Helpers;
using System.Linq;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
    /// <summary>
    /// Creates the views, tables and triggers for both inventory rollups. Each object is dropped
    /// first if it exists, so the script replaces earlier copies.
    /// </summary>
    [Migration(2021,3,2, 18,11,1)]
    public class Mar_RollupedInventories : Migrator.Framework.Migration
    {
        /// <summary>
        /// Left empty, so rolling back removes nothing that Up creates.
        /// </summary>
        public override void Down()
        {

        }


        /// <summary>
        /// Runs the whole script in one call, so every batch below executes in its written order.
        /// </summary>
        public override void Up()
        {

            // Only rows with posted = 1 count, and each CreatedTime is cut to its date, which is
            // stored in the DATETIME reportDate at midnight. The delta trigger takes the distinct
            // product-day pairs from inserted and deleted, so an update that moves a row to
            // another day refreshes both days. A pair with no posted rows finds no match in the
            // view and gets zeros. The trigger has no delete branch, so such rows stay in the
            // table. For example, if product 7 already sums to 10 on a day, inserting a posted row
            // with qtyOnHand -3 makes the view give 7, and the stored row changes from 10 to 7.
            var sql = @"


if exists(select 1 from sys.views where name='RolledUpInventoryDeltaView' and type='v')
drop view RolledUpInventoryDeltaView;
GO
CREATE VIEW RolledUpInventoryDeltaView WITH SCHEMABINDING
AS
SELECT productId, CAST(CreatedTime AS DATE) AS ReportDate, SUM(ISNULL(qtyOnHand,0)) AS QtyOnHandDelta,
				SUM(ISNULL(qtyOnOrder,0))  AS QtyOnOrderDelta, COUNT_BIG(*) CountBig
FROM dbo.productInventoryLog
WHERE posted = 1
GROUP BY productId, CAST(CreatedTime AS DATE)
GO

CREATE UNIQUE CLUSTERED INDEX CI_RolledUpInventoryDeltaView ON RolledUpInventoryDeltaView(ProductId, ReportDate)
GO

 IF OBJECT_ID('dbo.RolledUpInventoryDelta', 'U') IS NOT NULL
  DROP TABLE dbo.RolledUpInventoryDelta;
  GO

CREATE TABLE RolledUpInventoryDelta  (
	id INT NOT NULL PRIMARY KEY IDENTITY,
	productId INT NOT NULL REFERENCES product(id),
	reportDate DATETIME NOT NULL,
	QtyOnHandDelta int NOT NULL,
	QtyOnOrderDelta INT NOT NULL,
	version int

);
GO

CREATE UNIQUE INDEX UQ_RolledUpInventoryDelta ON dbo.RolledUpInventoryDelta(productId, reportDate)
GO
IF EXISTS (SELECT * FROM sys.objects WHERE [name] = N'TG_StoreProductInventoryLog_RolledUpInventoryDelta' AND [type] = 'TR')
    DROP TRIGGER [dbo].TG_StoreProductInventoryLog_RolledUpInventoryDelta
GO
CREATE TRIGGER TG_StoreProductInventoryLog_RolledUpInventoryDelta
ON ProductInventoryLog
AFTER UPDATE, DELETE, INSERT
AS
BEGIN

	MERGE
		RolledUpInventoryDelta AS TARGET
		USING (

	SELECT X.productId, X.reportDate, ISNULL(QtyOnHandDelta,0) AS QtyOnHandDelta, ISNULL(QtyOnOrderDelta ,0) AS QtyOnOrderDelta
		FROM (SELECT productId, CAST(createdTime AS DATE) reportDate FROM inserted UNION SELECT productId, CAST(createdTime AS DATE) reportDate FROM deleted) X
		LEFT OUTER JOIN dbo.RolledUpInventoryDeltaView V (NOEXPAND)
		ON V.productId = x.productId AND v.ReportDate = x.reportDate
		) AS SOURCE
	ON		TARGET.ProductId = SOURCE.productId
	AND		TARGET.ReportDate = SOURCE.ReportDate
	WHEN MATCHED
	 AND (TARGET.QtyOnHandDelta <> SOURCE.QtyOnHandDelta
	   OR TARGET.QtyOnOrderDelta <> SOURCE.QtyOnOrderDelta)
	   THEN
	   UPDATE SET TARGET.QtyOnHandDelta = SOURCE.QtyOnHandDelta,
	              TARGET.QtyOnOrderDelta = SOURCE.QtyOnOrderDelta

	WHEN NOT MATCHED BY TARGET
		THEN INSERT(productId, reportDate, QtyOnHandDelta, QtyOnOrderDelta)
		VALUES(SOURCE.productId, SOURCE.ReportDate, SOURCE.QtyOnHandDelta, SOURCE.QtyOnOrderDelta)
	 ;

END

GO
MERGE RolledUpInventoryDelta AS TARGET
	USING (SELECT * FROM dbo.RolledUpInventoryDeltaView (NOEXPAND)) AS SOURCE ON
	TARGET.ProductId = SOURCE.productId
	AND TARGET.reportDate = SOURCE.ReportDate
	WHEN MATCHED
	 AND (TARGET.QtyOnHandDelta <> SOURCE.QtyOnHandDelta
	   OR TARGET.QtyOnOrderDelta <> SOURCE.QtyOnOrderDelta)
	   THEN
	   UPDATE SET TARGET.QtyOnHandDelta = SOURCE.QtyOnHandDelta,
	              TARGET.QtyOnOrderDelta = SOURCE.QtyOnOrderDelta

	WHEN NOT MATCHED BY TARGET
		THEN INSERT(productId, reportDate, QtyOnHandDelta, QtyOnOrderDelta)
		VALUES(SOURCE.productId, SOURCE.ReportDate, SOURCE.QtyOnHandDelta, SOURCE.QtyOnOrderDelta)
	WHEN NOT MATCHED BY SOURCE
	    THEN
		DELETE; /*
		OUTPUT
   $action,
   inserted.*,
   deleted.*;
		 */

		 GO






GO
if exists(select 1 from sys.views where name='RolledUpInventorySummaryView' and type='v')
drop view RolledUpInventorySummaryView;

GO


 IF OBJECT_ID('dbo.RolledUpInventorySummary', 'U') IS NOT NULL
  DROP TABLE dbo.RolledUpInventorySummary;
  GO

CREATE TABLE RolledUpInventorySummary (
	id INT NOT NULL PRIMARY KEY IDENTITY,
	productId INT NOT NULL REFERENCES product(id),
	QtyOnHand int NOT NULL,
	QtyOnOrder INT NOT NULL,
	version int
);
GO
CREATE UNIQUE NONCLUSTERED INDEX IX_RolledUPInventorySummaryProductId ON dbo.RolledUpInventorySummary(productId);
GO

 IF EXISTS (SELECT * FROM sys.objects WHERE [name] = N'TG_RolledUpInventoryDelta_RolledUpInventorySummary' AND [type] = 'TR')

      DROP TRIGGER [dbo].TG_RolledUpInventoryDelta_RolledUpInventorySummary
GO

CREATE TRIGGER TG_RolledUpInventoryDelta_RolledUpInventorySummary
ON ProductInventoryLog
AFTER UPDATE, DELETE, INSERT
AS
BEGIN

	MERGE RolledUpInventorySummary  AS TARGET
	USING (
		SELECT X.productId, ISNULL(QtyOnHand,0) AS QtyOnHand, ISNULL(QtyOnOrder ,0) AS QtyOnORder
		FROM (SELECT productId FROM inserted UNION SELECT productId FROM deleted) X
		LEFT OUTER JOIN dbo.iviewCurrentProductInventorySummary V (NOEXPAND)
		ON V.productId = x.productId
	) AS SOURCE ON
	TARGET.ProductId = SOURCE.productId
	WHEN MATCHED
	 AND (TARGET.QtyOnHand <> SOURCE.QtyOnHand
	   OR TARGET.QtyOnOrder <> SOURCE.QtyOnOrder )
	   THEN
	   UPDATE SET TARGET.QtyOnHand = SOURCE.QtyOnHand ,
	              TARGET.QtyOnOrder = SOURCE.QtyOnOrder
	WHEN NOT MATCHED BY TARGET
		THEN INSERT(productId,   QtyOnHand, QtyOnOrder )
		VALUES(SOURCE.productId, SOURCE.QtyOnHand, SOURCE.QtyOnOrder)
		;


END

GO
MERGE RolledUpInventorySummary  AS TARGET
	USING (SELECT * FROM dbo.iviewCurrentProductInventorySummary) AS SOURCE ON
	TARGET.ProductId = SOURCE.productId
	WHEN MATCHED
	 AND (TARGET.QtyOnHand <> SOURCE.QtyOnHand
	   OR TARGET.QtyOnOrder  <> SOURCE.QtyOnOrder )
	   THEN
	   UPDATE SET TARGET.QtyOnHand = SOURCE.QtyOnHand ,
	              TARGET.QtyOnOrder  = SOURCE.QtyOnOrder
	WHEN NOT MATCHED BY TARGET
		THEN INSERT(productId,   QtyOnHand, QtyOnOrder )
		VALUES(SOURCE.productId, SOURCE.QtyOnHand, SOURCE.QtyOnOrder)
	WHEN NOT MATCHED BY SOURCE
 THEN
		DELETE
		;

";
          // Running the script also seeds both tables with full merges, which, unlike the
          // triggers, delete rows missing from their source view. The summary trigger is named
          // after RolledUpInventoryDelta but is attached to ProductInventoryLog. It reads
          // iviewCurrentProductInventorySummary for the affected products only and uses 0 where a
          // product has no row there.
          ScriptHelper.RunScript(base.Database, sql);
        }
    }

    /// <summary>
    /// Registers replication for both rollup tables that Mar_RollupedInventories creates.
    /// </summary>
    [Migration(2021, 3, 2, 19, 11, 2)]
    public class MarRolledupInventoriesTriggers : Migrator.Framework.Migration
    {

        public override void Up()
        {
            // The delta table is registered as ReplicatedEntityType.InventoryDeltaReport and the
            // summary table as InventorySummaryReport, both with the flag set to true.
            Galtefen.JSMS.Business.Database.Changes._2020.RepV3MigrationHelper.AddReplicationTrigger(this.Database, $"RolledUpInventoryDelta", ReplicatedEntityType.InventoryDeltaReport, true);
            Galtefen.JSMS.Business.Database.Changes._2020.RepV3MigrationHelper.AddReplicationTrigger(this.Database, $"RolledUpInventorySummary", ReplicatedEntityType.InventorySummaryReport, true);
        }

        /// <summary>
        /// Left empty, so nothing is undone on rollback.
        /// </summary>
        public override void Down()
        {

        }
    }

}
