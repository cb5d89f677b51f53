using System.Linq;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._12_7_0
{
    /// <summary>
    /// Timestamped one minute before PurchaseOrderChanges, which calls this procedure, so it must
    /// keep an earlier timestamp.
    /// </summary>
    [Migration(2012, 6, 22, 2, 57, 0)]
    public class DBDropHelper : Migration
    {
        /// <summary>
        /// Installs DropColumnCascading, which drops the constraints, defaults and nonclustered
        /// non-unique indexes on a column so the column can be removed afterwards. The procedure
        /// does not drop the column itself.
        /// </summary>
        public override void Up()
        {
            // Dropping any existing procedure first lets this step run again without CREATE
            // PROCEDURE failing on a duplicate name.
            Database.ExecuteNonQuery(
                @"
                    IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'DropColumnCascading')
                    DROP PROCEDURE DropColumnCascading
                ");
                

            // CREATE PROCEDURE has to be the first statement in its batch, so it is sent as a
            // separate command. Table matching is by name only, so same-named tables in other
            // schemas also match. Index drops are fixed to dbo. The cursor is closed and
            // deallocated at the end. Each statement is printed before it runs.
            Database.ExecuteNonQuery(
            @"

            CREATE PROCEDURE DropColumnCascading @tablename nvarchar(500), @columnname nvarchar(500)
            AS

            SELECT CONSTRAINT_NAME, 'C' AS type
            INTO #dependencies
            FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE WHERE TABLE_NAME = @tablename AND COLUMN_NAME = @columnname

            INSERT INTO #dependencies
            select d.name, 'C'
            from sys.default_constraints d
            join sys.columns c ON c.column_id = d.parent_column_id AND c.object_id = d.parent_object_id
            join sys.objects o ON o.object_id = d.parent_object_id
            WHERE o.name = @tablename AND c.name = @columnname

            INSERT INTO #dependencies
            SELECT i.name, 'I'
            FROM sys.indexes i
            JOIN sys.index_columns ic ON ic.index_id = i.index_id and ic.object_id=i.object_id
            JOIN sys.columns c ON c.column_id = ic.column_id and c.object_id=i.object_id
            JOIN sys.objects o ON o.object_id = i.object_id
            where o.name = @tableName AND i.type=2 AND c.name = @columnname AND is_unique_constraint = 0

            DECLARE @dep_name nvarchar(500)
            DECLARE @type nchar(1)

            DECLARE dep_cursor CURSOR
            FOR SELECT * FROM #dependencies

            OPEN dep_cursor

            FETCH NEXT FROM dep_cursor 
            INTO @dep_name, @type;

            DECLARE @sql nvarchar(max)

            WHILE @@FETCH_STATUS = 0
            BEGIN
                SET @sql = 
                    CASE @type
                        WHEN 'C' THEN 'ALTER TABLE ' + QUOTENAME(@tablename) + ' DROP CONSTRAINT ' + QUOTENAME(@dep_name)
                        WHEN 'I' THEN 'DROP INDEX ' + QUOTENAME(@dep_name) + ' ON dbo.' + QUOTENAME(@tablename)
                    END
                print @sql
                EXEC sp_executesql @sql
                FETCH NEXT FROM dep_cursor 
                INTO @dep_name, @type;
            END

            CLOSE dep_cursor
            DEALLOCATE dep_cursor
");
        }

        /// <summary>
        /// Down is empty, so the procedure stays installed.
        /// </summary>
        public override void Down()
        {
        }
    }
}
