/*
 * Redefines the RptParkedInvoice view, which lists invoices in selected states with their
 * customer, class and modifying user. It also adds each invoice's posted payment total, payment
 * count and remaining balance.
 */
using Migrator.Framework;
using Migrator.Framework.Loggers;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Database.Changes._2020_12
{
    [Migration(2021, 1, 27, 16, 20, 0)]
    public class UpdateToParkedListView : Migration
    {
        public override void Up()
        {
            // The inner join on USER drops invoices whose modifiedBy matches no user, and invoices
            // without posted payments get zeros. For example, a total of 100 with posted payments
            // of 30 and 20 gives totalPayments 50, numPayments 2 and balance 50.
            Database.ExecuteNonQuery(@"
ALTER VIEW [dbo].[RptParkedInvoice]
AS

WITH List AS  (
SELECT  I.ID, I.CREATEDTIME, I.MODIFIEDTIME, I.INVOICETYPE, 
U.NAME AS parkedBy, C.FULLNAME AS customerName,
I.Total as total, I.invoiceNumber, I.state, I.parkedComments, i.gid, isnull(ic.name,'') as className
FROM INVOICE I
LEFT OUTER JOIN CUSTOMER C ON C.ID = I.CUSTOMER
LEFT OUTER JOIN InvoiceClass IC on IC.id = i.invoiceClassId
JOIN [USER] U ON I.MODIFIEDBY = U.ID
WHERE (STATE < 21 AND source = 0)
OR   (STATE = 21 OR STATE = 22)
OR   (STATE = 30 AND ISNULL(I.isFiscalRequired,0) = 1 AND ISNULL(I.fiscalDocumentGenerated,0) = 0)
),
PAYMENTS AS (
	select invoiceId, sum(amount) totalPayments, count(*) as numPayments
	from invoicePayment 
	where posted = 1 and invoiceId in (select id from list)
	group by invoiceId
)
 

 select List.*, isnull(totalPayments,0) as totalPayments, list.total - isnull(totalPayments,0) as balance, 
 isnull(numPayments,0) as numPayments
 from list
 left outer join Payments on payments.invoiceId = list.id
 
 
");
        }

        public override void Down()
        {
        }

    }
}
