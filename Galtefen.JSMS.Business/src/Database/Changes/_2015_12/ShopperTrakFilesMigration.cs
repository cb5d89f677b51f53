/*
 * Creates the ShopperTrakFiles table, which holds one row per file with its name, its download and
 * import times and its content stored as a string. ShopperTrakFIle2sMigration later renames this
 * table.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_12 { 
    [Migration(2016,1,17)]
    public class ShopperTrakFIlesMigration : Migration {
            public override void Up() {
                Database.AddTable("ShopperTrakFiles",
                                     new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                     new Column("dateDownloaded", DbType.DateTime),
                                     new Column("dateImported",DbType.DateTime),
                                     new Column("fileName",DbType.String,100),
                                     new Column("fileData", DbType.String,100000),
                                     new Column("version", DbType.Int32)
                                     );

            }

            public override void Down() {
            }
        }
}
