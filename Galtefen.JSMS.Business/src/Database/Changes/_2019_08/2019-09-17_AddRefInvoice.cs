using Migrator.Framework;
using System;
using System.Data;
using System.Linq;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    /// <summary>
    /// Adds the referenced invoice column to InvoicePayment and the referencing payments flag to Invoice
    /// </summary>
    [Migration(2019, 9, 17, 11, 10, 0)]
    public class AddRefInvoiceToInvoicePayment : Migration
    {
        /// <summary>
        /// Both new columns are nullable and have no default, so existing invoices get NULL for
        /// hasReferencingPayments. Only the trigger added later sets this flag.
        /// </summary>
        public override void Up()
        {
            Database.AddColumn("Invoice", "hasReferencingPayments", DbType.Boolean);
            Database.AddColumn("InvoicePayment", "refInvoiceId", DbType.Int32);
            // The foreign key makes sure refInvoiceId is either NULL or the id of an existing
            // invoice. Because of this, an invoice that payments still reference cannot be
            // deleted.
            Database.AddForeignKey("FK_InvoicePaymentRef_Invoice", "InvoicePayment", "refInvoiceId", "Invoice", "id");
        }

        public override void Down()
        {
        }
    }

    /// <summary>
    /// Adds the flag that disallows referencing payments to Invoice
    /// </summary>    
    [Migration(2019, 9, 17, 11, 10, 2)]
    public class AddNotAllowReferencingPayments : Migration
    {
        /// <summary>
        /// The new column is nullable. The shown code never sets it or reads it.
        /// </summary>
        public override void Up()
        {
            Database.AddColumn("Invoice", "referencingPaymentsNotAllowed", DbType.Boolean);
        }

        public override void Down()
        {
        }
    }

    /// <summary>
    /// Creates the trigger that keeps the referencing payments flag of invoices up to date
    /// </summary>    
    [Migration(2019, 9, 17, 11, 11, 1)]
    public class AddInvoiceReferencingPaymentTrigger : Migration
    {
        /// <summary>
        /// The trigger is dropped first in its own call, so CREATE TRIGGER can be the first
        /// statement of the next batch.
        /// </summary>
        public override void Up()
        {
            Database.ExecuteNonQuery(@"


IF EXISTS (select * from sys.objects where type = 'TR' and name = 'TG_InvoicePayment_UpdateRefInvoices')
BEGIN
      DROP TRIGGER TG_InvoicePayment_UpdateRefInvoices
END;

");

            // For every referenced invoice touched by the statement, the flag is first reset to 0.
            // It is then set to 1 where any posted payment still points at that invoice.
            // Example: one payment referencing invoice 7 is deleted, so invoice 7 stays 1
            // if other posted payments still reference it.
            Database.ExecuteNonQuery(@"
CREATE TRIGGER dbo.TG_InvoicePayment_UpdateRefInvoices
   ON  dbo.InvoicePayment 
   AFTER INSERT,DELETE,UPDATE
AS 
BEGIN
	-- SET NOCOUNT ON added to prevent extra result sets from
	-- interfering with SELECT statements.
	SET NOCOUNT ON;
	 
	-- create a able with the affected referenced invoice ides
	DECLARE @invoiceIds TABLE ( id int not null)
	INSERT INTO @invoiceIds(id) (select refInvoiceId from inserted where refINvoiceId is not null 
		union select refInvoiceId from deleted where refInvoiceId is not null)

	-- we are now assuming all these referenced invoice no longer have referencing payments
	update invoice set hasReferencingPayments = 0 where id in (select id from @invoiceIds)

	-- we turn it back on for all the ones that still do.
	update invoice set hasReferencingPayments = 1 where id in  (
		select refInvoiceId  
		from InvoicePayment
		where InvoicePayment.posted = 1
		and   refInvoiceId in (select id from @invoiceIds) -- we only care about the invoices affected in this scope
		and   refInvoiceId is not null
		group by refInvoiceId
		having count(*) > 0
	)
END
");
        }

        public override void Down()
        {
        }
    }
}
