/*
 * Rewrites RptInvoiceListView once more, keeping the customer, user, soldBy, shipping address and
 * shipDate columns. paymentTotal and balance now come from InvoicePayment rows linked to the
 * invoice by their own invoiceId. Only posted payments count, and only invoices with state above
 * 10 appear.
 */
using Migrator.Framework;
using System;


namespace Galtefen.JSMS.Business.Database.Changes._2015_08
{
    [Migration(2015, 08, 20, 11, 37, 0)]
    public class FixincorrectBalanceOnInvoiceListView : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Replaces the invoice list view so payments are matched straight on
        /// InvoicePayment.invoiceId, not through InvoiceTransaction.
        /// </summary>
        public override void Up()
        {
            // ISNULL inside the subquery turns a missing sum into 0, so an invoice with no posted
            // payments has a balance equal to its Total. The outer ISNULL gives 0 only when Total
            // is NULL. For example, Total 200 with posted payments of 120 and 30 and an unposted
            // 25 gives paymentTotal 150 and balance 50.
            Database.ExecuteNonQuery(@"



ALTER view [dbo].[RptInvoiceListView]
AS
select i.id, i.invoiceNumber, i.invoiceType, i.state, 
i.Subtotal, i.shippingAmount, i.Tax, i.Total, c.fullName,
(select isnull(SUM(amount),0) from InvoicePayment ip
join Invoice pi on ip.invoiceId = pi.id
where pi.id = i.id and ip.posted = 1
) as paymentTotal,   

ISNULL(i.Total - (select ISNULL(SUM(amount),0) from InvoicePayment ip
									 join Invoice pi on pi.id = ip.invoiceId
									where pi.id = i.id and ip.posted = 1
		),0) as balance, 

um.Name as modifiedBy, uc.Name as createdBy, isnull(us.name,'Split/None') as soldBy,
fulfilledDate, i.modifiedTime, i.createdTime, isa.name as shippingAddressName, isa.address1 as
 shippingAddress1,
 (select top 1 timeStamp from InvoiceFulfillment where InvoiceFulfillment.invoiceId = i.id) shipDate
from   Invoice i
left 
outer join Customer C on C.id = i.customer
left outer join [User] um on I.modifiedBy = um.id
left outer join [User] uc on I.createdBy = uc.id
left outer join InvoiceShippingAddress isa on isa.id = i.shippingAddress

left outer join [User] us on I.soldBy = us.id
where  i.state > 10
");
        }

        #endregion
    }
}
