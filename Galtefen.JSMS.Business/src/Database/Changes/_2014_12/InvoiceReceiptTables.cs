/*
 * Creates InvoiceTypeReceiptText, keyed by an identity id, which holds six receipt text fields of
 * up to 1000 characters for an invoiceType, plus version and audit columns.
 */
using System;
using System.Data;
using Migrator;

using Migrator.Framework;


namespace Galtefen.JSMS.Business.Database.Changes._2014_12
{
    [Migration(2014, 12, 30, 11, 57, 00)]
    public class InvoiceReceiptTables : Migration
    {
        public override void Up()
        {
            // invoiceType is a plain integer with no foreign key or unique constraint declared, so
            // nothing here stops two rows from having the same type.
            Database.AddTable("InvoiceTypeReceiptText", 
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("invoiceType", DbType.Int32),
                new Column("text1", DbType.String, 1000),
                new Column("text2", DbType.String, 1000),
                new Column("text3", DbType.String, 1000),
                new Column("text4", DbType.String, 1000),
                new Column("text5", DbType.String, 1000),
                new Column("text6", DbType.String, 1000),
                new Column("version", DbType.Int32),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                new Column("createdTime", DbType.DateTime),
                new Column("comments", DbType.String, 1000        ));


        }

        public override void Down()
        {
        }

    }
}
