/*
 * Extends RepV3 change tracking to eight more tables: PhoneType, AddressType, Country, City,
 * State, Province, CityInternational and ClockEntry, with entity types 31 to 38 in that order. For
 * each table the script drops any existing trigger and creates one with the same
 * delete-then-insert shape as the Customer trigger. It adds a gid uniqueidentifier column when
 * COL_LENGTH shows it is missing, then runs an update that sets gid to itself. That update changes
 * no data but fires the new trigger for every row, so each existing row gets a status row with
 * deleted = 0 as its initial population.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    /// <summary>
    /// Generates triggers and initial population for RepV3 - CRV3Mar20
    /// </summary>
    [Migration(2020, 1, 28, 11, 00, 01)]
    public class RepV3_AddingLookupsAndClockEntries : Migration
    {
        // There is no Down method. Once the clients have upgraded, it can't be rolled back..
        public string script = @"
 
go


IF (OBJECT_ID(N'dbo.TG_PhoneType_RepV3EntityStatus') IS NOT NULL)
	drop trigger TG_PhoneType_RepV3EntityStatus;
GO
create trigger TG_PhoneType_RepV3EntityStatus ON PhoneType
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 31  -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE
	 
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
GO 
IF COL_LENGTH('dbo.PhoneType','gid') IS NULL
BEGIN
ALTER TABLE PhoneType
	ADD gid uniqueidentifier not null default(newid())
END;
GO
update phoneType set gid = gid
GO
--- ADDRESS TYPE
 
IF (OBJECT_ID(N'dbo.TG_AddressType_RepV3EntityStatus') IS NOT NULL) --!
	drop trigger TG_AddressType_RepV3EntityStatus; --!
GO
create trigger TG_AddressType_RepV3EntityStatus ON AddressType --! !
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 32  -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE !!!
	 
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
GO 
IF COL_LENGTH('dbo.AddressType','gid') IS NULL -- !
BEGIN
ALTER TABLE AddressType -- !
	ADD gid uniqueidentifier not null default(newid())
END;
GO
update AddressType set gid = gid  -- !
GO


--- COUNTRY
 
IF (OBJECT_ID(N'dbo.TG_Country_RepV3EntityStatus') IS NOT NULL) --!
	drop trigger TG_Country_RepV3EntityStatus; --!
GO
create trigger TG_Country_RepV3EntityStatus ON Country --! !
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 33 -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE !!!
	 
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
GO 
IF COL_LENGTH('dbo.Country','gid') IS NULL -- !
BEGIN
ALTER TABLE Country -- !
	ADD gid uniqueidentifier not null default(newid())
END;
GO
update Country set gid = gid  -- !
GO 



--- City
 
IF (OBJECT_ID(N'dbo.TG_City_RepV3EntityStatus') IS NOT NULL) --!
	drop trigger TG_City_RepV3EntityStatus; --!
GO
create trigger TG_City_RepV3EntityStatus ON City --! !
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 34 -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE !!!
	 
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
GO 
IF COL_LENGTH('dbo.City','gid') IS NULL -- !
BEGIN
ALTER TABLE City -- !
	ADD gid uniqueidentifier not null default(newid())
END;
GO
update City set gid = gid  -- !
GO 

--- State
 
IF (OBJECT_ID(N'dbo.TG_State_RepV3EntityStatus') IS NOT NULL) --!
	drop trigger TG_State_RepV3EntityStatus; --!
GO
create trigger TG_State_RepV3EntityStatus ON State --! !
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 35 -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE !!!
	 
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
GO 
IF COL_LENGTH('dbo.State','gid') IS NULL -- !
BEGIN
ALTER TABLE State -- !
	ADD gid uniqueidentifier not null default(newid())
END;
GO
update State set gid = gid  -- !
GO 



--- Province
 
IF (OBJECT_ID(N'dbo.TG_Province_RepV3EntityStatus') IS NOT NULL) --!
	drop trigger TG_Province_RepV3EntityStatus; --!
GO
create trigger TG_Province_RepV3EntityStatus ON Province --! !
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 36 -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE !!!
	 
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
GO 
IF COL_LENGTH('dbo.Province','gid') IS NULL -- !
BEGIN
ALTER TABLE Province -- !
	ADD gid uniqueidentifier not null default(newid())
END;
GO
update Province set gid = gid  -- !
GO 





--- CityInternational
 
IF (OBJECT_ID(N'dbo.TG_CityInternational_RepV3EntityStatus') IS NOT NULL) --!
	drop trigger TG_CityInternational_RepV3EntityStatus; --!
GO
create trigger TG_CityInternational_RepV3EntityStatus ON CityInternational --! !
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 37 -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE !!!
	 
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
GO 
IF COL_LENGTH('dbo.CityInternational','gid') IS NULL -- !
BEGIN
ALTER TABLE CityInternational -- !
	ADD gid uniqueidentifier not null default(newid())
END;
GO
update CityInternational set gid = gid  -- !
GO 

 
 --- ClockEntry
 
IF (OBJECT_ID(N'dbo.TG_ClockEntry_RepV3EntityStatus') IS NOT NULL) --!
	drop trigger TG_ClockEntry_RepV3EntityStatus; --!
GO
create trigger TG_ClockEntry_RepV3EntityStatus ON ClockEntry --! !
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 38 -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE !!!
	 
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
GO 
IF COL_LENGTH('dbo.ClockEntry','gid') IS NULL -- !
BEGIN
ALTER TABLE ClockEntry -- !
	ADD gid uniqueidentifier not null default(newid())
END;
GO
update ClockEntry set gid = gid  -- !
GO 

 
";
        /// <summary>
        /// Every step is guarded or clears its own earlier work, so Up can run on a database where
        /// part of the script has already run. The OBJECT_ID check drops an older trigger before
        /// CREATE TRIGGER, and the COL_LENGTH check skips the ALTER when gid already exists.
        /// Because the column is NOT NULL with a newid() default, SQL Server fills it for existing
        /// rows as it is added. The trigger must be created before the self-update, since an update
        /// run first would fire nothing and leave the table without status rows.
        /// </summary>
        public override void Up()
        {
            // Trace for Country (type 33) with rows 1, 2 and 3: the self-update fires the trigger
            // once, with all three ids in both inserted and deleted. The trigger deletes any type
            // 33 status rows for ids 1 to 3 and inserts three rows with deleted = 0. The deletes
            // step adds nothing, because every deleted id is also in inserted. Running the update
            // again deletes and reinserts the same three rows with new seq values, so the unique
            // (entityId, entityType) index never sees a duplicate.
            ScriptHelper.RunScript(Database, script);
        }
        /// <summary>
        /// Left empty, so rolling back keeps the eight triggers, the gid columns and the status
        /// rows. A later Up still succeeds: triggers are dropped before they are created, gid is
        /// added only when missing, and the self-updates just replace each status row with a fresh
        /// seq. Until something removes the triggers, every insert, update or delete on these
        /// tables keeps adding or replacing status rows.
        /// </summary>
        public override void Down()
        {
        }
    }
}
