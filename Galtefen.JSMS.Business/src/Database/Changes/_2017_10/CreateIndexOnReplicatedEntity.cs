/*
 * Rebuilds the index on ReplicatedEntityRevisionLog over EntityType and descending ID. Any
 * existing index of that name is dropped first so the create does not collide with it.
 */
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_10
{
    [Migration(2017, 10, 23, 1, 1 ,1)]
    public class CreateIndexOnReplicatedEntity: Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery(@"IF EXISTS(SELECT * FROM sys.indexes WHERE object_id = object_id('dbo.ReplicatedEntityRevisionLog') AND NAME ='IX_ReplicatedEntityRevisionLog_EntityType_ID')
    DROP INDEX IX_ReplicatedEntityRevisionLog_EntityType_ID ON dbo.ReplicatedEntityRevisionLog");

            // Because ID is descending, entries of one entity type are ordered with the highest id
            // first.
            Database.ExecuteNonQuery(@"create index IX_ReplicatedEntityRevisionLog_EntityType_ID
on ReplicatedEntityRevisionLog(EntityType, ID DESC)   ");
        }

        public override void Down()
        {
            
        }
    }
}
