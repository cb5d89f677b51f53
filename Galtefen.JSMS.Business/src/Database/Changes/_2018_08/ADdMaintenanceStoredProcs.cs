/*
 * Creates or updates three maintenance stored procedures. One optimizes indexes and statistics for
 * the current database, one empties two import tables, and Maint_Main calls the archive, truncate
 * and optimize procedures in that order.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2018_08
{
    /// <summary>
    /// Add the stored procs for maintenance
    /// </summary>
    [Migration(2018, 9, 11, 1, 1, 1)]
    public class ADdMaintenanceStoredProcs : Migration
    {
        public override void Up()
        {
            // Each procedure is first created as an empty stub if it is missing, then ALTERed, so
            // the script can run whether or not the procedure exists. Fragmentation below 5
            // percent is left alone. Between 5 and 30 percent, an index is reorganized or rebuilt,
            // and above 30 percent it is rebuilt. Only modified statistics are updated. Procedure
            // names are resolved when a procedure executes, so a missing callee fails only at run
            // time.
            string script = @" 

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Maint_IndexOptimize]') AND type in (N'P', N'PC'))
BEGIN
EXEC dbo.sp_executesql @statement = N'CREATE PROCEDURE [dbo].[Maint_IndexOptimize] AS'
END
GO
ALTER proc Maint_IndexOptimize 
AS
DECLARE @dbName nvarchar(400) = DB_NAME()
EXECUTE dbo.IndexOptimize @Databases = @dbName,
@FragmentationLow = NULL,
@FragmentationMedium = 'INDEX_REORGANIZE,INDEX_REBUILD_ONLINE,INDEX_REBUILD_OFFLINE',
@FragmentationHigh = 'INDEX_REBUILD_ONLINE,INDEX_REBUILD_OFFLINE',
@FragmentationLevel1 = 5,
@FragmentationLevel2 = 30,
@UpdateStatistics = 'ALL',
@OnlyModifiedStatistics = 'Y'
GO


IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Maint_UltraTruncate]') AND type in (N'P', N'PC'))
BEGIN
EXEC dbo.sp_executesql @statement = N'CREATE PROCEDURE [dbo].[Maint_UltraTruncate] AS'
END
GO
ALTER proc Maint_UltraTruncate
AS
truncate table ultraimportfiledetail;
truncate table ultraimportfileinfo;
GO
IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Maint_Main]') AND type in (N'P', N'PC'))
BEGIN
EXEC dbo.sp_executesql @statement = N'CREATE PROCEDURE [dbo].[Maint_Main] AS'
END
GO
ALTER PROC Maint_Main
AS
EXEC Maint_ArchiveReplicatedEntityRevisionLog
EXEC Maint_UltraTruncate
EXEC Maint_IndexOptimize
GO
 
";

            // The script is split into batches by GO lines, which SQL Server does not accept as
            // T-SQL, so it goes to ScriptHelper.RunScript instead of ExecuteNonQuery.
            ScriptHelper.RunScript(Database, script);

        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
