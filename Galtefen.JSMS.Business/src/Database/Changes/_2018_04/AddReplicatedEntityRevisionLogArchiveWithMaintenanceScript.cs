/*
 * Creates an archive table with the same columns as ReplicatedEntityRevisionLog, plus a stored
 * procedure that moves log rows into it. For each entity type, the procedure takes the highest
 * lastStoreSequence in CloudReplicationLinkStatus and copies every log row of that type whose id
 * is at or below it. It then deletes those ids from the log and returns row counts before and
 * after, all in one transaction. Entity types with no status row drop out of the inner join and
 * are never archived.
 */
using System.Linq;
using DotNetProjects.Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    /// <summary>
    /// The migration runner orders steps by this stamp, not by the folder name.
    /// </summary>
    [Migration(2018, 5, 11, 9, 56, 00)]
    public class AddReplicatedEntityRevisionLogArchiveWithMaintenanceScript: Migration
    {
        /// <summary>
        /// Example: if the highest sequence for type 5 is 1200, type 5 log rows with ids up to 1200
        /// move, and row 1201 stays. The delete removes every log id found anywhere in the archive,
        /// not just the rows inserted in this run. Maint_Main, created by
        /// ADdMaintenanceStoredProcs, calls this procedure first.
        /// </summary>
        public override void Up()
        {
            // Rerunning drops and recreates the archive table, which discards any rows already
            // archived.
            string script = @"
if OBJECT_ID (N'dbo.ReplicatedEntityRevisionLogArchive',  N'U') IS NOT NULL
	DROP TABLE ReplicatedEntityRevisionLogArchive
GO

 CREATE TABLE ReplicatedEntityRevisionLogArchive (
	id int primary key,
	version int,
	entityGuid uniqueidentifier,
	entityType int,
	rev int,
	revTime nvarchar(400),
	deleted bit 
	)
GO
IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' and name = 'Maint_ArchiveReplicatedEntityRevisionLog')
   DROP PROC Maint_ArchiveReplicatedEntityRevisionLog
GO

create proc Maint_ArchiveReplicatedEntityRevisionLog
AS

-- MOVEOUT Log Records for everything that's already been replicated

-- Since cloud replicationlinkstatus may be holding records for other computers (for when the 
-- computer in the store acting as the server changes) we're going to aways go with the max
-- sequence.
-- 
-- so , if there are checkpoint records with old sequences we don't care since we assume 
-- the records with the higher sequences are the latest replicated.

begin tran;

declare @rowsBefore int 
declare @rowsAfter int

set @rowsBefore = ( select count(*) from ReplicatedEntityRevisionLog );

with latest as (
select entityType, max(lastStoreSequence) lastReplicatedSequence
 from CloudReplicationLinkStatus
 group by entityTYpe
 )
 insert into ReplicatedEntityRevisionLogArchive(id, version, entityGuid, entityType, rev, revTime,deleted)
select id, version,entityGuid, rerl.entityType, rev, revTime,deleted
from ReplicatedEntityRevisionLog rerl
join latest on latest.entityType = rerl.entityType
where id <= lastReplicatedSequence
order by id ;

delete from ReplicatedEntityRevisionLog where id in (select id from ReplicatedEntityRevisionLogArchive)

set @rowsAfter = (select count(*) from ReplicatedEntityRevisionLog)
select @rowsBefore as rowsBefore, @rowsAFter as rowsAfter
commit tran

GO";
            // The procedure is only created here; it moves nothing until something executes it.
            ScriptHelper.RunScript(Database, script);
        }

        /// <summary>
        /// Down is empty, so the archive table and procedure remain after a rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
