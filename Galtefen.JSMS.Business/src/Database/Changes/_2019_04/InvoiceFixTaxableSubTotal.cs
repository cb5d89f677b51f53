/*
 * Changes the type of the existing Invoice.taxableSubTotal column to currency in place. The
 * database converts the stored values.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_04
{
    [Migration(2019, 5, 16, 14, 47, 4)]
    public class InvoiceFixTaxableSubTotal : Migration
    {
        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.ChangeColumn("Invoice", new Column("taxableSubTotal", DbType.Currency));
        }
    }
}
