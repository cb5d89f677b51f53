/*
 * Copies invoiceId from the linked InvoiceTransaction into each InvoicePayment row whose invoiceId
 * is null or different.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;

    [Migration(0x7dd, 2, 1, 15, 0x1d, 0)]
    public class FillNewInvoiceIdFIeld : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // This is an inner join, so payments with no matching transaction keep their current
            // invoiceId.
            base.Database.ExecuteNonQuery("update invoicePayment\r\n                    set invoiceId = it.invoiceId\r\n                    from invoicePayment ip\r\n                    join invoiceTransaction it on ip.invoiceTransactionId = it.id\r\n                    where ip.invoiceId <> it.invoiceId or ip.invoiceId is null\r\n                ");
        }
    }
}
