/*
 * Redefines the RptParkedInvoice view to list invoices in state 21 or 22, plus those below 21
 * whose source is 0, with the parked-by user and customer names.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects;

namespace Galtefen.JSMS.Business.Database.Changes._2014_03
{
    [Migration(2014, 3, 10, 22, 0, 0)]
    public class ParkedInvoicesView : Migration
    {
        public override void Up()
        {

            // The user join is inner, so an invoice whose modifiedBy matches no user drops out,
            // while the outer customer join leaves customerName NULL when no customer is set.
            this.Database.ExecuteNonQuery(@"

ALTER VIEW [dbo].[RptParkedInvoice]
AS
SELECT  I.ID, I.CREATEDTIME, I.MODIFIEDTIME, I.INVOICETYPE, 
U.NAME AS parkedBy, C.FULLNAME AS customerName,
I.Total as total, I.invoiceNumber, I.state, I.parkedComments, i.gid
FROM INVOICE I
LEFT OUTER JOIN CUSTOMER C ON C.ID = I.CUSTOMER
JOIN [USER] U ON I.MODIFIEDBY = U.ID
WHERE (STATE < 21 AND source = 0)
or (STATE = 21 OR STATE = 22)
");
        }

        public override void Down()
        {

        }

    }

}
