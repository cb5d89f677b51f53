/*
 * Adds a filtered unique index on Invoice.InvoiceLookupCode. Non-null codes must be distinct,
 * while any number of rows may leave the code null.
 */
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_06
{
    [Migration(2017, 6, 29, 9, 28, 01)]
    public class AddInvoiceLookupCodeUniqueConstraint : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery(@"
CREATE UNIQUE NONCLUSTERED INDEX IX_Invoice_InvoiceLookupCOde ON INVOICE(InvoiceLookupCode) WHERE invoiceLookupCOde IS NOT NULL;
");
            
        }

        public override void Down()
        {
        }
    }
}
