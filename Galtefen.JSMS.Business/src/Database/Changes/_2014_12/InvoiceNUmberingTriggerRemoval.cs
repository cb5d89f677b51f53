/*
 * Drops the tg_invoice_number and tg_invoice_number_peru triggers. Each drop is guarded by an
 * object_id check for type 'TR', so a trigger that is already missing is skipped instead of
 * raising an error.
 */
using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_12
{
    [Migration(2014, 12, 15, 15, 47, 00)]
    public class InvoiceNUmberingTriggerRemoval : Migration
    {
        public override void Up()
        {

			Database.ExecuteNonQuery(@"
if  (object_id('tg_invoice_number','TR') IS NOT NULL)
	DROP TRIGGER [dbo].[tg_invoice_number]
if  (object_id('tg_invoice_number_peru','TR') IS NOT NULL)
    DROP TRIGGER dbo.tg_invoice_number_peru
");

        }

        public override void Down()
        {
            
        }


    }
}
