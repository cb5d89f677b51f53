/*
 * Creates the InvoiceNumber and InvoiceClass tables, links Invoice and InvoiceNumber to
 * InvoiceClass through invoiceClassId foreign keys, and then moves rows from the invoicenumbering
 * table into InvoiceNumber. All tables and columns are created before any foreign key is added,
 * because each key needs both of its tables to exist. InvoiceNumber is created before
 * InvoiceClass, and that works only because its key is added afterwards.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2014_12
{
    [Migration(2014, 12, 15, 14, 24, 00)]
    public class InvoiceClassTables : Migration
    {
        public override void Up()
        {
            Database.AddTable("InvoiceNumber",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("invoiceType", DbType.Int32),
                new Column("invoiceClassId", DbType.Int32),
                new Column("useNumbering", DbType.Boolean),
                new Column("prefix", DbType.String, 30),
                new Column("suffix", DbType.String, 30),
                new Column("leadingZero", DbType.Int32),
                new Column("lastUsedNumber", DbType.Int32),
                new Column("version", DbType.Int32),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                new Column("createdTime", DbType.DateTime),
                new Column("comments", DbType.String)
                );

            Database.AddTable("InvoiceClass",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("invoiceType", DbType.Int32),
                new Column("code", DbType.String, 30),
                new Column("name", DbType.String, 300),
                new Column("receiptText", DbType.String, 300),
                new Column("receiptCode", DbType.String, 300),
                new Column("receiptData1", DbType.String, 300),
                new Column("receiptData2", DbType.String, 300),
                new Column("version", DbType.Int32));

            Database.AddColumn("Invoice", "invoiceClassId", DbType.Int32);
            Database.AddForeignKey("FK_Invoice_InvoiceClassId", "Invoice", "invoiceClassId","invoiceClass","id");
            Database.AddForeignKey("FK_InvoiceNumber_InvoiceClassId", "InvoiceNumber", "invoiceClassId", "invoiceClass", "id");

            // The block runs only when invoicenumbering has rows. It first empties InvoiceNumber
            // and then copies prefix, suffix, leadingzero and lastusednumber from each old row.
            // useNumbering is set to 1, and invoiceType and invoiceClassId are left null, so each
            // old row becomes one numbering row with no class.
            Database.ExecuteNonQuery(@"
 if exists(select * from invoicenumbering)
 begin
 delete from invoiceNumber
 insert into invoiceNumber(invoiceType,invoiceClassId,useNumbering,prefix,suffix,leadingzero,lastusednumber)
 select null, null, 1, prefix, suffix, leadingzero, lastusednumber from invoiceNUmbering
 
end

");
        }

        public override void Down()
        {
        }
    }
}
