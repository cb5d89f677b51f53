/*
 * Migration that puts an insert, update and delete trigger on dbo.Invoice, replacing any trigger
 * of that name, to mark changed invoices in RepCloudStatus.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;
using System;

namespace Galtefen.JSMS.Business.Database.Triggers
{
    [Migration(2018, 5, 10, 10, 30)]
    public class Tgr_Repl_Invoice : Migration
    {
        public override void Up()
        {
            // GO splits the drop and the create into separate batches, since CREATE TRIGGER must
            // start its batch. The trigger raises version on itemType 2 rows for affected gids. It
            // adds rows only for inserted gids that have no RepCloudStatus row at all.
            var cmd = @"
 
IF EXISTS (SELECT * FROM sys.objects WHERE [name] = N'TGR_REPL_INVOICE' and [type] = 'TR') 
    DROP TRIGGER dbo.TGR_REPL_INVOICE

GO

CREATE TRIGGER TGR_REPL_INVOICE
	ON dbo.Invoice 
	AFTER UPDATE, DELETE, INSERT
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE RepCloudStatus	
	SET modifiedTime = GETDATE(), version = version+1
	WHERE itemType = 2 and itemGid in (select gid from inserted union select gid from deleted);

	INSERT INTO RepCloudStatus(itemType, itemGid, modifiedTime)
	SELECT 2, gid, getDATE()
	FROM inserted 
	WHERE inserted.GID not in (select itemGid from RepCloudStatus);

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
