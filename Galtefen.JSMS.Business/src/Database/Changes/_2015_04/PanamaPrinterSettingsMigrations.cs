/*
 * Creates the PanamaPrinterSettings table with an identity id, outFolder and inFolder columns of
 * size 200, four header and four trailer columns of size 240, and the shared version and audit
 * columns. Later changes in this set add isEnabled, the sale and return file name formats and
 * their response formats to this table, so it must exist first.
 */
using Migrator.Framework;
using System;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 04, 28, 15, 50, 0)]
    public class PanamaPrinterSettingsMigrations : Migration
    {
        #region Public Instance Methods

        public override void Up()
        {
            // Headers and trailers are fixed numbered columns, four of each, so adding a fifth
            // line means adding another column.
            Database.AddTable("PanamaPrinterSettings",
                              new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity), 
                              new Column("outFolder",DbType.String,200),
                              new Column("inFolder",DbType.String,200),
                              new Column("header1",DbType.String,240),
                              new Column("header2", DbType.String, 240),
                              new Column("header3", DbType.String, 240),
                              new Column("header4", DbType.String, 240),
                              new Column("trailer1", DbType.String, 240),
                              new Column("trailer2", DbType.String, 240),
                              new Column("trailer3", DbType.String, 240),
                              new Column("trailer4", DbType.String, 240),
                              new Column("version",DbType.Int32),
                              new Column("modifiedBy",DbType.Int32),
                              new Column("modifiedTime",DbType.DateTime),
                              new Column("createdBy",DbType.Int32),
                              new Column("createdTime",DbType.DateTime),
                              new Column("comments", DbType.String));

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
