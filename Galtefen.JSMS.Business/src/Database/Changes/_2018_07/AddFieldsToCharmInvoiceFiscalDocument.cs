/*
 * Extends CharmInvoiceFiscalDocument with the invoice type and class, a posted flag, an error
 * message and a flag for reporting to the mall. No existing rows are filled in.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{
    [Migration(2018, 8, 15, 16, 32, 00)]
    public class AddFieldsToCharmInvoiceFiscalDocument : Migration
    {
        public override void Up()
        {
            Database.AddColumn("CharmInvoiceFiscalDocument", "invoiceType", DbType.Int32);
            Database.AddColumn("CharmInvoiceFiscalDocument", "invoiceClassGid", DbType.Guid);
            Database.AddColumn("CharmInvoiceFiscalDocument", "isPosted", DbType.Boolean);
            // errorMessage is the only column here sized with int.MaxValue, so it can hold long
            // text instead of being capped like the other string columns.
            Database.AddColumn("CharmInvoiceFiscalDocument", "errorMessage", DbType.String, int.MaxValue);
            Database.AddColumn("CharmInvoiceFiscalDocument", "isReportedToMall", DbType.Boolean);
        }

        public override void Down()
        {
        }
    }
}
