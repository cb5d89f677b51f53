/*
 * Holds two migrations that each add one boolean column: isManual on CharmInvoiceFiscalDocument
 * and isFiscalRequired on Invoice. Neither one backfills existing rows.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{
    [Migration(2018, 8, 19, 13, 29, 01)]
    public class AddIsManualToCharmInvoiceFiscalDocument : Migration
    {
        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            // CharmInvoiceFiscalDocument must already exist here; it is created by
            // CreateCharmInvoiceFiscalDocument, whose version is earlier.
            Database.AddColumn("CharmInvoiceFiscalDocument", "isManual", DbType.Boolean);

        }
    }

    [Migration(2018, 8, 21, 16, 19, 01)]
    public class AddIsFiscalRequiredToInvoice : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Invoice", "isFiscalRequired", DbType.Boolean);
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
