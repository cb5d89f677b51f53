/*
 * Creates the FiscalCloseoutResults table. Each row records a report date, a location guid, the
 * count and total amount of invoices, the count and total amount of credit notes, and the source
 * document text, together with revision and audit columns like those of the other fiscal tables.
 */
using Migrator.Framework;

using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{

    [Migration(2018, 8, 7, 10, 49, 5)]
    public class CreateFiscalCloseoutResults : Migration
    {
        public override void Up()
        {
            // The two amount columns are decimals. sourceDoc is given int.MaxValue as its length
            // so it can hold a full report document. A count and its matching total are stored
            // separately and are not checked against each other.
            Database.AddTable("FiscalCloseoutResults",
                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                 new Column("version", DbType.Int32),
                 new Column("rev", DbType.Int32),
                 new Column("revTime", DbType.String, 100),
                 new Column("gid", DbType.Guid),
                 new Column("reportDate", DbType.DateTime),
                 new Column("locationGid", DbType.Guid),
                 new Column("numberOfInvoices", DbType.Int32),
                 new Column("totalInvoiceAmount", DbType.Decimal),
                 new Column("numberOfCreditNotes", DbType.Int32),
                 new Column("totalCreditNotesAmount", DbType.Decimal),
                 new Column("sourceDoc", DbType.String, int.MaxValue),
                 new Column("modifiedBy", DbType.Int32),
                 new Column("modifiedTime", DbType.DateTime),
                 new Column("createdBy", DbType.Int32),
                 new Column("createdTime", DbType.DateTime),
                 new Column("comments", DbType.String));

            Database.AddColumn("Customer", "customerTaxTypeId", DbType.Int32);
            Database.AddForeignKey("FK_Customer_IdTaxType", "Customer", "customerTaxTypeId", "CustomerTaxType", "id");
        }

        public override void Down()
        {
        }
    }
}
