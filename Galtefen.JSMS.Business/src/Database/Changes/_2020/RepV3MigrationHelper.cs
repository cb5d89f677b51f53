/*
 * Extension methods on ITransformationProvider that install SQL Server triggers to keep
 * RepV3EntityStatus current, with one row per changed entity keyed by entity type and id. The
 * methods differ in the id they record: the row's own Id, a child's foreign key to its parent, or
 * the parent reached through a grandchild's child row. Each method drops a trigger of the same
 * name first, so calling it again replaces that trigger.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    /// <summary>
    /// Helps make setting up the schema for replciation V3 easier. Adds database triggers that create
    /// replication triggers when data is inserted (or changed). These are attached to the tables so that
    /// replication status is always immedaitely tracked.
    /// </summary>
    public static class RepV3MigrationHelper
    {

        /// <summary>
        /// Adds the replication trigger to the given table
        /// </summary>
        public static void AddReplicationTrigger(this ITransformationProvider db, string tableName, ReplicatedEntityType entityType, bool createSequences = true)
        {
            // The name comes from the table alone, so a table carries at most one such trigger,
            // whichever method created it.
            string triggerName = "TG_" + tableName + "_RepV3EntityStatus";
            // The trigger clears this type's rows for every id in inserted or deleted, then writes
            // deleted=0 for inserted ids and deleted=1 for ids found only in deleted. Updating Id
            // 7 leaves (type, 7, 0), and deleting Id 9 leaves (type, 9, 1).
            int entityTypeId = (int)entityType;
            

            // first drop the repV3 triggers
            db.ExecuteNonQuery("IF (OBJECT_ID(N'" + triggerName + "') IS NOT NULL) DROP TRIGGER " + triggerName);

            // now add the trigger
            db.ExecuteNonQuery(String.Format(@"

create trigger {0} on [{1}]
AFTER INSERT, UPDATE, DELETE
AS
declare @EntityType int = {2}  -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE
	 
delete 
from	RepV3EntityStatus 
where	EntityType = @EntityType
and		RepV3EntityStatus.EntityId in (select Id from inserted union select id from deleted) 
	 
-- the inserts/updates
insert into RepV3EntityStatus (EntityType, EntityId,  deleted)
select @EntityType, Id as EntityId,   0
from inserted
-- the deletes
insert into RepV3EntityStatus (EntityType, EntityId,  deleted)
select @EntityType, Id as EntityId,   1
from deleted
where id not in (select id from inserted)
", triggerName, tableName, entityTypeId));

            // Seeding wipes every status row of this entity type and records each current table
            // row with deleted=0, so rows that predate the trigger are tracked too.
            if (createSequences)
            {
                string deleteIfExistsSql = String.Format("DELETE FROM RepV3EntityStatus where EntityType = {0}", entityTypeId);
                db.ExecuteNonQuery(deleteIfExistsSql);
                // now insert all the existing records as new records
                string sql2 = string.Format("INSERT INTO RepV3EntityStatus(EntityType, EntityId, deleted) SELECT {0} EntityType, Id, 0 as deleted from [{1}]", entityTypeId, tableName);
                db.ExecuteNonQuery(sql2);
            }
        }

        /// <summary>
        /// Records the child's foreignKeyColumn value, not its own Id, skips nulls, and always
        /// writes deleted=0, so deleting a child with key 12 marks parent 12 as changed. T-SQL
        /// requires the semicolon before WITH. Existing rows are not seeded.
        /// </summary>
        public static void AddChildTableReplicationTrigger(this ITransformationProvider db, string tableName, string foreignKeyColumn, ReplicatedEntityType entityType)
        {
            string triggerName = "TG_" + tableName + "_RepV3EntityStatus";
            int entityTypeId = (int)entityType;


            // first drop the repV3 triggers
            db.ExecuteNonQuery("IF (OBJECT_ID(N'" + triggerName + "') IS NOT NULL) DROP TRIGGER " + triggerName);

            // now add the trigger
            db.ExecuteNonQuery(String.Format(@"

create trigger {0} on [{1}]
AFTER INSERT, UPDATE, DELETE
AS
declare @EntityType int = {2}  -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE
	 
delete 
from	RepV3EntityStatus 
where	EntityType = @EntityType
and		RepV3EntityStatus.EntityId in (select {3} from inserted union select {4} from deleted);
	 
-- the inserts/updates
WITH X(id) as (
	select {5} from inserted where {6} is not null
	union 
	select {7} from deleted where {8} is not null
) 
insert into RepV3EntityStatus(EntityType, EntityId, deleted)
select @EntityType, x.id as EntityId, 0
from X;
",
triggerName, tableName, entityTypeId, foreignKeyColumn, foreignKeyColumn, foreignKeyColumn, foreignKeyColumn, foreignKeyColumn, foreignKeyColumn));
        }

        
        /// <summary>
        /// Joins each inserted or deleted grandchild to childTable on childTable.id =
        /// grandChildToChildForeignKey and records that child's childToParentForeignKey. A
        /// grandchild on child 5, where child 5 points at parent 12, yields (type, 12, 0); a
        /// grandchild whose child row is gone yields nothing. The placeholders are positional, so
        /// the argument list must stay aligned with {0} to {26}.
        /// </summary>
        public static void AddGrandChildTableReplicationTrigger(this ITransformationProvider db, string grandChildTableName, string grandChildToChildForeignKey, string childTable, string childToParentForeignKey, ReplicatedEntityType entityType)
        {
            string triggerName = "TG_" + grandChildTableName + "_RepV3EntityStatus";
            int entityTypeId = (int)entityType;


            // first drop the repV3 triggers
            db.ExecuteNonQuery("IF (OBJECT_ID(N'" + triggerName + "') IS NOT NULL) DROP TRIGGER " + triggerName);

            // now add the trigger
            db.ExecuteNonQuery(String.Format(@"

create trigger {0} on [{1}]
AFTER INSERT, UPDATE, DELETE
AS
declare @EntityType int = {2}  -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE
	 
	 
delete 
from	RepV3EntityStatus 
where	EntityType = @EntityType
and		RepV3EntityStatus.EntityId in (
	SELECT {3}.{4} AS parentId
	FROM {5}
	JOIN inserted ON {6}.id = inserted.{7} 
	UNION
	SELECT {8}.{9} AS parentId
	FROM {10}
	JOIN deleted ON {11}.id = deleted.{12} );
	 
-- the inserts/updates
WITH X(id) as (
	SELECT {13}.{14} AS parentId
	FROM {15}
	JOIN inserted ON {16}.id = inserted.{17} 
    WHERE {18}.{19} IS NOT NULL
	UNION
	SELECT {20}.{21} AS parentId
	FROM {22}
	JOIN deleted ON {23}.id = deleted.{24} 
    WHERE {25}.{26} IS NOT NULL
) 
insert into RepV3EntityStatus(EntityType, EntityId, deleted)
select @EntityType, x.id as EntityId, 0
from X;

", triggerName, grandChildTableName, entityTypeId, childTable, childToParentForeignKey, childTable, childTable, grandChildToChildForeignKey, childTable, childToParentForeignKey, childTable, childTable, grandChildToChildForeignKey, childTable, childToParentForeignKey, childTable, childTable, grandChildToChildForeignKey, childTable, childToParentForeignKey, childTable, childToParentForeignKey, childTable, childTable, grandChildToChildForeignKey, childTable, childToParentForeignKey));

        }
                    
    }
}
