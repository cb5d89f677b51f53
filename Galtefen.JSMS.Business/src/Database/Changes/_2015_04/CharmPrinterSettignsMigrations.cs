/*
 * Creates the CharmReceiptPrinter and CharmPrinterSettings tables. Each has an identity primary
 * key id and the version, modifiedBy, modifiedTime, createdBy, createdTime and comments columns
 * that other tables in these changes also carry. No foreign key links the two tables. Later
 * changes add folder and isDefault columns to CharmReceiptPrinter, so it must exist before those
 * run.
 */
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 04, 30, 15, 44, 0)]
    public class CharmPrinterSettignsMigrations : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            // windowsPrinterName holds up to 240 characters. type is a plain integer with no
            // foreign key behind it.
            Database.AddTable("CharmReceiptPrinter",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("code", DbType.String, 200),
                new Column("name", DbType.String, 200),
                new Column("type", DbType.Int32),
                new Column("windowsPrinterName", DbType.String, 240),
                new Column("version", DbType.Int32),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                new Column("createdTime", DbType.DateTime),
                new Column("comments", DbType.String));

            Database.AddTable("CharmPrinterSettings",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("clientMode", DbType.Int32),
                new Column("version", DbType.Int32),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                new Column("createdTime", DbType.DateTime),
                new Column("comments", DbType.String)
                );
        }

        #endregion
    }
}
