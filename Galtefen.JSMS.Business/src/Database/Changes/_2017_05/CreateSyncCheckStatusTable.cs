/*
 * Creates the SyncCheckStatus table with an identity key, version and gid columns, a vendor
 * reference, and two text columns of up to 400 characters.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_05
{
    /// <summary>
    /// FixSYncCheckStatus adds columns to this table, so this timestamp must stay earlier than that
    /// one.
    /// </summary>
    [Migration(2017, 5, 11, 9, 48, 00)]
    public class CreateSyncCheckStatusTable: Migration
    {
        public override void Up()
        {
            // The table starts with these columns; later steps add the invoice validation fields.
            Database.AddTable("SyncCheckStatus"
                ,new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity)
                ,new Column("version", DbType.Int32)
                ,new Column("vendor_id", DbType.Int32)
                ,new Column("gid", DbType.Guid)
                ,new Column("ediAddressCode", DbType.String, 400)
                ,new Column("addressName", DbType.String, 400)
                );
            
        }

        /// <summary>
        /// This is empty, so a rollback keeps the table.
        /// </summary>
        public override void Down()
        {
            
        }
    }
}
