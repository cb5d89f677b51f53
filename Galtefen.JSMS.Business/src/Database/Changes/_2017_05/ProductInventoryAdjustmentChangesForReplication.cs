/*
 * The file holds two migrations. The first makes ProductInventoryAdjustment replicated in the same
 * steps as the other entity tables, logging each row with entityType 13. The second adds a view
 * that picks the latest revision-log row for each entity, plus an index whose keys and included
 * columns cover everything the view reads.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;


namespace Galtefen.JSMS.Business.Database.Changes._2017_05
{
    [Migration(2017, 5, 12, 21, 47, 3)]
    public class ProductInventoryAdjustmentChangesForReplication : Migration
    {
        public override void Up()
        {

            Database.AddColumn("ProductInventoryAdjustment", "Gid", DbType.Guid);

            Database.AddColumn("ProductInventoryAdjustment", "Rev", DbType.Int32);
            Database.AddColumn("ProductInventoryAdjustment", "RevTime", DbType.String, 200);


            //then migrate existing data in database
            Database.ExecuteNonQuery("UPDATE [ProductInventoryAdjustment] set Gid = NEWID() where Gid is null", 2000);

            Database.ExecuteNonQuery("UPDATE [ProductInventoryAdjustment] SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z'  WHERE Rev is NULL ", 2000);
            // Every adjustment row gets a log entry, even if log rows for it already exist; the
            // view below keeps only the highest id for each entity.
            Database.ExecuteNonQuery(@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, 13, rev,revTime,0 
FROM [ProductInventoryAdjustment]", 2000);




        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// This is a separate version with a later stamp, so it runs after the adjustment rows have
    /// been logged.
    /// </summary>
    [Migration(2017, 6, 12, 21, 47, 3)]
    public class EmergencyReplicationFixAddNewView : Migration
    {
        public override void Up()
        {

            // row_number restarts for each (entityType, EntityGuid) pair and counts from the
            // highest id down, so r = 1 keeps only the newest row. Example: rows with ids 5, 9 and
            // 12 for one guid get r values 3, 2 and 1, and the view returns the row with id 12.
            Database.ExecuteNonQuery(@"
create view viewReplicationEntityRevisionLogLatest
AS 
WITH L(EntityType, Id, EntityGuid, Rev, RevTime, Deleted, R) AS (
select EntityType, Id  , EntityGuid as Gid, Rev, RevTime, Deleted,
	row_number() over (partition by entityTYpe, EntityGuid order by id desc) as r
From ReplicatedEntityRevisionLog
)
SELECT * FROM L
where r = 1

            

");






            // The index keys follow the view's partition and order, and the included columns cover
            // the rest of what it reads, so the view can be answered from this index alone.
            Database.ExecuteNonQuery(" create index IX_ReplicatedEntityRevisionLog_V on ReplicatedEntityRevisionLog(entityType, EntityGuid, id desc) include(rev, revtime, deleted)");




        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
