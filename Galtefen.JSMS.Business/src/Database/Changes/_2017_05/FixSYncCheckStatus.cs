/*
 * Adds a schema version number and a last-validated report date to SyncCheckStatus.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_05
{
    /// <summary>
    /// This runs after CreateSyncCheckStatusTable, which creates the table being altered.
    /// </summary>
    [Migration(2017, 5, 12, 9, 48, 0)]
    public class FixSYncCheckStatus: Migration
    {
        public override void Up()
        {
            // Both nullable, so existing rows read null until validated again.
            Database.AddColumn("SyncCheckStatus","InvoiceSchemaVersion", DbType.Int32);
            Database.AddColumn("SyncCheckStatus", "LastInvoiceReportDateValidated", DbType.DateTime);
        }

        /// <summary>
        /// This is empty, so both columns stay after a rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
