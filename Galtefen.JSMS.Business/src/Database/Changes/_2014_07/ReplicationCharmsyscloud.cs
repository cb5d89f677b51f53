/*
 * Creates RepCloudStatus, with one row per replicated item holding the item's kind, its gid and
 * when it was replicated, plus two indexes for finding those rows.
 */
using System;
using System.Data;
using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_07
{
    [Migration (2014, 7, 16, 09, 43, 00)]
    public class ReplicationCharmsyscloud : Migration
    {
        public override void Up()
        {

            Database.AddTable("RepCloudStatus",
                              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                              new Column("version", DbType.Int32),
                              new Column("itemType", DbType.Int32), //1 product batch 2 invoice
                              new Column("itemGid", DbType.Guid),
                              new Column("timeReplicated", DbType.DateTime)
                             );
            // Queries that filter by itemType can be answered from this index alone, because
            // itemGid and timeReplicated are included; the second index serves the replication
            // views' joins on itemGid.
            Database.ExecuteNonQuery("CREATE INDEX IX_REPCLOUDSTATUS_TYPE on RepCloudStatus(itemType) INCLUDE(itemGid,timeReplicated)");
            Database.ExecuteNonQuery("CREATE INDEX IX_REPCLOUDSTATUS_GID on RepCloudStatus(itemGid)  INCLUDE(timeReplicated)");
        }

        public override void Down()
        {

        }


    }
}
