/*
 * Two schema migrations: one adds a boolean IsReadOnly column to Invoice, the other creates the
 * UsoCFDI table of codes and descriptions with a boolean State, audit columns, comments, a Gid and
 * a Version.
 */
using Migrator.Framework;


namespace Galtefen.JSMS.Business.Database.Changes._2023_01
{
    /// <summary>
    /// TASK #8638: FaceleFields
    /// </summary>
    [Migration(2023, 1, 1, 1, 0, 1)]
    public class AddIsReadOnly : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Invoice", "IsReadOnly", System.Data.DbType.Boolean);
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }

    /// <summary>
    /// TASK #8638: FaceleFields
    /// </summary>
    [Migration(2023, 2, 1, 1, 0, 7)]
    public class AddUsoCFDI : Migration
    {
        public override void Up()
        {
            // id uses ColumnProperty.Identity, so the database generates its values, but this call
            // declares no primary key. The audit, Gid and Version columns are strings with no set
            // length.
            Database.AddTable("UsoCFDI", 
                new Column("id", System.Data.DbType.Int32, ColumnProperty.Identity),
                new Column("Code", System.Data.DbType.String),
                new Column("Description", System.Data.DbType.String),
                new Column("State", System.Data.DbType.Boolean),                
                new Column("modifiedBy", System.Data.DbType.String),
                new Column("modifiedTime", System.Data.DbType.DateTime),
                new Column("createdBy", System.Data.DbType.String),
                new Column("createdTime", System.Data.DbType.DateTime),
                new Column("comments", System.Data.DbType.String),
                new Column("Gid", System.Data.DbType.String),
                new Column("Version", System.Data.DbType.String)
            );
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
