/*
 * Creates CharmInvoiceFiscalDocument. Each row links to an invoice through invoiceGid and stores
 * the fiscal number, two generic data fields, revision columns and audit columns. Up then appends
 * four large columns that hold the data sent, the data received, XML text and a PDF.
 */
using Migrator.Framework;

using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{

    [Migration(2018, 7, 30, 10, 49, 22)]
    public class CreateCharmInvoiceFiscalDocument : Migration
    {
        public override void Up()
        {
            // The rev, revTime and gid columns follow the same layout as the other replicated
            // tables in these migrations. The 600-character limits cap fiscalNumber and both
            // generic fields.
            Database.AddTable("CharmInvoiceFiscalDocument",
                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                 new Column("version", DbType.Int32),
                 new Column("rev", DbType.Int32),
                 new Column("revTime", DbType.String, 100),
                 new Column("gid", DbType.Guid),
                 new Column("invoiceGid", DbType.Guid),
                 new Column("dateGenerated", DbType.DateTime),
                 new Column("fiscalNumber", DbType.String,600),
                 new Column("genericData1", DbType.String, 600),
                 new Column("genericData2", DbType.String, 600),
                 new Column("modifiedBy", DbType.Int32),
                 new Column("modifiedTime", DbType.DateTime),
                 new Column("createdBy", DbType.Int32),
                 new Column("createdTime", DbType.DateTime),
                 new Column("comments", DbType.String)
                );

            // These four columns are added with raw SQL Server statements, which gives them
            // exactly VARCHAR(MAX) or VARBINARY(MAX). They must run after AddTable, because ALTER
            // TABLE needs the table to exist.
            Database.ExecuteNonQuery("ALTER TABLE CharmInvoiceFiscalDocument ADD DataSent VARCHAR(MAX)");
            Database.ExecuteNonQuery("ALTER TABLE CharmInvoiceFiscalDocument ADD DataReceived VARCHAR(MAX)");
            Database.ExecuteNonQuery("ALTER TABLE CharmInvoiceFiscalDocument ADD XML VARCHAR(MAX)");
            Database.ExecuteNonQuery("ALTER TABLE CharmInvoiceFiscalDocument ADD PDF VARBINARY(MAX)");
        }

        public override void Down()
        {
        }
    }
}
