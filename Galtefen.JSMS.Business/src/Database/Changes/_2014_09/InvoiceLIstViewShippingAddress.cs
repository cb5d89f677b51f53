/*
 * Redefines the RptInvoiceListView report view so each listed invoice also returns its shipping
 * address name and first address line, alongside totals, payments, balance and user names.
 */
using System.Linq;

using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_09
{
    [Migration(2014, 9, 16, 01, 01, 01)]
    public class InvoiceLIstViewShippingAddress : Migration
    {
        /// <summary>
        /// Both paymentTotal and balance count only posted payments; for example, Total 100 with
        /// posted payments of 30 gives paymentTotal 30 and balance 70, and with none gives 0 and
        /// 100. Only invoices whose state exceeds 10 appear.
        /// </summary>
        public override void Up()
        {

            // Adds the shipping name and first address line; invoices with no shipping address
            // show NULLs.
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
join Invoice pi on pi.id = it.invoiceId
where pi.id = i.id and ip.posted = 1
),0) as balance, um.Name as modifiedBy, uc.Name as createdBy,
fulfilledDate, i.modifiedTime, i.createdTime, isa.name as shippingAddressName, isa.address1 as shippingAddress1
from   Invoice i
left outer join Customer C on C.id = i.customer
left outer join [User] um on I.modifiedBy = um.id
left outer join [User] uc on I.createdBy = uc.id
left outer join InvoiceShippingAddress isa on isa.id = i.shippingAddress
 
where  i.state > 10
 ");

        }

        /// <summary>
        /// Left empty, so rolling back keeps the view with the shipping columns.
        /// </summary>
        public override void Down()
        {


        }


    }
}
