/*
 * Up creates two import tables, UltraImportFileDetail and UltraImportFileInfo, and adds a boolean
 * usesExternalPrice column to Product. All three changes share this migration's version, so they
 * are applied together.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_09
{
    [Migration(2016, 10, 1, 9, 44, 0)]
    public class AddUltraDatabaseFields : Migration
    {
        public override void Up()
        {



            // The database assigns id on insert because it is an identity primary key. ultraPrice
            // uses DbType.Currency, and the text columns are capped at 100 or 300 characters.
            Database.AddTable("UltraImportFileDetail",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("ultraFileInfoId", DbType.Int32),
                new Column("ixmezoStyleNumber", DbType.String, 100),
                new Column("ultraItemNumber", DbType.String, 100),
                new Column("ultraPrice", DbType.Currency),
                new Column("ultraQuantity", DbType.Int32),
                new Column("errored", DbType.Boolean),
                new Column("comments", DbType.String, 300),
                new Column("version", DbType.Int32));



            // No constraint links this table to the detail table here, so the order of the two
            // AddTable calls does not matter. Unlike the detail table, this one gets no version
            // column here; AddUltraForgotVesion adds it under a later stamp.
            Database.AddTable("UltraImportFileInfo",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("dateImported", DbType.DateTime),
                new Column("dateProcessed", DbType.DateTime),
                new Column("fileNameImported", DbType.String, 300));

            Database.AddColumn("Product", "usesExternalPrice", DbType.Boolean);
        }

        public override void Down()
        {
        }
    }
}
