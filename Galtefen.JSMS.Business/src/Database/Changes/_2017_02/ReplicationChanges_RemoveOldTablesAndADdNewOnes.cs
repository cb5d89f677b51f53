/*
 * Up replaces the replication schema. It drops ReplicationPartner, ReplicatedItemStatus and
 * ReplicationError, then creates CloudReplicationLinkStatus and ReplicatedEntityRevisionLog. Every
 * migration here that later makes an entity replicated inserts into the revision log, so this one
 * must run first, and its stamp is lower than all of theirs.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2017_02
{
    [Migration(2017, 2, 21, 14, 28, 0)]
    public class ReplicationChanges_RemoveOldTablesAndADdNewOnes : Migration
    {
        public override void Up()
        {

            //ditch the junk 
            Database.RemoveTable("ReplicationPartner");

            // Dropping a table also deletes its rows, and Down throws, so the migrator cannot undo
            // these drops.
            Database.RemoveTable("ReplicatedItemStatus");

            Database.RemoveTable("ReplicationError");




            //create new goodies 




            Column RepStatus_Id = new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity);
            // Each column is a separate local so that the AddTable call below can list them in
            // table order.
            Column RepStatus_Version = new Column("version", DbType.Int32);

            // sourceComputerGuid is stored as a string of up to 200 characters, not as a Guid
            // column.
            Column RepStatus_SourceComputerGuid = new Column("sourceComputerGuid", DbType.String, 200);
            Column RepStatus_EntityType = new Column("entityType", DbType.Int32);
            // These are two integer sequence counters and two send times, one of each for the
            // store side and one for the cloud side, plus the time and error count of the last
            // full verification.
            Column RepStatus_LastStoreSequence = new Column("lastStoreSequence", DbType.Int32);
            Column RepStatus_LastCloudSequence = new Column("lastCloudSequence", DbType.Int32);
            Column RepStatus_lastTimeStoreDataSent = new Column("lastTimeStoreDataSent", DbType.DateTime);
            Column RepStatus_lastTimeCloudDataSent = new Column("lastTimeCloudDataSent", DbType.DateTime);
            Column RepStatus_lastTimeFullVerificationDone = new Column("lastTimeFullVerificationDone", DbType.DateTime);
            Column RepStatus_lastFullVerificationErrors = new Column("lastFullVerificationErrors", DbType.Int32);

            Database.AddTable("CloudReplicationLinkStatus", RepStatus_Id, RepStatus_Version,
                                RepStatus_SourceComputerGuid, RepStatus_EntityType,
                                RepStatus_LastStoreSequence, RepStatus_LastCloudSequence,
                                RepStatus_lastTimeStoreDataSent, RepStatus_lastTimeCloudDataSent,
                                RepStatus_lastTimeFullVerificationDone, RepStatus_lastFullVerificationErrors);


            // Each row of this log records one revision of an entity, identified by entityGuid
            // plus entityType. Later migrations add rows with rev 1 and deleted 0, and the view in
            // ProductInventoryAdjustmentChangesForReplication reads the row with the highest id
            // for each entity.
            Column RevLog_Id = new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity);
            Column RevLog_Version = new Column("version", DbType.Int32);
            Column RevLog_entityGuid = new Column("entityGuid", DbType.Guid);
            Column RevLog_EntityType = new Column("entityType", DbType.Int32);
            Column RevLog_Rev = new Column("rev", DbType.Int32);
            // revTime is text, matching the string RevTime column that each replicated table gets.
            Column RevLog_RevTime = new Column("revTime", DbType.String, 200);

            Column RevLog_Deleted = new Column("deleted", DbType.Boolean);

            Database.AddTable("ReplicatedEntityRevisionLog", RevLog_Id, RevLog_Version,
                                RevLog_entityGuid, RevLog_EntityType,
                                RevLog_Rev, RevLog_RevTime,
                               RevLog_Deleted
                );


        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
