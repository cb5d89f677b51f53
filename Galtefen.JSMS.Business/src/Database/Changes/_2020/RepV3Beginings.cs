/*
 * Builds the RepV3 change-tracking schema in one SQL script. It creates a lookup table of entity
 * types seeded with Customer (6) and User (1), a status table holding one row per entity, and a
 * view reporting the last write to that status table. It then adds triggers that record Customer
 * changes. The CustomerAddress and CustomerWishlistItem triggers write under the parent customer's
 * id, so a change to either marks that customer as changed with deleted = 0. The script ends by
 * seeding a status row for every existing customer, so tracking starts from a complete list rather
 * than only later edits.
 */
using System.Linq;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    /// <summary>
    /// Creates the RepV3 change tracking tables, status view and customer triggers
    /// </summary>
    [Migration(2020, 1, 22, 11, 00, 01)]
    public class RepV3Beginings : Migration
    {
        // There is no Down method. Once the clients have upgraded, it can't be rolled back..
        public string script = @"
IF OBJECT_ID('dbo.RepV3EntityType', 'U') IS NOT NULL
	DROP TABLE dbo.RepV3EntityType

/* Main table for entity types */
create table RepV3EntityType (
	id			int not null primary key,
	tableName	nvarchar(100),
	weight		int not null,
	iPad		bit,
	cloud		bit,
	isMaster	bit)
GO
/*
  CharmStoreUser = 1,
        PurchaseOrder = 2,
        ProductVendor = 3,
        SystemSetting = 4,
        Product = 5,
        Customer = 6,
        ReceiveOrder = 7,
        CharmStoreGroup = 8,
        ProductLocation = 9,
        ProductInventoryLog = 10,
        InventoryTask = 11,
        Invoice = 12,
        ProductInventoryAdjustment = 13,
        OtherPaymentType = 14,
        TenderType = 15,
        Promotion = 16,
        EntityLog = 17,
        GlobalInvoice = 18,
        FiscalDocument = 19,
        Book = 20,
        /// <summary>
        /// Provisioning Setting for Ipads
        /// </summary>
        IpadProvisioningSetting = 21,
        IpadProvisioningBlob = 22,
        CustomerIdDocumentType = 23,
        CustomerTaxType = 24, // Used differently for every country.  In Argentina is for Factura A Responsibilidad IVa
        FiscalCloseoutReport = 25,
        PriceListStatus = 26,
        InvoiceRule = 27,
        Goal = 28,
        ComplianceEvent  = 29,
        ComplianceTriggerDefinition = 30
       */

insert into RepV3EntityType (id, tableName, weight, iPad, cloud, isMaster) values (6, 'Customer', 50, 0, 1, 1);
insert into RepV3EntityType (id, tableName, weight, iPad, cloud, isMaster) values (1, 'User', 20, 0, 1, 1);
GO
IF OBJECT_ID('dbo.RepV3EntityStatus', 'U') IS NOT NULL
	DROP TABLE dbo.RepV3EntityStatus
/* Main table for change tracking */
create table RepV3EntityStatus (
	seq 		int identity not null primary key,
	entityType	int not null,
	entityId	int not null,
	deleted		bit NOT NULL DEFAULT(0)
)
create unique index IX_RepV3EntityStatus_Entity on RepV3EntityStatus(entityId, entityType)
GO
IF OBJECT_ID('dbo.RepV3Status', 'V') IS NOT NULL
	DROP VIEW dbo.RepV3Status
GO
/* View that gives us quick status of table (for detecting changes) */
CREATE view RepV3Status 
AS
	

	select max(last_user_update)  as LastChange
	FROM sys.dm_db_index_usage_stats WHERE database_id = DB_ID()
	AND OBJECT_ID = OBJECT_ID('RepV3EntityStatus')

GO

/* HOW TO CREATE NEW Replicated Item */

/* Trigger for Customers */
create trigger TG_Customer_RepV3EntityStatus ON Customer
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 6  -- NOTE: THIS MUST BE SET TO THE CORRECT ENTITY TYPE
	 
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
IF (OBJECT_ID(N'dbo.TG_CustomerAddress_RepV3EntityStatus') IS NOT NULL)
	drop trigger TG_CustomerAddress_RepV3EntityStatus
GO
/* example of child table trigger */
create trigger TG_CustomerAddress_RepV3EntityStatus ON CustomerAddress
AFTER INSERT, UPDATE, DELETE
AS
	declare @EntityType int = 6  -- NOTE: THIS MUST BE SET TO THE CORRECT MASTER ENTITY TYPE
	 
	delete 
	from	RepV3EntityStatus 
	where	EntityType = @EntityType
	and		RepV3EntityStatus.EntityId in (select customer from inserted union select customer from deleted);
	
	WITH X(id) as (
		select customer from inserted 
		union 
		select customer from deleted 
	) 
	insert into RepV3EntityStatus(EntityType, EntityId, deleted)
	select @EntityType, x.id as EntityId, 0
	from X;
GO

IF (OBJECT_ID(N'dbo.TG_CustomerWishlistItem_RepV3EntityStatus') IS NOT NULL)
	drop trigger TG_CustomerWishlistItem_RepV3EntityStatus
GO
/* same examble of child table trigger */
create trigger TG_CustomerWishlistItem_RepV3EntityStatus ON CustomerWishlistItem 
AFTER INSERT, UPDATE, DELETE
AS
declare @EntityType int = 6  -- NOTE: THIS MUST BE SET TO THE CORRECT MASTER ENTITY TYPE
	 
	delete 
	from	RepV3EntityStatus 
	where	EntityType = @EntityType
	and		RepV3EntityStatus.EntityId in (select customer from inserted union select customer from deleted);
	
	WITH X(id) as (
		select customer from inserted 
		union 
		select customer from deleted 
	) 
	insert into RepV3EntityStatus(EntityType, EntityId, deleted)
	select @EntityType, x.id as EntityId, 0
	from X;
GO 
insert into RepV3EntityStatus(EntityType, EntityId, deleted)
select 6, id, 0 
from customer
GO



";
        /// <summary>
        /// Each trigger deletes an entity's status row before inserting a new one, which keeps the
        /// unique (entityId, entityType) index satisfied and gives the row a fresh, higher identity
        /// seq. Example: updating customer 42 removes its old row and inserts one with deleted = 0.
        /// Deleting customer 42 leaves id 42 only in the deleted pseudo-table, so its new row has
        /// deleted = 1.
        /// </summary>
        public override void Up()
        {
            // The script drops RepV3EntityType and RepV3EntityStatus if they exist before creating
            // them, so any earlier tracked rows are lost when it runs. Its GO lines split it into
            // batches because SQL Server requires CREATE VIEW and CREATE TRIGGER to open a batch.
            Galtefen.JSMS.Business.Database.Helpers.ScriptHelper.RunScript(Database, script);
        }
        /// <summary>
        /// Left empty, so rolling back past this migration keeps the tables, view, triggers and
        /// seeded rows in place, and later Customer writes keep producing status rows.
        /// </summary>
        public override void Down()
        {
        }
    }
}
