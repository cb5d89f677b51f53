/*
 * Redefines the RptInvoiceListView view so that it adds a soldBy column. It then rebuilds an index
 * on InvoicePayment.posted that includes invoiceTransactionId and amount, the columns the view's
 * payment subqueries filter and sum.
 */
using Migrator.Framework;


namespace Galtefen.JSMS.Business.Database.Changes._2015_01
{
    [Migration(2015, 01, 29, 16, 30, 0)]
    public class AddSoldByToInvoiceList : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            // The view lists invoices whose state is above 10. paymentTotal and balance both sum
            // posted payments through InvoiceTransaction, and ISNULL turns "no payments" into 0.
            // For example, Total 100 with posted payments of 30 and 20 gives paymentTotal 50 and
            // balance 50. soldBy shows 'Split/None' when no user matches.
            Database.ExecuteNonQuery(@"
ALTER view [dbo].[RptInvoiceListView]
AS
select i.id, i.invoiceNumber, i.invoiceType, i.state, 
i.Subtotal, i.shippingAmount, i.Tax, i.Total, c.fullName,
(select isnull(SUM(amount),0) from InvoicePayment ip
join InvoiceTransaction it on ip.invoicetransactionId = it.id
join Invoice pi on pi.id = it.invoiceId
where pi.id = i.id and ip.posted = 1
) as paymentTotal, 
i.Total - ISNULL(
(select SUM(amount) from InvoicePayment ip
join InvoiceTransaction it on ip.invoicetransactionId = it.id
join Invoice pi on
 pi.id = it.invoiceId
where pi.id = i.id and ip.posted = 1
),0) as balance, um.Name as modifiedBy, uc.Name as createdBy, isnull(us.name,'Split/None') as soldBy,
fulfilledDate, i.modifiedTime, i.createdTime, isa.name as shippingAddressName, isa.address1 as shippingAddress1
from   Invoice i
left 
outer join Customer C on C.id = i.customer
left outer join [User] um on I.modifiedBy = um.id
left outer join [User] uc on I.createdBy = uc.id
left outer join InvoiceShippingAddress isa on isa.id = i.shippingAddress
left outer join [User] us on I.soldBy = us.id
where  i.state > 10
");

            // The existing index is dropped first, so the CREATE does not fail when the index is
            // already present.
            Database.ExecuteNonQuery(@"

 if exists(select * from sysindexes where name = 'IX_InvoicePayment_Posted')
	drop index invoicePayment.IX_InvoicePayment_Posted

CREATE NONCLUSTERED INDEX IX_InvoicePayment_Posted
ON [dbo].[InvoicePayment] ([posted])
INCLUDE ([invoiceTransactionId],[amount])
");
        }

        #endregion
    }
}
