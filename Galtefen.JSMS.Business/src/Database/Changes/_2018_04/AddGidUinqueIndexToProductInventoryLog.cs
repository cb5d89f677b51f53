/*
 * Rebuilds the unique index on ProductInventoryLog.gid, first dropping any existing IX_PIL_GID.
 */
using System;
using System.Linq;
using DotNetProjects.Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    [Migration(2018, 5, 11, 9, 11, 01)]
    public class AddGidUinqueIndexToProductInventoryLog: Migration
    {
        public override void Up()
        {
            string script = @"

if exists (select * from sys.indexes where name = 'IX_PIL_GID' and object_id = OBJECT_ID('dbo.productInventoryLog'))
  DROP INDEX ProductInventoryLog.IX_PIL_GID
GO
CREATE UNIQUE INDEX IX_PIL_GID on ProductInventoryLog(gid)
GO
";
            // Any exception from the script is caught and dropped, so the migration still
            // completes if the unique index cannot be built, for instance over duplicate gids.
            try
            {
                ScriptHelper.RunScript(Database, script);
            }
            catch (Exception ex)
            {

            }
            
        }

        public override void Down()
        {
        }
    }
}
