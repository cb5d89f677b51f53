/*
 * Redefines the RptParkedInvoice view so that each invoice row also carries its invoice class
 * name, its posted payment total, its payment count and its remaining balance.
 */
using System.Collections.Generic;
using System.Linq;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{
    [Migration(2018, 8,21,16,59,01)]
    public class AddColumnsToParkedInvoicesView : Migration
    {
        public override void Up()
        {
            // List keeps invoices with state below 21 from source 0, plus any invoice in state 21
            // or 22. The inner join to USER drops invoices whose modifiedBy has no matching user.
            // Only posted payments are summed. For example, a total of 100 with posted payments of
            // 30 and 20 gives totalPayments 50, balance 50 and numPayments 2. With no payments,
            // the values are 0, 100 and 0.
            var script = @" 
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
or (STATE = 21 OR STATE = 22)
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
 
  ";

            // ALTER VIEW fails unless RptParkedInvoice already exists.
            Database.ExecuteNonQuery(script);
        }

        public override void Down()
        {

        }
    }
}
