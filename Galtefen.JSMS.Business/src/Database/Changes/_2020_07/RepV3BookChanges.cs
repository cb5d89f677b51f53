/*
 * Moves Book, Sheet and SheetItem to replication triggers. It first removes their revision and
 * audit columns, then adds cloud-management columns to Book, then attaches triggers that tie all
 * three tables to the Book entity type. The columns are reshaped before the triggers are created.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migration(2020, 7, 29, 11, 5, 3)]
    public class RepV3BookChanges : Migration
    {
        public override void Down()
        {
           
          
        }

        public override void Up()
        {
            // The removals are not guarded by ColumnExists, unlike the cleanup migrations.
            Database.RemoveColumn("Book", "Rev");
            Database.RemoveColumn("Book", "RevTime");
            Database.RemoveColumn("Book", "MasterTemplateGid");
            // IsCloudManaged and CloudRevTime are added to Book only; Sheet and SheetItem get no
            // new columns.
            Database.AddColumn("Book", "IsCloudManaged", DbType.Boolean);
            Database.AddColumn("Book", "CloudRevTime", DbType.DateTime);
            Database.RemoveColumn("Sheet", "modifiedBy");
            Database.RemoveColumn("Sheet", "modifiedTime");
            Database.RemoveColumn("Sheet", "createdBy");
            Database.RemoveColumn("Sheet", "createdTime");
            Database.RemoveColumn("Sheet", "comments");
            Database.RemoveColumn("Sheet", "template");

            Database.RemoveColumn("SheetItem", "modifiedBy");
            Database.RemoveColumn("SheetItem", "modifiedTime");
            Database.RemoveColumn("SheetItem", "createdBy");
            Database.RemoveColumn("SheetItem", "createdTime");
            Database.RemoveColumn("SheetItem", "comments");

            // Book is the top-level entity for replication.
            RepV3MigrationHelper.AddReplicationTrigger(Database, "Book", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Book,true);
            // Sheet rows lead to their Book through the book column.
            RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "Sheet", "book", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Book);
            // SheetItem rows reach Book in two steps: through sheet to Sheet, then through book to
            // Book.
            RepV3MigrationHelper.AddGrandChildTableReplicationTrigger(Database, "SheetItem", "sheet", "sheet", "book", Galtefen.Charm.Objects.Specs.System.ReplicatedEntityType.Book);
            
        }
    }
}
