/*
 * Redefines the RptInvoiceListView report view through a migration whose Up replaces the whole
 * view with one ALTER VIEW statement. Each row is an invoice with state above 10, joined to its
 * customer, user names, shipping address and posted payment totals.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 04, 17, 15, 0, 0)]
    public class AddShipDateToInvoiceView : Migration
    {
        /// <summary>
        /// This version finds payments through InvoiceTransaction and adds the first fulfillment
        /// timestamp as shipDate.
        /// </summary>
        public override void Up()
        {
            // The outer ISNULL makes balance 0 only when Total is NULL, and the inner one keeps
            // the full Total when no posted payments exist. For example, Total 100 with posted
            // payments 30 and 20 gives paymentTotal 50 and balance 50; with none posted, balance
            // is 100. soldBy falls back to 'Split/None' when no user matches.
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
ISNULL(
i.Total - ISNULL((select SUM(amount) from InvoicePayment ip
join InvoiceTransaction it on ip.invoicetransactionId = it.id
join Invoice pi on
 pi.id = it.invoiceId
where pi.id = i.id and ip.posted = 1
),0),0) as balance, um.Name as modifiedBy, uc.Name as createdBy, isnull(us.name,'Split/None') as soldBy,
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

        public override void Down()
        {
        }
    }
}
