/*
 * Gives every productInventoryLog row a gid, makes the column non-nullable and rebuilds a unique
 * index on it. If the index cannot be created, the error is recorded through ErrorReportingHelper.
 */
using System;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2019_02
{
    [Migration(2019, 2, 21, 9, 19, 0)]
    public class FixNullGidsInInventoryLogs: Migration
    {
        public override void Up()
        {
            ErrorReportingHelper.CreateErrorReportingTable(Database);
            // This key is the same one SetError uses below when the index fails.
            ErrorReportingHelper.ClearError(Database,"FixNullGidsInInventoryLogs-001");
            try
            {
            // The old index is dropped first because SQL Server will not alter a column an index
            // depends on. The exception is swallowed, so a missing index does not stop the
            // migration.
            Database.ExecuteNonQuery("drop index productinventorylog.IX_PIL_GID");
            }
            catch (Exception)
            {
            }
            // This must run before the NOT NULL change, which fails while any gid is null.
            Database.ExecuteNonQuery("UPDATE productInventoryLog SET gid = newid() where gid is null");
            Database.ExecuteNonQuery("ALTER TABLE productInventoryLog ALTER COLUMN gid uniqueidentifier not null");
            try
            {
                // A unique index fails if two rows share a gid. The error is recorded instead of
                // thrown, so the column changes above still stand.
                Database.ExecuteNonQuery("CREATE UNIQUE INDEX IX_PIL_Gid on productinventorylog(gid)");
            }
            catch (Exception)
            {
                ErrorReportingHelper.SetError(Database,"FixNullGidsInInventoryLogs-001");
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
