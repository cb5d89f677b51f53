/*
 * Folds InvoiceTransaction into the rows that pointed at it. Invoice payments and invoice details
 * with no invoiceId take one from their linked transaction, and then the link columns and the
 * InvoiceTransaction table are dropped.
 */
using DevExpress.Xpo;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 2, 6, 16, 41, 0)]
	public class RemoveInvoiceTransaction : Migration{

		public override void Up() {
			// Only rows whose invoiceId is null are touched, so existing values are kept; a row
			// whose transaction link matches nothing is not joined and stays null.
			Database.ExecuteNonQuery(@"
update invoicePayment
set invoiceId = invoiceTransaction.invoiceId
FROM invoicePayment 
JOIN invoiceTransaction on invoicePayment.invoiceTransactionId = invoiceTransaction.id
where invoicePayment.invoiceId is null;
");

			Database.ExecuteNonQuery(@"
update invoiceDetail
set invoiceId = invoiceTransaction.invoiceID
FROM invoiceDetail
JOIN invoiceTransaction on invoiceDetail.invoiceTransactionId = invoiceTransaction.id
where invoiceDetail.invoiceId is null;

");
			// Both copy statements above must run before this point, because dropping the link
			// columns loses the mapping; foreign keys go first so the column can be removed.
			Database.RemoveAllForeignKeys("InvoiceDetail", "invoiceTransactionId");
			Database.RemoveColumn("InvoiceDetail", "invoiceTransactionId");
			Database.RemoveColumn("invoicePayment", "invoiceTransactionId");
			Database.RemoveTable("InvoiceTransaction");
		}

		public override void Down() {
			
		}

	}
}
