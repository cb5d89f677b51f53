/*
 * Recreates two maintenance procedures. Maint_ShopperTrakFileCleanup deletes ShopperTrakFile rows
 * whose dateImported is more than 30 days before the current time. Maint_Main runs five
 * maintenance procedures in a fixed order, with the cleanup second. Each procedure is dropped
 * first if it exists, so the script can run again.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2022_08
{
    [Migration(2022, 8, 10, 12, 6, 0)]
    public class Datamaintenance_ShopperTrakFix : Migration
    {
        public override void Up()
        {
            // Maint_Main's other callees are not created in this script; SQL Server accepts
            // missing procedure names at CREATE time and fails only when Maint_Main runs.
            string script = @"
  IF EXISTS (SELECT 1 FROM   INFORMATION_SCHEMA.ROUTINES
          WHERE  ROUTINE_NAME = 'Maint_ShopperTrakFileCleanup'
                 AND SPECIFIC_SCHEMA = 'dbo')
  BEGIN
      DROP PROCEDURE dbo.Maint_ShopperTrakFileCleanup
  END
GO

Create Proc Maint_ShopperTrakFileCleanup
AS
delete from ShopperTrakFile where dateImported < dateadd(d,-30,getdate())

GO

IF EXISTS (SELECT 1 FROM  INFORMATION_SCHEMA.ROUTINES
          WHERE  ROUTINE_NAME = 'Maint_Main'
                 AND SPECIFIC_SCHEMA = 'dbo')
  BEGIN
      DROP PROCEDURE Maint_Main
  END

GO

CREATE PROC Maint_Main
AS
EXEC Maint_ArchiveReplicatedEntityRevisionLog
EXEC Maint_ShopperTrakFileCleanup
EXEC Maint_UltraTruncate
EXEC Maint_RolledUpDailySales
EXEC Maint_IndexOptimize

GO
 ";
            ScriptHelper.RunScript(Database,script);
        }

        public override void Down()
        {
        }
    }
}
