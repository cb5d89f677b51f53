using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;
using System;

namespace Galtefen.JSMS.Business.Database.Triggers
{
    /// <summary>
    /// This timestamp, not the file name, is what the migrator orders and records, so it must stay
    /// unique among migrations.
    /// </summary>
    [Migration(2017, 1, 31, 10, 55)]
    public class Tgr_Repl_ProductInventoryLog : Migration
    {
        public override void Up()
        {
            // Rows touched here are tracked by the owning product's gid, so a change to any log
            // row marks its product as changed. Existing status rows are matched on itemType 1,
            // and missing ones are inserted with itemType 1 as well.
            var cmd = @"
 
IF EXISTS (SELECT * FROM sys.objects WHERE [name] = N'TGR_REPL_PRODUCTINVENTORYLOG' and [type] = 'TR') 
    DROP TRIGGER dbo.TGR_REPL_PRODUCTINVENTORYLOG

GO

CREATE TRIGGER [dbo].[TGR_REPL_PRODUCTINVENTORYLOG]
	ON [dbo].[ProductInventoryLog]
	AFTER UPDATE, DELETE, INSERT
AS
BEGIN
	SET NOCOUNT ON;
	CREATE TABLE #PGIDS(gid uniqueidentifier)

	INSERT INTO #PGIDS(gid)
	SELECT product.gid from inserted join product on product.id = inserted.productid
	UNION
	SELECT product.gid from deleted join product on product.id = deleted.productid

	UPDATE RepCloudStatus	
	SET modifiedTime = GETDATE(), version = version+1
	WHERE itemType = 1 and itemGid in (select gid from #PGIDS);

	INSERT INTO RepCloudStatus(itemType, itemGid, modifiedTime)
	SELECT 1, gid, getDATE()
	FROM #PGIDS 
	WHERE #PGIDS.GID not in (select itemGid from RepCloudStatus);

	DROP TABLE #PGIDS


END

 

GO

";

            ScriptHelper.RunScript(Database, cmd);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
