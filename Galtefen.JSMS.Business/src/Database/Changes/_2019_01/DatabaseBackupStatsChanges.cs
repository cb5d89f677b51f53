/*
 * Adds two integer columns, currentChain and currentTransactionSequence, to DatabaseBackupStats.
 * Existing rows get no value in them.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_01
{
    [Migration(2019, 1, 1, 1, 1, 1)]
    public class DatabaseBackupStatsChanges : Migration
    {
        public override void Up()
        {
            Database.AddColumn("DatabaseBackupStats", new Column("currentChain", DbType.Int32));
            Database.AddColumn("DatabaseBackupStats", new Column("currentTransactionSequence", DbType.Int32));
        }

        public override void Down()
        {
        }
    }
}
