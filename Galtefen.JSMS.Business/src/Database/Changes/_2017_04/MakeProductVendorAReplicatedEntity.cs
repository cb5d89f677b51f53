/*
 * Up makes ProductVendor replicated. It adds Rev, RevTime and a charmSysCloudVendorGid Guid
 * column, then gives each row without a Rev revision 1, a fixed RevTime and a fresh gid, and logs
 * each vendor with entityType 3.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;



namespace Galtefen.JSMS.Business.Database.Changes._2017_04
{
    [Migration(2017, 4, 12, 10, 30, 2)]
    public class MakeProductVendorAReplicatedEntity : Migration
    {
        public override void Up()
        {

            Database.AddColumn("ProductVendor", "Rev", DbType.Int32);
            Database.AddColumn("ProductVendor", "RevTime", DbType.String, 200);


            // The update below leaves this column empty; of the Guid columns, only gid gets new
            // values.
            Database.AddColumn("ProductVendor", "charmSysCloudVendorGid", DbType.Guid);


            //then migrate existing data in database

            Database.ExecuteNonQuery("UPDATE ProductVendor SET Rev=1,     RevTime='2010-01-01T00:00:00.0000000Z', gid = newid()  WHERE Rev is NULL ");



            // This copies the gid just generated, because the update above has already run on
            // every row whose Rev was null.
            Database.ExecuteNonQuery(@"INSERT INTO ReplicatedEntityRevisionLog(entityGuid, entityType, rev, revTime, deleted)
SELECT gid, 3, rev,revTime,0 
FROM ProductVendor");




        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
