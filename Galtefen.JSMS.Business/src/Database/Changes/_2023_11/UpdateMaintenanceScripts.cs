/*
 * Migration that recreates three SQL Server maintenance procedures by running one T-SQL script.
 * Maint_TrimOldData deletes old validation and checkpoint rows. Maint_UpdateTableSizes syncs
 * DatabaseTableSize with current table sizes. Maint_Main runs these two along with other
 * maintenance procedures in a fixed order.
 */
using Migrator.Framework;
using System;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2023_11
{
    /// <summary>
    /// Outer class that only holds the nested migration class.
    /// </summary>
    public class UpdateMaintenanceScripts
    {
        [Migration(2023, 11, 15, 13, 46, 0)]
        public class UpdateMAintenanceScripts : Migration
        {
            /// <summary>
            /// Each procedure logs its start by inserting a DatabaseMaintenanceLog row. It reads
            /// that row's id with SCOPE_IDENTITY and sets endTime on the same row when it finishes.
            /// </summary>
            public override void Up()
            {
                // CREATE PROC has to be the first statement in its batch, so the GO lines put each
                // existing-procedure drop in its own batch ahead of the CREATE. Job entities are
                // deleted before their jobs, using the same 30-day cutoff. Sizes count 8 KB pages,
                // so 1280 pages give 1280*8/1024 = 10.00 MB. The MERGE updates a row and bumps its
                // version only when a figure changed. It inserts new tables with version 0 and
                // deletes rows for tables that no longer exist.
                var script = @"
IF (OBJECT_ID('dbo.Maint_TrimOldData', 'P') IS NOT NULL) BEGIN
  DROP PROCEDURE dbo.Maint_TrimOldData;
END;
GO
CREATE PROC dbo.Maint_TrimOldData
AS

INSERT INTO DatabaseMaintenanceLog(startTime, maintenanceOperation)
VALUES(getdate(), 'Maint_TrimOldData')
DECLARE @id int = SCOPE_IDENTITY()

-- RepV3 Validation records more than 30 days old can go
delete from RepV3ValidationJobEntity where jobId in (
select id from RepV3ValidationJob where createdAt < dateadd(d, -30, getdate())
)
delete from RepV3ValidationJob where createdAt < dateadd(d, -30, getdate())
-- Velidator checkpoints can be deleted after 14 days
delete from ValidatorCheckpoint where timeCompleted < dateAdd(d, -14, getdate())
UPDATE DatabaseMaintenanceLog 
SET endTime = getdate()
where id = @id
 
GO
IF (OBJECT_ID('dbo.Maint_UpdateTableSizes', 'P') IS NOT NULL) BEGIN
  DROP PROCEDURE dbo.Maint_UpdateTableSizes;
END;
GO
 
CREATE PROC dbo.Maint_UpdateTableSizes
AS

INSERT INTO DatabaseMaintenanceLog(startTime, maintenanceOperation)
VALUES(getdate(), 'Maint_UpdateTableSizes')
DECLARE @id int = SCOPE_IDENTITY()

MERGE DatabaseTableSize AS TARGET
	USING (
			 
 SELECT 
    t.name AS TableName,
    s.name AS SchemaName,
	p.rows as rows,
    CAST(ROUND(((SUM(a.total_pages) * 8) / 1024.00), 2) AS DECIMAL(36, 2)) AS TotalSpaceMB,
 
    CAST(ROUND(((SUM(a.used_pages) * 8) / 1024.00), 2) AS DECIMAL(36, 2)) AS UsedSpaceMB, 
  
    CAST(ROUND(((SUM(a.total_pages) - SUM(a.used_pages)) * 8) / 1024.00, 2) AS NUMERIC(36, 2)) AS UnusedSpaceMB
FROM 
    sys.tables t
INNER JOIN      
    sys.indexes i ON t.object_id = i.object_id
INNER JOIN 
    sys.partitions p ON i.object_id = p.object_id AND i.index_id = p.index_id
INNER JOIN 
    sys.allocation_units a ON p.partition_id = a.container_id
LEFT OUTER JOIN 
    sys.schemas s ON t.schema_id = s.schema_id
WHERE 
    t.name NOT LIKE 'dt%' 
    AND t.is_ms_shipped = 0
	AND i.filter_definition IS NULL
    AND i.object_id > 255 
GROUP BY 
    t.name, s.name, p.rows ) AS SOURCE ON TARGET.TableName = SOURCE.TableName and TARGET.SchemaName = SOURCE.SchemaName
WHEN MATCHED
	AND (SOURCE.TotalSpaceMB <> TARGET.TotalSpaceMB
	OR SOURCE.UsedSpaceMB <> TARGET.UsedSpaceMB
	OR SOURCE.UnusedSpaceMB <> TARGET.UnusedSpaceMB
	OR SOURCE.Rows <> TARGET.Rows)
	THEN
	UPDATE
	    SET TotalSpaceMB = SOURCE.TotalSpaceMB,
		     UsedSpaceMB = SOURCE.UsedSpaceMB,
			 UnusedSpaceMB = SOURCE.UnusedSpaceMB,
			 Rows = SOURCE.Rows,
			 Version = ISNULL(version,0) + 1
WHEN NOT MATCHED BY TARGET
	THEN INSERT (TableName, SchemaName, TotalSpaceMB, UsedSpaceMB, UnusedSpaceMB, Rows, Version)
	     VALUES (SOURCE.TableName, Source.SchemaName, Source.TotalSpaceMB, source.UsedSpaceMB, source.UnusedSpaceMB, source.rows, 0)
WHEN NOT MATCHED By SOURCE
    THEN DELETE;

	UPDATE DatabaseMaintenanceLog 
SET endTime = getdate()
where id = @id
 
GO
 
IF (OBJECT_ID('dbo.[Maint_Main]', 'P') IS NOT NULL) BEGIN
  DROP PROCEDURE dbo.[Maint_Main];
END;
GO

CREATE PROC [dbo].[Maint_Main]
AS

INSERT INTO DatabaseMaintenanceLog(startTime, maintenanceOperation)
VALUES(getdate(), 'Maint_Main')
DECLARE @id int = SCOPE_IDENTITY()
EXEC Maint_ArchiveReplicatedEntityRevisionLog
EXEC Maint_ShopperTrakFileCleanup
EXEC Maint_UltraTruncate
EXEC Maint_RolledUpDailySales
EXEC Maint_TrimOldData
EXEC Maint_UpdateTableSizes
EXEC Maint_IndexOptimize

UPDATE DatabaseMaintenanceLog 
SET endTime = getdate()
where id = @id

GO
 
 ";
                // RunScript receives the whole text, GO lines included.
                ScriptHelper.RunScript(Database, script);
            }

            /// <summary>
            /// Empty, so a rollback keeps the new procedure definitions.
            /// </summary>
            public override void Down()
            {

            }
        }
    }
}
